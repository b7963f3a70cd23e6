<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="dashboard.aspx.cs" Inherits="CYMEMEX.dashboard" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Dashboard</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Today's visitors: <asp:Label ID="lblCurrentDate" runat="server" /></h2>
        <p>
            <asp:TextBox ID="txtSearch" runat="server" />
            <asp:Button ID="Button1" runat="server" Text="Add Visitor" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="Manage Visitors" PostBackUrl="visitormanage.aspx" />
            <asp:LinkButton ID="LinkButton1" runat="server" Text="Export to Excel" OnClick="LinkButton1_Click" />
        </p>
        <asp:GridView ID="gvVisitors" runat="server">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnOut" runat="server" Text="Sign Out" CommandName='<%# Eval("VisitorId") %>' OnClick="MakeOutVisitor" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
