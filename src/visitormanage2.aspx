<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="visitormanage2.aspx.cs" Inherits="CYMEMEX.visitormanage2" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Cases</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Cases</h2>
        <p>
            <asp:Label ID="Label5" runat="server" Text="Logged in as" /> <asp:Label ID="userLabel" runat="server" />,
            <asp:Label ID="Label1" runat="server" Text="staff ID" /> <asp:Label ID="Label3" runat="server" />
        </p>
        <p><asp:TextBox ID="txtSearch" runat="server" /></p>
        <p>
            <asp:Label ID="Label4" runat="server" Text="Complaint ID:" /> <asp:TextBox ID="TextBox1" runat="server" />
            <asp:Button ID="Button4" runat="server" Text="Search" OnClick="Button4_Click" />
            <asp:LinkButton ID="LinkButton1" runat="server" Text="Export to Excel" OnClick="LinkButton1_Click" />
        </p>
        <asp:GridView ID="GridView1" runat="server" AllowPaging="true" AllowSorting="true"
            OnPageIndexChanging="OnPageIndexChanging" OnSorting="OnSorting">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="Button1" runat="server" Text="View" CommandArgument='<%# Eval("complaintid") %>' OnClick="Button1_Click" />
                        <asp:Button ID="Button2" runat="server" Text="Field" CommandArgument='<%# Eval("complaintid") %>' OnClick="Button2_Click" />
                        <asp:Button ID="Button3" runat="server" Text="View" CommandArgument='<%# Eval("complaintid") %>' OnClick="Button3_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
