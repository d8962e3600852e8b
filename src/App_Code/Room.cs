/*
 * Inserts a room under its center and lists every room, both through Db helpers on short-lived
 * connections.
 */
using System.Data;
using Mono.Data.Sqlite;

public class Room
{
    public int roomId;
    public string roomName;
    public int Strength;
    public string supportTech;
    public Center center;

    public void Add()
    {
        using (SqliteConnection con = Db.Open())
        {
            // center must be set first, since a null center throws before the insert runs.
            Db.Command(con, "INSERT INTO Room (roomName, Strength, supportTech, center_id) VALUES (@p0, @p1, @p2, @p3)",
                roomName, Strength, supportTech, center.center_id).ExecuteNonQuery();
        }
    }

    public DataTable AllRooms()
    {
        return Db.Query("SELECT roomId, roomName, supportTech AS RoomTech, Strength AS Strenght, center_id AS Center FROM Room");
    }
}
