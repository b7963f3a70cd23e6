<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="home.aspx.cs" Inherits="CYMEMEX.home" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Staff login</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Staff login</h2>
        <p>Staff ID: <asp:TextBox ID="txtStaffID" runat="server" /></p>
        <p>Password: <asp:TextBox ID="txtPassword" runat="server" /></p>
        <p><asp:Button ID="btnSubmit" runat="server" Text="Login" OnClick="btnSubmit_Click" /></p>
        <p><a href="register.aspx">Register</a></p>
    </form>
</body>
</html>
