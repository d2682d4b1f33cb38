/*
 * Keeps a price history for named contracts in MySQL, with each history row keyed by a numeric id
 * from a separate contracts table. Most data methods first turn the contract name into that id
 * through GetIdContract, which inserts the name into contracts when no row matches, so reads as
 * well as inserts register new names. Inserts write one history row whose date comes either from
 * the database server clock or from the data. Reads rebuild CommodityData objects by date range or
 * by most recent rows. GetInstance hands out one lazily created instance, and callers pass an
 * already open connection to each data method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using DataAccessLayer.Utils;
using DataAccessLayer.Config;

namespace DataAccessLayer.MySql
{
    class TableHandlerOptimized : TableHandler, ITableHandler
    {
        // This is the instance
        private static TableHandlerOptimized _Instance = null;


        /// <summary>
        /// Private so that instances come only from GetInstance.
        /// </summary>
        private TableHandlerOptimized()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static ITableHandler GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TableHandlerOptimized();
            }

            return _Instance;
        }
        

        /// <summary>
        /// Returns the id for a contract name, creating the contracts row through
        /// AddContractToIndex when the lookup finds nothing, so a misspelled name gets a new id of
        /// its own instead of an error.
        /// </summary>
        private int GetIdContract(MySqlConnection connection, string contract)
        {
            // First we try to get the IdContract
            MySqlCommand selectCommand = connection.CreateCommand();
            selectCommand.CommandText = "SELECT IdContract FROM contracts WHERE Contract=@contract;";
            selectCommand.Parameters.AddWithValue("@contract", contract);
            // The lookup may run for at most one second before the provider raises a timeout.
            selectCommand.CommandTimeout = 1;
            object result = selectCommand.ExecuteScalar();
            // ExecuteScalar yields null when the query returns no row, which is the signal that
            // the name is not yet indexed.
            if (result == null)
            {
                return AddContractToIndex(connection, contract);
            }
            else
                return Convert.ToInt32(result);
        }

        /// <summary>
        /// Inserts the name, then reads its id back with a second query on the same connection,
        /// because the insert statement returns no row; ExecuteScalar on the insert only serves to
        /// run it.
        /// </summary>
        private static int AddContractToIndex(MySqlConnection connection, string contract)
        {
            MySqlCommand insertCommand = connection.CreateCommand();
            insertCommand.CommandText = "INSERT INTO contracts (Contract) VALUES(@contract)";
            insertCommand.Parameters.AddWithValue("@contract", contract);
            insertCommand.ExecuteScalar();
            MySqlCommand selectCommand = connection.CreateCommand();
            selectCommand.CommandText = "SELECT IdContract FROM contracts WHERE Contract=@contract;";
            selectCommand.Parameters.AddWithValue("@contract", contract);
            return Convert.ToInt32(selectCommand.ExecuteScalar());
        }

        #region Inserting
        
        public void Insert(MySqlConnection connection, List<CommodityData> comData, DateModes dateMode)
        {
            throw new NotImplementedException();
        }

        public void Insert(MySqlConnection connection, CommodityData comData, DateModes dateMode)
        {
            // Resolves the contract id from comData.BloomBerg, creating it if needed, then
            // delegates to the overload that takes the id.
            int idContract = GetIdContract(connection, comData.BloomBerg);
            Insert(connection, comData, dateMode, idContract);
        }
        
        /// <summary>
        /// Takes a ready id, so a caller that already knows it skips the contracts lookup.
        /// </summary>
        public void Insert(MySqlConnection connection, CommodityData comData, DateModes dateMode, int idContract)
        {
            MySqlCommand insertCommand = connection.CreateCommand();
            string modedate;
            // AUTO puts NOW() into the SQL, so the row gets the MySQL server time and comData.Date
            // is ignored; MANUAL binds the formatted comData.Date; any other mode throws before
            // the command runs.
            switch (dateMode)
            {
                case DateModes.AUTO:
                    modedate = "NOW()";
                    break;
                case DateModes.MANUAL:
                    modedate = "@date";
                    insertCommand.Parameters.AddWithValue("@date", GetMySqlDate(comData.Date));
                    break;
                default:
                    throw new Exception("Invalid date mode");
            }
            // Only modedate is concatenated, and it is one of two fixed strings, so every data
            // value still travels as a parameter.
            insertCommand.CommandText = "INSERT INTO history (Date,IdContract,Bid,Ask,Last,Volume) VALUES (" + modedate + ",@idContract,@bid,@ask,@last,@volume)";
            insertCommand.Parameters.AddWithValue("@idContract", idContract);
            insertCommand.Parameters.AddWithValue("@bid", comData.Bid);
            insertCommand.Parameters.AddWithValue("@ask", comData.Ask);
            // A null Last is stored as SQL NULL; the object cast lets ?? combine the boxed double?
            // with DBNull.Value.
            insertCommand.Parameters.AddWithValue("@last", (object)comData.Last ?? DBNull.Value);
            insertCommand.Parameters.AddWithValue("@volume", comData.Volume);
            insertCommand.CommandTimeout = 5;
            insertCommand.ExecuteNonQuery();

        }

        #endregion

        #region Getting



        public List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, DateTime start, DateTime end)
        {
            // Reading an unknown contract adds it to contracts and then returns an empty list.
            int idContract = GetIdContract(connection, oContract);
            return GetCommodityData(connection, oContract, start, end, idContract);
        }

        private static List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, DateTime start, DateTime end, int idContract)
        {
            string startStr = GetMySqlDate(start);
            string endStr = GetMySqlDate(end);
            // Both bounds are inclusive, so a start equal to end returns only rows stamped at
            // exactly that moment.
            var sql = "SELECT * FROM history WHERE IdContract=@idContract AND Date>=@start AND Date<=@end";

            MySqlCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("@idContract", idContract);
            command.Parameters.AddWithValue("@start", startStr);
            command.Parameters.AddWithValue("@end", endStr);
            using MySqlDataReader reader = command.ExecuteReader();

            List<CommodityData> datas = new List<CommodityData>();
            while (reader.Read())
            {
                // BloomBerg is filled from the argument rather than from the row, and a NULL Last
                // column becomes null, mirroring Insert.
                CommodityData data = new CommodityData()
                {
                    BloomBerg = oContract,
                    Date = reader.GetDateTime("Date"),
                    Bid = reader.GetDouble("Bid"),
                    Ask = reader.GetDouble("Ask"),
                    Last = reader.IsDBNull(reader.GetOrdinal("Last")) ? (double?)null : reader.GetDouble("Last"),
                    Volume = reader.GetDouble("Volume"),
                };
                datas.Add(data);
            }
            reader.Close();
            return datas;
        }

        public List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, int nbrRows)
        {
            int idContract = GetIdContract(connection, oContract);
            // LIMIT 0,n returns the n newest rows, newest first; an nbrRows of 0 gives an empty
            // list.
            var sql = "SELECT * FROM history WHERE IdContract=@idContract ORDER BY Date DESC LIMIT 0,@nbrRows";

            MySqlCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("@idContract", idContract);
            command.Parameters.AddWithValue("@nbrRows", nbrRows);
            using MySqlDataReader reader = command.ExecuteReader();

            List<CommodityData> datas = new List<CommodityData>();
            while (reader.Read())
            {
                CommodityData data = new CommodityData()
                {
                    BloomBerg = oContract,
                    Date = reader.GetDateTime("Date"),
                    Bid = reader.GetDouble("Bid"),
                    Ask = reader.GetDouble("Ask"),
                    Last = reader.IsDBNull(reader.GetOrdinal("Last")) ? (double?)null : reader.GetDouble("Last"),
                    Volume = reader.GetDouble("Volume"),
                };
                datas.Add(data);
            }
            reader.Close();
            return datas;
        }


        /// <summary>
        /// Returns one column of the newest history row for the contract, or 0 when the contract
        /// has no rows, so a stored 0 and no data look the same to the caller.
        /// </summary>
        public double GetLast(MySqlConnection connection, string contract, string field)
        {
            int idContract = GetIdContract(connection, contract);

            MySqlCommand command = connection.CreateCommand();

            // Column names cannot be parameters, so the field is spliced between backticks with
            // every backtick doubled, which keeps it a single quoted identifier; a null field
            // becomes an empty name.
            command.CommandText = "SELECT `" + (field ?? "").Replace("`", "``") + "` FROM history WHERE IdContract=@idContract ORDER BY Date DESC LIMIT 0,1";
            command.Parameters.AddWithValue("@idContract", idContract);

            try
            {
                object res = command.ExecuteScalar();
                if (res == null) return 0; else return Convert.ToDouble(res);
            }
            catch (MySqlException ex) when (ex.Number == (int)MySqlErrorCode.BadFieldError)
            {
                // An unknown column (MySQL bad-field error) is reported as
                // NonExistingContractException for the contract; an unknown contract does not
                // reach this point, because GetIdContract creates it.
                throw new NonExistingContractException(contract);
            }
        }



        // Returns the names of all contracts
        public List<string> GetContracts(MySqlConnection connection)
        {
            List<string> result = new List<string>();

            MySqlCommand command = connection.CreateCommand();
            // Lists every name in contracts, including names created only by reads.
            command.CommandText = "SELECT DISTINCT(Contract) FROM contracts";

            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                result.Add(reader.GetString("Contract"));
            }
            reader.Close();
            return result;
        }
        #endregion


        public void DeleteCommodityData(MySqlConnection connection, string oContract, DateTime timeStamp)
        {
            throw new NotImplementedException();
        }
    }
}
