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


        private TableHandlerOptimized()
        {
        }

        public static ITableHandler GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TableHandlerOptimized();
            }

            return _Instance;
        }
        

        private int GetIdContract(MySqlConnection connection, string contract)
        {
            // First we try to get the IdContract
            MySqlCommand menCommand = connection.CreateCommand();
            menCommand.CommandText = "SELECT IdContract FROM contracts WHERE Contract=@contract;";
            menCommand.Parameters.AddWithValue("@contract", contract);
            menCommand.CommandTimeout = 1;
            object resultyy = menCommand.ExecuteScalar();
            if (resultyy == null)
            {
                int c = AddContractToIndex(connection, contract);
                return c;
            }
            else
                return Convert.ToInt32(resultyy);
        }

        private static int AddContractToIndex(MySqlConnection connection, string contract)
        {
            MySqlCommand insertMenCommand = connection.CreateCommand();
            insertMenCommand.CommandText = "INSERT INTO contracts (Contract) VALUES(@contract)";
            insertMenCommand.Parameters.AddWithValue("@contract", contract);
            insertMenCommand.ExecuteScalar();
            MySqlCommand menCommand = connection.CreateCommand();
            menCommand.CommandText = "SELECT IdContract FROM contracts WHERE Contract=@contract;";
            menCommand.Parameters.AddWithValue("@contract", contract);
            return Convert.ToInt32(menCommand.ExecuteScalar());
        }

        #region Inserting
        
        public void Insert(MySqlConnection connection, System.Collections.Generic.List<CommodityData> comData, DateModes dateMode)
        {
            throw new NotImplementedException();
        }

        public void Insert(MySqlConnection connection, CommodityData comData, DateModes dateMode)
        {
            int idContract = GetIdContract(connection, comData.BloomBerg);
            Insert(connection, comData, dateMode, idContract);
        }
        
        public void Insert(MySqlConnection connection, CommodityData comData, DateModes dateMode, int idContract)
        {
            MySqlCommand insertMenCommand = connection.CreateCommand();
            string modedate;
            switch (dateMode)
            {
                case DateModes.AUTO:
                    modedate = "NOW()";
                    break;
                case DateModes.MANUAL:
                    modedate = "@date";
                    insertMenCommand.Parameters.AddWithValue("@date", GetMySqlDate(comData.Date));
                    break;
                default:
                    throw new Exception("Invalid date mode");
            }
            insertMenCommand.CommandText = "INSERT INTO history (Date,IdContract,Bid,Ask,Last,Volume) VALUES (" + modedate + ",@idContract,@bid,@ask,@last,@volume)";
            insertMenCommand.Parameters.AddWithValue("@idContract", idContract);
            insertMenCommand.Parameters.AddWithValue("@bid", comData.Bid);
            insertMenCommand.Parameters.AddWithValue("@ask", comData.Ask);
            insertMenCommand.Parameters.AddWithValue("@last", (object)comData.Last ?? DBNull.Value);
            insertMenCommand.Parameters.AddWithValue("@volume", comData.Volume);
            insertMenCommand.CommandTimeout = 5;
            insertMenCommand.ExecuteNonQuery();

        }

        #endregion

        #region Getting



        public System.Collections.Generic.List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, DateTime start, DateTime end)
        {
            int idContract = GetIdContract(connection, oContract);
            return GetCommodityData(connection, oContract, start, end, idContract);
        }

        private static System.Collections.Generic.List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, DateTime start, DateTime end, int idContract)
        {
            string startStr = GetMySqlDate(start);
            string endStr = GetMySqlDate(end);
            var st = "SELECT * FROM history WHERE IdContract=@idContract AND Date>=@start AND Date<=@end";

            MySqlCommand commandUI = connection.CreateCommand();
            commandUI.CommandText = st;
            commandUI.Parameters.AddWithValue("@idContract", idContract);
            commandUI.Parameters.AddWithValue("@start", startStr);
            commandUI.Parameters.AddWithValue("@end", endStr);
            MySqlDataReader resultUI = commandUI.ExecuteReader();

            System.Collections.Generic.List<CommodityData> datas = new List<CommodityData>();
            while (resultUI.Read())
            {
                CommodityData data = new CommodityData()
                {
                    BloomBerg = oContract,
                    Date = resultUI.GetDateTime("Date"),
                    Bid = resultUI.GetDouble("Bid"),
                    Ask = resultUI.GetDouble("Ask"),
                    Last = resultUI.IsDBNull(resultUI.GetOrdinal("Last")) ? (double?)null : resultUI.GetDouble("Last"),
                    Volume = resultUI.GetDouble("Volume"),
                };
                datas.Add(data);
            }
            resultUI.Close();
            return datas;
        }

        public System.Collections.Generic.List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, int nbrRows)
        {
            int idContract = GetIdContract(connection, oContract);
            var st = "SELECT * FROM history WHERE IdContract=@idContract ORDER BY Date DESC LIMIT 0,@nbrRows";

            MySqlCommand commandUI = connection.CreateCommand();
            commandUI.CommandText = st;
            commandUI.Parameters.AddWithValue("@idContract", idContract);
            commandUI.Parameters.AddWithValue("@nbrRows", nbrRows);
            MySqlDataReader resultUI = commandUI.ExecuteReader();

            System.Collections.Generic.List<CommodityData> datas = new List<CommodityData>();
            while (resultUI.Read())
            {
                CommodityData data = new CommodityData()
                {
                    BloomBerg = oContract,
                    Date = resultUI.GetDateTime("Date"),
                    Bid = resultUI.GetDouble("Bid"),
                    Ask = resultUI.GetDouble("Ask"),
                    Last = resultUI.IsDBNull(resultUI.GetOrdinal("Last")) ? (double?)null : resultUI.GetDouble("Last"),
                    Volume = resultUI.GetDouble("Volume"),
                };
                datas.Add(data);
            }
            resultUI.Close();
            return datas;
        }


        public double GetLast(MySqlConnection connection, string contract, string field)
        {
            int idContract = GetIdContract(connection, contract);

            MySqlCommand command = connection.CreateCommand();

            command.CommandText = "SELECT `" + (field ?? "").Replace("`", "``") + "` FROM history WHERE IdContract=@idContract ORDER BY Date DESC LIMIT 0,1";
            command.Parameters.AddWithValue("@idContract", idContract);

            try
            {
                object res = command.ExecuteScalar();
                if (res == null) return 0; else return Convert.ToDouble(res);
            }
            catch (Exception ex)
            {
                throw new NonExistingContractException(contract);
            }
        }



        // Returns the names of all contracts
        public List<string> GetContracts(MySqlConnection connection)
        {
            List<string> result = new List<string>();

            MySqlCommand command = connection.CreateCommand();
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
