<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Counsellor_Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Rooms</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Rooms</h2>
        <p>Room name: <asp:TextBox ID="txtrname" runat="server" /> Strength: <asp:TextBox ID="txtrstr" runat="server" /></p>
        <p>Technologies: <asp:CheckBoxList ID="tech" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" /></p>
        <p><asp:Button ID="btnAdd" runat="server" Text="Add Room" OnClick="btnAdd_Click" /> <asp:Label ID="Label1" runat="server" Visible="false" /></p>
        <asp:GridView ID="GridView1" runat="server" />
    </form>
</body>
</html>
