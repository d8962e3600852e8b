/*
 * Lists every technology's id and name as a DataTable through Db.Query.
 */
using System.Data;

public class Technology
{
    public DataTable AllTechnologies()
    {
        return Db.Query("SELECT techId, techName FROM Technology");
    }
}
