/*
 * Stores and reads commodity price rows in a single MySQL table named history, one row per
 * contract and timestamp, with Bid, Ask, Last and Volume columns. One shared instance is handed
 * out by GetInstance. Each method takes an open MySqlConnection from the caller and creates its
 * own command on it. Inserts either let the server stamp the row with NOW() or bind a
 * caller-supplied date. Reads map each result row back into a CommodityData whose contract is the
 * one requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;

namespace DataAccessLayer.MySql
{
    class TableHandlerFlat : TableHandler, ITableHandler
    {
        /// <summary>
        /// Holds the shared instance, which is created on the first GetInstance call and reused on
        /// every later call.
        /// </summary>
        static TableHandlerFlat _Instance;
        
        /// <summary>
        /// Private, so instances come only from GetInstance.
        /// </summary>
        private TableHandlerFlat()
            : base()
        {
        }

        public static ITableHandler GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TableHandlerFlat();
            }
            return _Instance;
        }


        #region ITableHandler Members

        public void Insert(MySqlConnection connection, CommodityData comData, DateModes mode)
        {
            MySqlCommand cmd = connection.CreateCommand();
            cmd.Parameters.AddWithValue("@contract", comData.BloomBerg);
            cmd.Parameters.AddWithValue("@bid", comData.Bid);
            cmd.Parameters.AddWithValue("@ask", comData.Ask);
            // Last is nullable; a null is bound as DBNull so the column receives SQL NULL.
            cmd.Parameters.AddWithValue("@last", (object)comData.Last ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@volume", comData.Volume);
            // Parameters are bound before the mode is examined, and only MANUAL adds @date; for
            // any other mode no statement runs.
            switch (mode)
            {
                case (DateModes.AUTO):
                    {
                        // The server clock supplies Date here, so comData.Date is not used.
                        cmd.CommandText = "INSERT INTO history (Date,Contract,Bid,Ask,Last,Volume) VALUES (NOW(),@contract,@bid,@ask,@last,@volume)";
                        cmd.ExecuteNonQuery();
                        break;
                    }
                case (DateModes.MANUAL):
                    {
                        cmd.CommandText = "INSERT INTO history (Date,Contract,Bid,Ask,Last,Volume) VALUES (@date,@contract,@bid,@ask,@last,@volume)";
                        // The date is bound as the string that GetMySqlDate produces from
                        // comData.Date.
                        cmd.Parameters.AddWithValue("@date", GetMySqlDate(comData.Date));
                        cmd.ExecuteNonQuery();
                        break;
                    }
            }
        }

        public void Insert(MySqlConnection connection, List<CommodityData> comData, DateModes mode)
        {
            MySqlCommand cmd = connection.CreateCommand();
            // Builds one multi-row INSERT in which each item contributes its own values tuple
            // through ToInsertString(mode), joined by commas, so three items give three
            // comma-separated tuples sent in a single statement.
            string values = string.Join(",", comData.Select(cd => cd.ToInsertString(mode)).ToArray());
            cmd.CommandText = "INSERT INTO history (Date,Contract,Bid,Ask,Last,Volume) VALUES " + values;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Retrieves the commodity data for a contract
        /// between the provided start and end dates.
        /// </summary>
        /// <param name="oContract">Contract to be retrieved</param>
        /// <param name="start">Start date</param>
        /// <param name="end">End date</param>
        /// <returns>List of commodity data</returns>
        public List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, DateTime start, DateTime end)
        {
            // Both bounds are inclusive (>= and <=), so a row stamped exactly at start or end is
            // returned.
            string sStart = GetMySqlDate(start);
            string sEnd = GetMySqlDate(end);
            string sql = "SELECT * FROM history WHERE Contract=@contract AND Date>=@start AND Date<=@end";
            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@contract", oContract);
            cmd.Parameters.AddWithValue("@start", sStart);
            cmd.Parameters.AddWithValue("@end", sEnd);
            using MySqlDataReader reader = cmd.ExecuteReader();
            List<CommodityData> list = new List<CommodityData>();
            while (reader.Read())
            {
                // The contract is taken from the argument, not read from the row; a NULL Last
                // becomes a null double?, and the other columns are read as double.
                CommodityData cData = new CommodityData
                {
                    BloomBerg = oContract,
                    Date = reader.GetDateTime("Date"),
                    Bid = reader.GetDouble("Bid"),
                    Ask = reader.GetDouble("Ask"),
                    Last = reader.IsDBNull(reader.GetOrdinal("Last")) ? (double?)null : reader.GetDouble("Last"),
                    Volume = reader.GetDouble("Volume")
                };
                list.Add(cData);
            }
            reader.Close();
            return list;

        }

        /// <summary>
        /// Retrieves the latest rows for the contract, newest first.
        /// </summary>
        /// <param name="oContract">Contract to be retrieved</param>
        /// <param name="nbrRows">The desired number of rows</param>
        /// <returns>List of commodity data</returns>
        public List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, int nbrRows)
        {
            // LIMIT 0,n skips no rows and returns at most n, so nbrRows 5 yields the five newest
            // rows for the contract, newest first; because nbrRows is an int, concatenating it
            // adds only digits to the SQL.
            string sql = "SELECT * FROM history WHERE Contract=@contract ORDER BY Date DESC LIMIT 0," + nbrRows;

            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@contract", oContract);
            using MySqlDataReader reader = cmd.ExecuteReader();
            List<CommodityData> list = new List<CommodityData>();
            while (reader.Read())
            {
                // Rows are mapped the same way as in the date-range overload.
                CommodityData cData = new CommodityData
                {
                    BloomBerg = oContract,
                    Date = reader.GetDateTime("Date"),
                    Bid = reader.GetDouble("Bid"),
                    Ask = reader.GetDouble("Ask"),
                    Last = reader.IsDBNull(reader.GetOrdinal("Last")) ? (double?)null : reader.GetDouble("Last"),
                    Volume = reader.GetDouble("Volume")
                };
                list.Add(cData);
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Returns the last value of the supplied field for the contract.
        /// </summary>
        public double GetLast(MySqlConnection connection, string contract, string field)
        {
            MySqlCommand cmd = connection.CreateCommand();
            // A column name cannot be a parameter, so it is spliced in as a quoted identifier;
            // ordering by Date descending with LIMIT 0,1 picks the value from the newest row.
            cmd.CommandText = "SELECT " + QuoteIdentifier(field) + " FROM history WHERE Contract=@contract ORDER BY Date DESC LIMIT 0,1";
            cmd.Parameters.AddWithValue("@contract", contract);
            try
            {
                // A two-second command timeout limits how long the lookup may block.
                cmd.CommandTimeout = 2;
                object oValue = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row matches, so a contract with no history
                // reads as 0.0.
                if (oValue == null)
                {
                    return 0.0;
                }
                return Convert.ToDouble(oValue);
            }
            catch (MySqlException ex) when (ex.Number == (int)MySqlErrorCode.BadFieldError)
            { 
                // An unknown-column error from the server is rethrown as
                // NonExistingContractException naming the contract.
                throw new NonExistingContractException(contract);
            }
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps the name in backticks and doubles any backtick inside it, so Bid becomes `Bid`
            // and a`b becomes `a``b`, and the name stays a single identifier.
            return "`" + name.Replace("`", "``") + "`";
        }

        public List<string> GetContracts(MySqlConnection connection)
        {
            List<string> clist = new List<string>();
            MySqlCommand cmd = connection.CreateCommand();
            // Each contract appears once however many rows it has, in whatever order the server
            // returns.
            cmd.CommandText = "SELECT DISTINCT(Contract) FROM history";
            MySqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                clist.Add(reader.GetString("Contract"));
            }
            reader.Close();
            return clist;
        }

        public void DeleteCommodityData(MySqlConnection connection, string oContract, DateTime timeStamp)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

}
