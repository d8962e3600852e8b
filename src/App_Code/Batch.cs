/*
 * Reads Batch rows as DataTables through Db.Query, each call on its own connection.
 */
using System.Data;

public class Batch
{
    public DataTable GetBatchInfo(int batchId)
    {
        return Db.Query("SELECT BatchId, bacthName, batchDays, isScheduled FROM Batch WHERE BatchId = @p0", batchId);
    }

    public DataTable GetBatchesRemainigSchedule(int centerId)
    {
        // Only batches whose isScheduled is still 0, which BatchSchedule.Add sets to 1.
        return Db.Query("SELECT BatchId, bacthName FROM Batch WHERE center_id = @p0 AND isScheduled = 0", centerId);
    }
}
