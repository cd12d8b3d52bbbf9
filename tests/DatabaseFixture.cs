/*
 * Builds a fresh test database once for the "db" collection: it drops and recreates tvams_test,
 * points DBAccess at it, and runs the schema script and then the seed script.
 */
using System;
using System.IO;
using DataAccessServices;
using Npgsql;
using Xunit;

namespace TVAMS.Tests
{
    /// <summary>
    /// Makes the test database tvams_test anew from db/schema.sql and db/seed.sql and points the
    /// program at it.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            const string server = "Host=localhost;Username=tvams;Password=tvams;Database=";
            using (NpgsqlConnection conn = new NpgsqlConnection(server + "postgres"))
            {
                conn.Open();
                // WITH (FORCE) ends any sessions still open on tvams_test, so the drop does not
                // fail because of a connection left from an earlier run.
                new NpgsqlCommand("DROP DATABASE IF EXISTS tvams_test WITH (FORCE)", conn).ExecuteNonQuery();
                new NpgsqlCommand("CREATE DATABASE tvams_test", conn).ExecuteNonQuery();
            }
            DBAccess.ConnectionString = server + "tvams_test";
            // The path climbs four folders from the test binaries to the db folder. Schema and
            // seed are joined into one script with the schema first, and it runs only after the
            // connection string points at the new database.
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../db/");
            TestData.Exec(File.ReadAllText(db + "schema.sql") + File.ReadAllText(db + "seed.sql"));
        }
    }

    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
