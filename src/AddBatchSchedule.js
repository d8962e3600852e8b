// Client script of AddBatchSchedule.aspx: a row a day of the chosen batch, filled through the page methods.
function $(id) { return document.getElementById(id); }

function callPage(method, args, done) {
    fetch('AddBatchSchedule.aspx/' + method, { method: 'POST', headers: { 'Content-Type': 'application/json' }, body: JSON.stringify(args) })
        .then(function (res) { return res.json(); }).then(function (res) { done(res.d); });
}

function batchChanged() {
    while ($('tblDays').rows.length > 1) $('tblDays').deleteRow(1);
    if ($('ddlBatch').value == '0') return;
    callPage('batchInfo', { batchid: $('ddlBatch').value }, function (days) {
        callPage('getRooms', { centerId: $('hdCenterId').value }, function (rooms) {
            days.forEach(function (day) {
                var row = $('tblDays').insertRow(-1), ddlRoom = document.createElement('select');
                row.insertCell(-1).textContent = day;
                row.insertCell(-1).innerHTML = '<input type="time">';
                row.insertCell(-1).innerHTML = '<input type="time">';
                ddlRoom.add(new Option('Select', '0'));
                rooms.forEach(function (room) { ddlRoom.add(new Option(room.roomName, room.roomId)); });
                ddlRoom.onchange = function () { checkRoom(row); };
                row.insertCell(-1).appendChild(ddlRoom);
            });
        });
    });
}

// a row as a BatchSchedule
function rowSchedule(row) {
    var fields = row.querySelectorAll('input, select');
    return { batchId: $('ddlBatch').value, day: row.cells[0].textContent, startTime: fields[0].value, endTime: fields[1].value, roomId: fields[2].value };
}

function checkRoom(row) {
    var s = rowSchedule(row);
    if (s.startTime == '' || s.endTime == '' || s.roomId == '0') return;
    callPage('CheckBatchSchdule', { batchInfo: JSON.stringify(s) }, function (answer) {
        if (answer == 'No') alert('The room is taken on ' + s.day + ' at that time.');
    });
}

function saveSchedule() {
    var rows = Array.prototype.slice.call($('tblDays').rows, 1);
    if (rows.length > 0) callPage('SaveData', { batchData: JSON.stringify(rows.map(rowSchedule)) }, alert);
}
