<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="visitoradd.aspx.cs" Inherits="CYMEMEX.visitoradd" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Add Visitor</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Add Visitor: <asp:Label ID="lblCurrentDate" runat="server" /></h2>
        <p>First name: <asp:TextBox ID="txtFirstName" runat="server" /></p>
        <p>Last name: <asp:TextBox ID="txtLastName" runat="server" /></p>
        <asp:RadioButtonList ID="rblGender" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Text="Male" Selected="True" />
            <asp:ListItem Text="Female" />
        </asp:RadioButtonList>
        <p>Mobile: <asp:TextBox ID="txtMobileNumber" runat="server" /></p>
        <p>Address: <asp:TextBox ID="txtAddress" runat="server" /></p>
        <p>Meet with:
            <asp:DropDownList ID="ddlStaffs" runat="server">
                <asp:ListItem Text="Reception" />
                <asp:ListItem Text="Manager" />
                <asp:ListItem Text="Accounts" />
            </asp:DropDownList>
        </p>
        <p>Reason: <asp:TextBox ID="txtReason" runat="server" /></p>
        <p>Visitor card:
            <asp:DropDownList ID="ddlVisitorCard" runat="server">
                <asp:ListItem Text="V1" />
                <asp:ListItem Text="V2" />
                <asp:ListItem Text="V3" />
            </asp:DropDownList>
        </p>
        <p><asp:Button ID="Btn" runat="server" Text="Add" OnClick="Btn_Click" /> <a href="dashboard.aspx">Dashboard</a></p>
    </form>
</body>
</html>
