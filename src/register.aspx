<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="register.aspx.cs" Inherits="CYMEMEX.register" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Staff registration</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Staff registration</h2>
        <p>First name: <asp:TextBox ID="txtFirstName" runat="server" /></p>
        <p>Last name: <asp:TextBox ID="txtLastName" runat="server" /></p>
        <p>Staff ID: <asp:TextBox ID="txtStaffID" runat="server" /></p>
        <p>Password: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
        <p>Confirm password: <asp:TextBox ID="txtCPassword" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="btnSubmit" runat="server" Text="Register" OnClick="btnSubmit_Click" /></p>
        <p><a href="home.aspx">Login</a></p>
    </form>
</body>
</html>
