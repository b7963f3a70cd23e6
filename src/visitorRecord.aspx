<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="visitorRecord.aspx.cs" Inherits="CYMEMEX.visitorRecord" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Visitor Record</title></head>
<body>
    <form id="form1" runat="server">
        <p>
            <asp:Button ID="Button2" runat="server" Text="Back" OnClick="Button2_Click" />
            <asp:Button ID="Button3" runat="server" Text="Button" />
        </p>
        <asp:Panel ID="Panel6" runat="server">
            <h2><asp:Label ID="Label48" runat="server" Text="Visitor Record" /></h2>
            <p><asp:Label ID="Label46" runat="server" Text="Status" />: <asp:Label ID="Label94" runat="server" /></p>
            <p><asp:Label ID="Label8" runat="server" Text="Visitor card" />: <asp:Label ID="Label97" runat="server" /></p>
            <h3><asp:Label ID="Label86" runat="server" Text="Visitor" /></h3>
            <p><asp:Label ID="Label1" runat="server" Text="Name" />: <asp:Label ID="Label98" runat="server" /></p>
            <p><asp:Label ID="Label3" runat="server" Text="Gender" />: <asp:Label ID="Label99" runat="server" /></p>
            <p><asp:Label ID="Label5" runat="server" Text="Address" />: <asp:Label ID="Label100" runat="server" /></p>
            <p><asp:Label ID="Label9" runat="server" Text="Mobile" />: <asp:Label ID="Label101" runat="server" /></p>
            <h3><asp:Label ID="Label92" runat="server" Text="Visit" /></h3>
            <p><asp:Label ID="Label11" runat="server" Text="Meet with" />: <asp:Label ID="Label105" runat="server" /></p>
            <p><asp:Label ID="Label15" runat="server" Text="Reason" />: <asp:Label ID="Label106" runat="server" /></p>
            <p><asp:Label ID="Label21" runat="server" Text="Sign in" />: <asp:Label ID="Label107" runat="server" /></p>
            <p><asp:Label ID="Label23" runat="server" Text="Time in" />: <asp:Label ID="Label108" runat="server" /></p>
            <p><asp:Label ID="Label25" runat="server" Text="Time out" />: <asp:Label ID="Label109" runat="server" /></p>
            <p><asp:Label ID="Label13" runat="server" Text="Time spend" />: <asp:Label ID="Label110" runat="server" /></p>
        </asp:Panel>
    </form>
</body>
</html>
