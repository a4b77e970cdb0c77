<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="WWW._Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>Domain lookup</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Domain: <asp:TextBox ID="Domain" runat="server" />
            <asp:Button ID="Submit" runat="server" Text="Check" OnClick="CheckDomain" /></p>
        <p>Name: <asp:Label ID="DomainName" runat="server" /></p>
        <p>Expires: <asp:Label ID="DomainExpires" runat="server" /></p>
    </form>
</body>
</html>
