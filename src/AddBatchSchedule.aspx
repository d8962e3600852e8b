<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddBatchSchedule.aspx.cs" Inherits="Counsellor_AddBatchSchedule" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Add Batch Schedule</title>
    <script src="AddBatchSchedule.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Add Batch Schedule</h2>
        <p><asp:Label ID="Label1" runat="server" Visible="false" />
            <asp:CheckBox ID="CHK1" runat="server" Text="Set New Schedule" AutoPostBack="true" OnCheckedChanged="CHK1_CheckedChanged" /></p>
        <p>Batch: <asp:DropDownList ID="ddlBatch" runat="server" OnSelectedIndexChanged="ddlBatch_SelectedIndexChanged" onchange="batchChanged()" /></p>
        <asp:HiddenField ID="hdCenterId" runat="server" />
        <table id="tblDays">
            <tr><th>Day</th><th>Start time</th><th>End time</th><th>Room</th></tr>
        </table>
        <p><asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" OnClientClick="saveSchedule(); return false;" /></p>
    </form>
</body>
</html>
