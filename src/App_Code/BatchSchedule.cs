using System.Collections.Generic;
using Mono.Data.Sqlite;

// A day of a batch's week; times are "HH:mm"
public class BatchSchedule
{
    public int batchId;
    public string day;
    public string startTime;
    public string endTime;
    public int roomId;

    // Replaces the batch's schedule with the list and marks the batch scheduled
    public void Add(List<BatchSchedule> schedules)
    {
        int batch = schedules[0].batchId;
        using (SqliteConnection con = Db.Open())
        using (SqliteTransaction tran = con.BeginTransaction())
        {
            Db.Command(con, "DELETE FROM BatchSchedule WHERE batchId = @p0", batch).ExecuteNonQuery();
            foreach (BatchSchedule s in schedules)
            {
                Db.Command(con, "INSERT INTO BatchSchedule VALUES (@p0, @p1, @p2, @p3, @p4)", batch, s.day, s.startTime, s.endTime, s.roomId).ExecuteNonQuery();
            }
            Db.Command(con, "UPDATE Batch SET isScheduled = 1 WHERE BatchId = @p0", batch).ExecuteNonQuery();
            tran.Commit();
        }
    }

    // True when no other batch has that room of the centre on that day at an overlapping time
    public bool checkBatchSchedule(BatchSchedule s, int centerId)
    {
        return Db.Query("SELECT 1 FROM BatchSchedule b JOIN Room r ON r.roomId = b.roomId WHERE b.roomId = @p0 AND r.center_id = @p1"
            + " AND b.day = @p2 AND b.batchId <> @p3 AND @p4 < b.endTime AND b.startTime < @p5",
            s.roomId, centerId, s.day, s.batchId, s.startTime, s.endTime).Rows.Count == 0;
    }
}
