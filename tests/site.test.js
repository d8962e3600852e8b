// Runs against the site that test.sh starts on a fresh database; the tests go in order.
const test = require('node:test');
const assert = require('node:assert');

let cookie = '';
const send = async (path, init = {}) => {
    const res = await fetch('http://127.0.0.1:8080/' + path, { ...init, headers: { ...init.headers, cookie } });
    cookie = (res.headers.get('set-cookie') || cookie).split(';')[0];
    return res.text();
};
const postBack = (path, html, fields) => {
    const form = new URLSearchParams(fields);
    for (const [, name, value] of html.matchAll(/type="hidden" name="(__\w+)" id="\w+" value="([^"]*)"/g)) form.set(name, value);
    return send(path, { method: 'POST', body: form });
};
const call = async (method, args) => JSON.parse(await send('AddBatchSchedule.aspx/' + method,
    { method: 'POST', headers: { 'content-type': 'application/json' }, body: JSON.stringify(args) })).d;
const slot = (batchId, startTime, endTime) => ({ batchId, day: 'Monday', startTime, endTime, roomId: 1 });
const check = s => call('CheckBatchSchdule', { batchInfo: JSON.stringify(s) });

test('rooms with and without technologies are added and listed', async () => {
    let html = await send('Default.aspx');
    html = await postBack('Default.aspx', html, { txtrname: 'Lab A', txtrstr: '20', 'tech$0': 'on', 'tech$2': 'on', btnAdd: 'Add' });
    assert.match(html, /Room Added\.\.\./);
    html = await postBack('Default.aspx', html, { txtrname: 'Lab B', txtrstr: '12', btnAdd: 'Add' });
    assert.match(html, /<td>1<\/td><td>Lab A<\/td><td>1,3<\/td><td>20<\/td><td>1<\/td>/);
    assert.match(html, /<td>2<\/td><td>Lab B<\/td><td>&nbsp;<\/td><td>12<\/td><td>1<\/td>/);
});

test('getRooms gives the centre\'s rooms, batchInfo the batch\'s days', async () => {
    assert.deepStrictEqual((await call('getRooms', { centerId: '1' })).map(r => r.roomName), ['Lab A', 'Lab B']);
    assert.deepStrictEqual(await call('getRooms', { centerId: 2 }), []);
    assert.deepStrictEqual(await call('batchInfo', { batchid: '1' }), ['Monday', 'Wednesday', 'Friday']);
});

test('a scheduled batch opened by ?batchId= is locked until CHK1 is ticked', async () => {
    assert.strictEqual(await call('SaveData', { batchData: JSON.stringify([slot(1, '09:00', '11:00')]) }), 'Batch Schedules added successfully');
    assert.strictEqual(await check(slot(2, '10:00', '12:00')), 'No'); // the session's centre, with no load of the page first
    const html = await send('AddBatchSchedule.aspx?batchId=1');
    assert.match(html, /The batch Java Morning  allready have  schedules\./);
    assert.match(html, /<select name="ddlBatch" disabled="disabled"/);
    assert.match(await postBack('AddBatchSchedule.aspx?batchId=1', html, { __EVENTTARGET: 'CHK1', CHK1: 'on' }), /<select name="ddlBatch" id=/);
});

test('after that load, another batch clashes with overlapping times only', async () => {
    assert.strictEqual(await check(slot(2, '10:00', '12:00')), 'No');
    assert.strictEqual(await check(slot(2, '11:00', '12:00')), 'Yes');
    assert.strictEqual(await check(slot(1, '10:00', '12:00')), 'Yes');
});

test('the list holds the centre\'s unscheduled batches; saving again replaces the rows', async () => {
    assert.deepStrictEqual([...(await send('AddBatchSchedule.aspx')).matchAll(/<option value="(\d+)"/g)].map(m => m[1]), ['0', '2', '3']);
    await call('SaveData', { batchData: JSON.stringify([slot(1, '13:00', '14:00')]) });
    assert.strictEqual(await check(slot(2, '10:00', '12:00')), 'Yes');
});
