<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CaseView.aspx.cs" Inherits="CYMEMEX.CaseView" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Case</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Case</h2>
        <asp:DetailsView ID="DetailsView1" runat="server" />
        <p><a href="visitormanage2.aspx">Cases</a></p>
    </form>
</body>
</html>
