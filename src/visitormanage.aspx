<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="visitormanage.aspx.cs" Inherits="CYMEMEX.visitormanage" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Manage Visitors</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Visitors</h2>
        <p>
            Mobile: <asp:TextBox ID="txtSearch" runat="server" />
            <asp:Button ID="Button4" runat="server" Text="Search" OnClick="Button4_Click" />
            <asp:LinkButton ID="LinkButton1" runat="server" Text="Export to Excel" OnClick="LinkButton1_Click" />
            <a href="dashboard.aspx">Dashboard</a>
        </p>
        <asp:GridView ID="gvVisitors" runat="server" AllowPaging="true" AllowSorting="true"
            OnPageIndexChanging="OnPageIndexChanging" OnSorting="OnSorting">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="Button3" runat="server" Text="View" CommandArgument='<%# Eval("VisitorId") %>' OnClick="Button3_Click" />
                        <asp:Button ID="btnOut" runat="server" Text="Sign Out" CommandName='<%# Eval("VisitorId") %>' OnClick="MakeOutVisitor" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
