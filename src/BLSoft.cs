/*
 * Gives the program a log file, a per-module heartbeat row and a lookup of data sources. ErrorLog
 * appends one time-stamped line to ErrorLog.txt in the program's base folder, under a static lock.
 * AgentStatus upserts one agent_status row per module with its status and the database's NOW(); it
 * opens and disposes its own connection for each beat and sends any failure to ErrorLog instead of
 * throwing. SourceTracking finds a source id by name and type and inserts the row when none
 * exists, using a connection that the caller owns and must already have opened.
 */
using System;
using System.IO;
using MySql.Data.MySqlClient;

namespace BLSoft
{
    public enum ErrorLogType
    {
        Error
    }

    /*
     * appends time-stamped lines to the log file beside the program
     */
    public static class ErrorLog
    {
        /// <summary>
        /// Serializes appends from threads of this process so that two lines cannot interleave;
        /// other processes writing the same file are not covered by it.
        /// </summary>
        static readonly object locker = new object();

        /// <summary>
        /// Resolved once, beside the program's binaries rather than in the working directory.
        /// </summary>
        static readonly string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");

        public static void Log(string message)
        {
            Log(ErrorLogType.Error, message);
        }

        public static void Log(ErrorLogType type, string message)
        {
            lock (locker)
            {
                // The type prints by its enum name, so Log("x") writes a line ending in "Error: x"
                // and a newline, and File.AppendAllText creates the file when it is missing.
                File.AppendAllText(fileName, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}", DateTime.Now, type, message, Environment.NewLine));
            }
        }
    }

    /*
     * writes the heartbeat of a module to the agent_status table
     */
    public class AgentStatus
    {
        readonly string connectString;

        public string ModuleName { get; set; }

        public AgentStatus(string server, int port, string database, string userid, string password)
        {
            // Only the connection string is kept, and each HeartBeat builds a fresh connection
            // from it; utf8mb4 lets the status text carry any Unicode character.
            connectString = string.Format("data source={0};port={1};database={2};user id={3};password={4};charset=utf8mb4",
                server, port, database, userid, password);
        }

        public void HeartBeat(bool ok, string status, int interval)
        {
            // The callers have no try, so a failure is logged and not thrown.
            try
            {
                // On a module's first beat the INSERT adds its row, and later beats overwrite ok,
                // status and interval in place, because ON DUPLICATE KEY fires on a unique or
                // primary key collision; updated always takes the database clock.
                using (MySqlConnection conn = new MySqlConnection(connectString))
                using (MySqlCommand command = new MySqlCommand("INSERT INTO agent_status (module, ok, status, clockInterval, updated) VALUES (@module, @ok, @status, @interval, NOW()) " +
                    "ON DUPLICATE KEY UPDATE ok=@ok, status=@status, clockInterval=@interval, updated=NOW()", conn))
                {
                    command.Parameters.AddWithValue("@module", ModuleName);
                    command.Parameters.AddWithValue("@ok", ok);
                    command.Parameters.AddWithValue("@status", status);
                    command.Parameters.AddWithValue("@interval", interval);
                    conn.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged, prefixed by the module, as in "Probe:
                // heartbeat failed: ...", the text that AFailedHeartBeatIsLoggedNotThrown looks
                // for.
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: heartbeat failed: {1}", ModuleName, e.Message));
            }
        }
    }

    /*
     * finds or adds the row of a data source
     */
    public class SourceTracking
    {
        public enum SourceType
        {
            AggregationService = 1
        }

        /// <summary>
        /// Borrowed from the caller: it is never opened, closed or disposed here.
        /// </summary>
        readonly MySqlConnection conn;
        /// <summary>
        /// Put in front of the table name, so "" reads sources and "sr_" reads sr_sources; it is
        /// formatted into the SQL rather than bound as a parameter.
        /// </summary>
        readonly string tablePrefix;

        public SourceTracking(MySqlConnection conn, string tablePrefix)
        {
            this.conn = conn;
            this.tablePrefix = tablePrefix;
        }

        /*
         * the id of the source of that name and type, inserted when missing
         */
        public int GetSourceId(string name, string title, SourceType type, string url, string description)
        {
            // Matches on both name and type, so the same name under another type counts as a
            // different source.
            using (MySqlCommand command = new MySqlCommand(string.Format("SELECT id FROM {0}sources WHERE name=@name AND type=@type", tablePrefix), conn))
            {
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@type", (int)type);
                // ExecuteScalar gives null when no row matches, and only that case falls through
                // to the insert.
                object id = command.ExecuteScalar();
                if (id != null)
                {
                    return Convert.ToInt32(id);
                }
                // Reuses the same command, so @name and @type stay bound and only the three new
                // parameters are added.
                command.CommandText = string.Format("INSERT INTO {0}sources (name, title, type, url, description) VALUES (@name, @title, @type, @url, @description)", tablePrefix);
                command.Parameters.AddWithValue("@title", title);
                command.Parameters.AddWithValue("@url", url);
                command.Parameters.AddWithValue("@description", description);
                command.ExecuteNonQuery();
                // LastInsertedId is the auto-increment id from this insert, narrowed to int here.
                return (int)command.LastInsertedId;
            }
        }
    }
}
