/*
 * Gives the tests plain SQL against the local superticker database, each call on a new connection
 * that is disposed when it returns.
 */
using MySql.Data.MySqlClient;

/*
 * the local database that setup.sh loads
 */
static class Db
{
    const string connectString = "server=localhost;database=superticker;user id=Updater;password=YOUR_DB_PASSWORD;charset=utf8mb4";

    public static object Scalar(string sql)
    {
        using (var conn = new MySqlConnection(connectString))
        using (var command = new MySqlCommand(sql, conn))
        {
            conn.Open();
            return command.ExecuteScalar();
        }
    }

    public static void Clear()
    {
        // Empties the six tables that the tests write, as one batch of statements run in order.
        Scalar("DELETE FROM custom_tag; DELETE FROM custom; DELETE FROM custom_topic; DELETE FROM sr_users_hub; DELETE FROM agent_status; DELETE FROM sources");
    }
}
