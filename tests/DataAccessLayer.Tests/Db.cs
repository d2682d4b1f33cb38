using System;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace DataAccessLayer.Tests
{
    // Raw access to the SQL Server stand-in, for rows that the library only reads.
    static class Db
    {
        public static void Exec(string database, string sql, params object[] args)
        {
            using (var connection = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=" + database + ";User ID=tests;Password=tests"))
            {
                connection.Open();
                var command = new SqlCommand(sql, connection);
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@" + i, args[i]);
                command.ExecuteNonQuery();
            }
        }

        // Open client connections of this machine to the stand-in, read from the kernel's socket table.
        public static int Connections()
        {
            // Skips the header line, then counts lines whose remote address ends in hex port 0599,
            // which is 1433, and whose state 01 means established; this file lists only IPv4
            // sockets.
            return System.IO.File.ReadLines("/proc/net/tcp").Skip(1).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Count(f => f[2].EndsWith(":0599") && f[3] == "01");
        }
    }
}

namespace DataAccessLayer.Tests
{
    // Raw access to MariaDB as root, for rows that the library only reads.
    static class My
    {
        /// <summary>
        /// Returns an open connection that the caller must dispose.
        /// </summary>
        static global::MySql.Data.MySqlClient.MySqlConnection Open(string database)
        {
            var connection = new global::MySql.Data.MySqlClient.MySqlConnection("SERVER=127.0.0.1;DATABASE=" + database + ";UID=root;PASSWORD=DB_PASSWORD;");
            connection.Open();
            return connection;
        }

        public static void Exec(string database, string sql, params object[] args)
        {
            using (var connection = Open(database))
            {
                var command = new global::MySql.Data.MySqlClient.MySqlCommand(sql, connection);
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@" + i, args[i]);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows.
        /// </summary>
        public static object Scalar(string database, string sql)
        {
            using (var connection = Open(database))
                return new global::MySql.Data.MySqlClient.MySqlCommand(sql, connection).ExecuteScalar();
        }
    }
}
