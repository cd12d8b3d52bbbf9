using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace DataAccessServices
{
    /// <summary>
    /// Access to the PostgreSQL database named by the "TVAMS" connection string of App.config.
    /// New SQL passes its values as parameters @p0, @p1, ... in the order given.
    /// </summary>
    public class DBAccess
    {
        /// <summary>
        /// Tests point this at their own database.
        /// </summary>
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["TVAMS"] == null ? "" : ConfigurationManager.ConnectionStrings["TVAMS"].ConnectionString;

        public static DBAccess CreateInstance()
        {
            return new DBAccess();
        }

        /// <summary>
        /// Runs the SQL as it is and fills ds; a database error is thrown to the caller.
        /// </summary>
        public int ExecuteQuery(string sql, out DataSet ds)
        {
            ds = new DataSet();
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(sql, conn))
            {
                return adapter.Fill(ds);
            }
        }

        public DataTable GetTable(string sql, params object[] args)
        {
            DataTable table = new DataTable();
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(CreateCommand(sql, conn, args)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public int ExecuteNonQuery(string sql, params object[] args)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                return CreateCommand(sql, conn, args).ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand CreateCommand(string sql, NpgsqlConnection conn, object[] args)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }
    }
}
