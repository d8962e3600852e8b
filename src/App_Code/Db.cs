/*
 * Builds SQLite connections and parameterised commands; Query runs a read on its own short-lived
 * connection, while Command leaves the connection, and any transaction on it, to the caller.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

// The site's SQLite database (connection string "db" in web.config); SQL values go in as @p0, @p1, ...
public static class Db
{
    public static SqliteConnection Open()
    {
        SqliteConnection con = new SqliteConnection(ConfigurationManager.ConnectionStrings["db"].ConnectionString);
        con.Open();
        return con;
    }

    public static SqliteCommand Command(SqliteConnection con, string sql, params object[] values)
    {
        SqliteCommand cmd = new SqliteCommand(sql, con);
        // An empty values array adds no parameters.
        for (int i = 0; i < values.Length; i++)
        {
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return cmd;
    }

    public static DataTable Query(string sql, params object[] values)
    {
        using (SqliteConnection con = Open())
        {
            DataTable dt = new DataTable();
            // The filled DataTable keeps its rows after the using block disposes the connection.
            new SqliteDataAdapter(Command(con, sql, values)).Fill(dt);
            return dt;
        }
    }
}
