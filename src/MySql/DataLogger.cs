/*
 * Records per-IP heartbeats in two MySQL tables and derives monitoring signals from them. Log
 * stamps an IP's row in logs, and Alive does the same in activities, each with the server's NOW().
 * The readers then compare those stamps with the server's current time, so a single clock is used
 * throughout. BeepAlert combines the logs age check with a scan of recent quotes for every
 * strategy contract maturity, and IsAlive applies the same age test to one IP in activities.
 */
using System;
using System.Linq;
using DataAccessLayer.MySql;
using System.Collections.Generic;
using System.Data.Linq;
using DataAccessLayer.TradingDB;
using MySql.Data.MySqlClient;

namespace DataAccessLayer.MySql
{
    public static class DataLogger
    {
        /// <summary>
        /// Upsert by IP: a count query picks UPDATE for a known IP and INSERT for a new one. The
        /// INSERT has no column list, so logs must have exactly two columns, in the order IP then
        /// timestamp.
        /// </summary>
        public static void Log(ConnectionHandler handler, string ipAddr)
        {
            MySqlCommand command = handler.Connection.CreateCommand();
            MySqlCommand writeCommand = handler.Connection.CreateCommand();
            command.CommandText = "SELECT COUNT(IP) FROM logs WHERE IP=@ip";
            command.Parameters.AddWithValue("@ip", ipAddr);
            if (Convert.ToInt32(command.ExecuteScalar()) >= 1)
            {
                writeCommand.CommandText = "UPDATE logs SET LastWrite=NOW() WHERE IP=@ip";
                writeCommand.Parameters.AddWithValue("@ip", ipAddr);
                writeCommand.ExecuteNonQuery();
            }
            else
            {
                writeCommand.CommandText = "INSERT INTO logs VALUES(@ip,NOW())";
                writeCommand.Parameters.AddWithValue("@ip", ipAddr);
                writeCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same upsert as Log, but on activities and its LastAlive column, which IsAlive reads.
        /// </summary>
        public static void Alive(ConnectionHandler cHandler, string ipAddr)
        {
            MySqlCommand command = cHandler.Connection.CreateCommand();
            MySqlCommand writeCommand = cHandler.Connection.CreateCommand();
            command.CommandText = "SELECT COUNT(IP) FROM activities WHERE IP=@ip";
            command.Parameters.AddWithValue("@ip", ipAddr);
            if (Convert.ToInt32(command.ExecuteScalar()) >= 1)
            {
                writeCommand.CommandText = "UPDATE activities SET LastAlive=NOW() WHERE IP=@ip";
                writeCommand.Parameters.AddWithValue("@ip", ipAddr);
                writeCommand.ExecuteNonQuery();
            }
            else
            {
                writeCommand.CommandText = "INSERT INTO activities VALUES(@ip,NOW())";
                writeCommand.Parameters.AddWithValue("@ip", ipAddr);
                writeCommand.ExecuteNonQuery();
            }
        }

        public static DateTime GetLastWrite(ConnectionHandler handler)
        {
            MySqlCommand command = handler.Connection.CreateCommand();
            command.CommandText = "SELECT MAX(LastWrite) FROM logs";
            var x = command.ExecuteScalar();
            // An empty logs table yields SQL NULL, which arrives as DBNull; returning
            // DateTime.MinValue makes IsActive see a huge age and report inactive.
            if (x == null || x.Equals(DBNull.Value)) return DateTime.MinValue;
            return Convert.ToDateTime(x);
        }

        /// <summary>
        /// Reads the database clock rather than DateTime.Now, so ages are measured against the same
        /// clock that filled LastWrite and LastAlive.
        /// </summary>
        public static DateTime GetCurrentTime(ConnectionHandler handler)
        {
            MySqlCommand command = handler.Connection.CreateCommand();
            command.CommandText = "SELECT NOW()";
            var x = command.ExecuteScalar();
            if (x == null) return DateTime.MinValue;
            return Convert.ToDateTime(x);
        }

        /// <summary>
        /// Returns every IP that shares the latest LastWrite, so a tie gives several entries and an
        /// empty table gives an empty list.
        /// </summary>
        public static List<string> GetLastIp(ConnectionHandler handler)
        {
            List<string> ips = new List<string>();
            MySqlCommand command = handler.Connection.CreateCommand();
            command.CommandText = "SELECT IP FROM logs WHERE LastWrite=(SELECT MAX(LastWrite) FROM logs)";
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ips.Add(reader.GetString("IP"));
            }
            // The reader must be closed before the connection runs another command, because
            // MySql.Data allows only one open reader per connection.
            reader.Close();
            return ips;
        }

        public static bool BeepAlert(ConnectionHandler handler)
        {
            // Alerts when nothing has been written for over 60 seconds or when every contract's
            // quotes look frozen; IsFrozen runs only when the writer is active.
            return !IsActive(handler, TimeSpan.FromSeconds(60)) || IsFrozen(handler);
        }

        /// <summary>
        /// Treats quotes as frozen unless some contract's first and last rows, out of up to six,
        /// differ in price or volume. Contracts with fewer than two rows are skipped, so having no
        /// maturities or no data at all counts as frozen. Only the two end rows are compared, so a
        /// price that moves and returns to its starting values within those rows still counts as
        /// unchanged.
        /// </summary>
        private static bool IsFrozen(ConnectionHandler handler)
        {
            var ctx = new TradingDataClassesDataContext();
            List<string> maturityList = ctx.StrategyContracts.Select(sc => sc.maturity).ToList();
            foreach (var maturity in maturityList)
            {
                var list = CommodityData.GetCommodityData(handler, maturity, 6);
                if (list.Count > 1)
                {
                    if (list.First().DataEquals(list.Last())) continue;
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static bool IsActive(ConnectionHandler handler, TimeSpan timeout)
        {
            DateTime dt_current = DataLogger.GetCurrentTime(handler);
            DateTime dt_last = DataLogger.GetLastWrite(handler);
            // Example: a server time of 12:01:30 and a last write at 12:00:45 give 45 seconds,
            // which is within a 60-second timeout, so the result is active; a MinValue last write
            // gives a span of centuries.
            TimeSpan dt_span = dt_current.Subtract(dt_last);
            return dt_span <= timeout;
        }

        public static DateTime GetLastAlive(ConnectionHandler handler, string ipAddr)
        {
            MySqlCommand command = handler.Connection.CreateCommand();
            command.CommandText = "SELECT MAX(LastAlive) FROM activities WHERE IP=@ip";
            command.Parameters.AddWithValue("@ip", ipAddr);
            var x = command.ExecuteScalar();
            if (x == null || x.Equals(DBNull.Value)) return DateTime.MinValue;
            return Convert.ToDateTime(x);
        }

        /// <summary>
        /// Same age test as IsActive, but on one IP's LastAlive; an IP that was never seen returns
        /// MinValue and so is never alive.
        /// </summary>
        public static bool IsAlive(ConnectionHandler handler, TimeSpan timeout, string ipAddr)
        {
            DateTime dt_current = DataLogger.GetCurrentTime(handler);
            DateTime dt_last = DataLogger.GetLastAlive(handler, ipAddr);
            TimeSpan dt_span = dt_current.Subtract(dt_last);
            return dt_span <= timeout;
        }
    }
}
