/*
 * Reads market and security values from research databases with ADO.NET. The constructor fixes
 * which database an instance targets and loads its settings from MasterConfig. Each query method
 * looks up a server address from configuration, opens its own short-lived connection, runs one
 * parameterized SELECT and fills a DataTable. Field enum values become lowercase table names,
 * dates are sent as yyyy-MM-dd strings, and AddInParameters supplies the placeholders for IN
 * lists. The intraday snapshot uses a fixed trading database, and the security lookup goes to SQL
 * Server through SqlClient instead of MySQL.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Config;
using DataAccessLayer.Utils;
using System.Data.SqlClient;

namespace DataAccessLayer.ResearchDB
{
    public enum DBNames
    { 
        MARKET,
        SECURITIES,
        FUNDAMENTAL,
        STRATEGY_CONTRACTS,
        STRATEGY_ALLOCATION,
        STRATEGY_INDICATORS
    }
    public enum DBFields
    { 
        CLOSE_PRICE,
        OPEN_PRICE,
        SETTLEMENT,
        VOLUME,
        HIGH_PRICE,
        LOW_PRICE,
        OPEN_INTEREST,
        FUTURES_TRADE_PRICE,
        OPEN_PRICE_AM
    }
    public class DataAccess
    {
        private MasterConfig _mc;
        private DBNames _dbname;
        private string _dbtype;

        /// <summary>
        /// The configuration keys are built from the enum name, so DBNames.MARKET reads a key
        /// ending in _MARKET_TYPE; later queries reuse _dbname for both the key and the database
        /// name.
        /// </summary>
        public DataAccess(DBNames db)
        {
            _mc = new MasterConfig();
            _dbname = db;
            _dbtype = _mc.Get(".TALVALIO_DB_" + db + "_TYPE");
        }

        private static string AddInParameters(MySqlCommand command, List<string> values)
        {
            List<string> names = new List<string>();
            for (int k = 0; k < values.Count; k++)
            {
                names.Add("@c" + k);
                command.Parameters.AddWithValue("@c" + k, values[k] ?? "");
            }
            if (names.Count == 0)
            {
                names.Add("@c0");
                command.Parameters.AddWithValue("@c0", "");
            }
            return String.Join(",", names);
        }

        /// <summary>
        /// This function returns a table with column val for the given contract 
        /// and the given date
        /// </summary>
        /// <param name="contract"></param>
        /// <param name="field"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable Get_SpecificDate(string contract, DBFields field, DateTime date)
        {
            String ip = _mc.Get(".TALVALIO_DB_" + _dbname + "_IP");
            // The database is the lowercased enum name, so DBNames.MARKET connects to market; the
            // using declaration disposes the connection even if Fill throws.
            using var conn = new MySqlConnection("Server=" + ip + ";Database=" + _dbname.ToString().ToLower() + ";Uid=dbuser;Pwd=DB_PASSWORD;");
            conn.Open();
            // The table is the lowercased field name, so DBFields.CLOSE_PRICE reads close_price;
            // only the contract and date can be bound as parameters, because table names cannot.
            String sql = "SELECT val from " + field.ToString().ToLower() + " WHERE name=@name AND cdate=@cdate";
            var command = new MySqlCommand(sql, conn);
            command.Parameters.AddWithValue("@name", contract ?? "");
            // The time part is dropped, so any time on the same calendar day produces the same
            // cdate value.
            command.Parameters.AddWithValue("@cdate", date.Date.ToString("yyyy-MM-dd"));
            DataTable table = new DataTable();
            var adp = new MySqlDataAdapter(command);
            adp.Fill(table);
            conn.Close();
            return table;
        }

        /// <summary>
        /// This function returns a Dictionary with key contracts and value field
        /// for the given set of contracts and the given date
        /// </summary>
        /// <param name="contracts"></param>
        /// <param name="field"></param>
        /// <param name="date"></param>
        /// <returns>The returned Dictionary is null when no rows are found</returns>
        public Dictionary<String, Decimal> Get_SpecificDate(List<string> contracts, DBFields field, DateTime date)
        {
            String ip = _mc.Get(".TALVALIO_DB_" + _dbname + "_IP");
            using var conn = new MySqlConnection("Server=" + ip + ";Database=" + _dbname.ToString().ToLower() + ";Uid=dbuser;Pwd=DB_PASSWORD;");
            conn.Open();
            // The command starts without text so that AddInParameters can attach the @c parameters
            // to it while the SQL string is being built; the text is assigned afterwards.
            var command = new MySqlCommand();
            command.Connection = conn;
            String sql = "SELECT name, val from " + field.ToString().ToLower() + " WHERE name IN (" + AddInParameters(command, contracts) + ") AND cdate=@cdate";
            command.CommandText = sql;
            command.Parameters.AddWithValue("@cdate", date.Date.ToString("yyyy-MM-dd"));
            DataTable table = new DataTable();
            var adp = new MySqlDataAdapter(command);
            adp.Fill(table);
            conn.Close();
            if (table.Rows.Count == 0)
                return null;
            else
            {
                Dictionary<String, Decimal> result = new Dictionary<string, decimal>();
                foreach (DataRow r in table.Rows)
                {
                    // Keys are the stored names passed through Contract.ToSingleDigitContract, so
                    // they can differ from the strings the caller sent, and two rows mapping to
                    // one key make Add throw. Column 1 is val, converted to decimal.
                    result.Add((new Utils.Contract(r["name"].ToString())).ToSingleDigitContract(), Convert.ToDecimal(r[1]));
                }
                return result;
            }
        }
        /// <summary>
        /// This function returns a table with column val for the given contract 
        /// on or before the given date, latest first
        /// </summary>
        /// <param name="contract"></param>
        /// <param name="field"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable Get_TimeSeries(string contract, DBFields field, DateTime date)
        {
            String ip = _mc.Get(".TALVALIO_DB_" + _dbname + "_IP");
            using var conn = new MySqlConnection("Server=" + ip + ";Database=" + _dbname.ToString().ToLower() + ";Uid=dbuser;Pwd=DB_PASSWORD;");
            conn.Open();
            // Row 0 is the most recent value known as of the date, which covers days that have no
            // row of their own; the table is empty when no row is that old.
            String sql = "SELECT val from " + field.ToString().ToLower() + " WHERE name=@name AND cdate<=@cdate ORDER BY cdate DESC";
            var command = new MySqlCommand(sql, conn);
            command.Parameters.AddWithValue("@name", contract ?? "");
            command.Parameters.AddWithValue("@cdate", date.Date.ToString("yyyy-MM-dd"));
            DataTable table = new DataTable();
            var adp = new MySqlDataAdapter(command);
            adp.Fill(table);
            conn.Close();
            return table;
        }

        public DataTable Get_IDMultiple(List<String> contracts)
        {

            // This query ignores _dbname; it reads the intraday server address and always uses the
            // tradingDB database.
            String ip = _mc.Get(".TALVALIO_DB_INTRADAY_IP");
            using var conn = new MySqlConnection("Server=" + ip + ";Database=tradingDB;Uid=dbfill;Pwd=DB_PASSWORD;");
            conn.Open();
            var command = new MySqlCommand();
            command.Connection = conn;
            // Subquery C picks the latest Date per IdContract in history. Joining back on both
            // IdContract and Date recovers those full rows, and the contracts join adds the
            // Contract name that the IN list filters on. Delay is the seconds between the server's
            // NOW() and that Date, so a row stamped 90 seconds ago gives 90. If two rows share an
            // IdContract's latest Date, both are returned.
            String sql = "SELECT A.*, contracts.Contract, TIME_TO_SEC(TIMEDIFF(NOW(),C.Date)) as Delay FROM " +
                "(select IdContract, Max(Date) as Date from history as B group by IdContract) as C " +
                "LEFT JOIN history as A ON C.IdContract = A.IdContract and C.Date = A.Date " +
                " INNER JOIN contracts ON contracts.IdContract = A.IdContract " +
                "WHERE contracts.Contract IN " +
                "(" + AddInParameters(command, contracts) + ")";
            command.CommandText = sql;
            DataTable table = new DataTable();
            var adp = new MySqlDataAdapter(command);
            adp.Fill(table);
            conn.Close();

            return table;
        }
        public decimal GetSecurity_SpecificDate(string security, DBFields field, DateTime date)
        {
            String ip = _mc.Get(".TALVALIO_DB_SECURITIES_IP");
            // SqlClient sends this lookup to SQL Server at the securities address, while the
            // database name still comes from _dbname.
            using var conn = new SqlConnection("Server=" + ip + ";Database=" + _dbname.ToString().ToLower() + ";Uid=dbuser;Pwd=DB_PASSWORD;");
            conn.Open();
            // Each security has one table per field, so security "AB CD" with CLOSE_PRICE reads
            // AB_CD_close_price.
            string tableName = security.Replace(" ", "_") + "_" + field.ToString().ToLower();
            // Brackets quote the identifier, and any ] inside it is doubled, which is how T-SQL
            // writes a closing bracket within a bracketed name.
            string sql = "SELECT contract, val from [" + tableName.Replace("]", "]]") + "] WHERE cdate=@cdate";
            var command = new SqlCommand(sql, conn);
            command.Parameters.AddWithValue("@cdate", date.Date.ToString("yyyy-MM-dd"));
            DataTable table = new DataTable();
            var adp = new SqlDataAdapter(command);
            adp.Fill(table);
            conn.Close();
            // -1 is returned in place of a value when no row exists for the date.
            if (table.Rows.Count == 0)
                return (-1);
            else
            {
                // Column 1 is val. Only the first row is used even when several contracts have a
                // row for that date, and without ORDER BY the first row is not fixed.
                return Convert.ToDecimal(table.Rows[0][1]);
            }
        }
    }
}
