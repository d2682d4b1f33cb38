using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;

namespace DataAccessLayer.MySql
{
    class TableHandlerFlexible : TableHandler, ITableHandler
    {
        #region ITableHandler Members

        static TableHandlerFlexible _Instance;

        public TableHandlerFlexible()
            : base()
        {
        }

        public void Insert(MySqlConnection connection, List<CommodityData> comData, DateModes dateMode)
        {
            throw new NotImplementedException();
        }

        public void Insert(MySqlConnection connection, CommodityData cData, DateModes dateMode)
        {
            
            CheckMaster(connection, cData.BloomBerg, "Bid");
            CheckMaster(connection, cData.BloomBerg, "Ask");
            CheckMaster(connection, cData.BloomBerg, "Last");
            CheckMaster(connection, cData.BloomBerg, "Volume");

            MySqlCommand cmd = connection.CreateCommand();
            cmd.Parameters.AddWithValue("@contract", CleanName(cData.BloomBerg));
            cmd.Parameters.AddWithValue("@bid", cData.Bid);
            cmd.Parameters.AddWithValue("@ask", cData.Ask);
            cmd.Parameters.AddWithValue("@last", (object)cData.Last ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@volume", cData.Volume);
            switch (dateMode)
            {
                case DateModes.AUTO:
                    {
                        cmd.CommandText = "CALL " + connection.Database + ".InsertCommodityData(@contract, @bid, @ask, @last, @volume)";
                        cmd.ExecuteNonQuery();
                        break;
                    }
                case DateModes.MANUAL:
                    {
                        cmd.CommandText = "CALL " + connection.Database + ".InsertCommodityDataWithTimeStamp(@contract, @bid, @ask, @last,@volume,@date)";
                        cmd.Parameters.AddWithValue("@date", GetMySqlDate(cData.Date));
                        cmd.ExecuteNonQuery();
                        break;
                    }

            }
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
            string sStart = GetMySqlDate(start);
            string sEnd = GetMySqlDate(end);
            string sContract = CleanName(oContract);
            string tBid = QuoteIdentifier(sContract + "_Bid");
            string tAsk = QuoteIdentifier(sContract + "_Ask");
            string tLast = QuoteIdentifier(sContract + "_Last");
            string tVolume = QuoteIdentifier(sContract + "_Volume");
            string sql = "SELECT " + tBid + ".cdate AS Date, " + tBid + ".val AS Bid," +
                            tAsk + ".val AS Ask," + tLast + ".val AS Last," +
                            tVolume + ".val AS Volume" +
                            " FROM " + tBid + "," + tAsk + "," + tLast + "," + tVolume +
                            " WHERE " + tAsk + ".cdate=" + tBid + ".cdate" +
                            " AND " + tLast + ".cdate=" + tBid + ".cdate" +
                            " AND " + tVolume + ".cdate=" + tBid + ".cdate" +
                            " AND " + tBid + ".contract=@contract" +
                            " AND " + tBid + ".cdate>=@start" +
                            " AND " + tBid + ".cdate<=@end";
            MySqlCommand cmd = connection.CreateCommand();
#if (DEBUG)
            Console.WriteLine(sql);
#endif
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@contract", sContract);
            cmd.Parameters.AddWithValue("@start", sStart);
            cmd.Parameters.AddWithValue("@end", sEnd);
            using MySqlDataReader reader = cmd.ExecuteReader();
            List<CommodityData> list = new List<CommodityData>();
            while (reader.Read())
            {
                CommodityData cData = new CommodityData
                {
                    BloomBerg = oContract,
                    Date = reader.GetDateTime("Date"),
                    Bid = reader.GetDouble("Bid"),
                    Ask = reader.GetDouble("Ask"),
                    Last = reader.GetDouble("Last"),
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
            string sContract = CleanName(oContract);
            string tBid = QuoteIdentifier(sContract + "_Bid");
            string tAsk = QuoteIdentifier(sContract + "_Ask");
            string tLast = QuoteIdentifier(sContract + "_Last");
            string tVolume = QuoteIdentifier(sContract + "_Volume");
            string sql = "SELECT " + tBid + ".cdate AS Date, " + tBid + ".val AS Bid," +
                            tAsk + ".val AS Ask," + tLast + ".val AS Last," +
                            tVolume + ".val AS Volume" +
                            " FROM " + tBid + "," + tAsk + "," + tLast + "," + tVolume +
                            " WHERE " + tAsk + ".cdate=" + tBid + ".cdate" +
                            " AND " + tLast + ".cdate=" + tBid + ".cdate" +
                            " AND " + tVolume + ".cdate=" + tBid + ".cdate" +
                            " AND " + tBid + ".contract=@contract" +
                            " ORDER BY " + tBid + ".cdate DESC LIMIT 0," + nbrRows;


            MySqlCommand cmd = connection.CreateCommand();
#if (DEBUG)
            Console.WriteLine(sql);
#endif
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@contract", sContract);
            using MySqlDataReader reader = cmd.ExecuteReader();
            List<CommodityData> list = new List<CommodityData>();
            while (reader.Read())
            {
                CommodityData cData = new CommodityData
                {
                    BloomBerg = oContract,
                    Date = reader.GetDateTime("Date"),
                    Bid = reader.GetDouble("Bid"),
                    Ask = reader.GetDouble("Ask"),
                    Last = reader.GetDouble("Last"),
                    Volume = reader.GetDouble("Volume")
                };
                list.Add(cData);
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Returns the last value of the supplied field for the commodity.
        /// </summary>
        public double GetLast(MySqlConnection connection, string commodity, string field)
        {
            CheckMaster(connection, commodity, field);
            MySqlCommand cmd = connection.CreateCommand();
            string table = QuoteIdentifier(CleanName(commodity) + "_" + field);
            cmd.CommandText = "SELECT val FROM " + table + " WHERE cdate=(SELECT MAX(cdate) FROM " + table + ")";
            cmd.CommandTimeout = 2;

            object oValue = cmd.ExecuteScalar();
            if (oValue == null)
            {
                return 0.0;
            }
            return Convert.ToDouble(oValue);
        }

        public List<string> GetContracts(MySqlConnection connection)
        {
            List<string> clist = new List<string>();
            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "SELECT DISTINCT(commodity) FROM asset_master";
            MySqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                clist.Add(reader.GetString("commodity"));
            }
            reader.Close();
            return clist;
        }

        public void DeleteCommodityData(MySqlConnection connection, string oContract, DateTime timeStamp)
        {
            throw new NotImplementedException();
        }

        private void CheckMaster(MySqlConnection connection, string commodity, string field)
        {
            if (!MasterExists(connection, commodity, field))
            {
                CreateMaster(connection, commodity, field);
            }
        }

        private bool MasterExists(MySqlConnection connection, string commodity, string field)
        {
            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "SELECT * FROM asset_master WHERE commodity=@commodity AND commodity_field=@commodityField";
            cmd.Parameters.AddWithValue("@commodity", commodity);
            cmd.Parameters.AddWithValue("@commodityField", CleanName(commodity) + "_" + field);
            object oObj = cmd.ExecuteScalar();
            return oObj != null;

        }

        private void CreateMaster(MySqlConnection connection, string commodity, string field)
        {
            if(!TableExists(connection, commodity+"_"+field)) CreateFieldTable(connection, commodity, field);
            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "INSERT INTO asset_master VALUES(@commodity,@commodityField,@field)";
            cmd.Parameters.AddWithValue("@commodity", commodity);
            cmd.Parameters.AddWithValue("@commodityField", CleanName(commodity) + "_" + field);
            cmd.Parameters.AddWithValue("@field", field);
            cmd.ExecuteNonQuery();
        }

        private void CreateFieldTable(MySqlConnection connection, string commodity, string field)
        {
            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS " + QuoteIdentifier(CleanName(commodity) + "_" + field) + " (`cdate` datetime NOT NULL,`contract` varchar(50) NOT NULL,`val` double NOT NULL,PRIMARY KEY  (`cdate`,`contract`)) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            cmd.ExecuteNonQuery();
        }

        private static string QuoteIdentifier(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private bool TableExists(MySqlConnection connection, string commodity, string field)
        {
            return TableExists(connection, CleanName(commodity) + "_" + field);
        }

        private bool TableExists(MySqlConnection connection, string tableName)
        {
            string prevDB = connection.Database;
            connection.ChangeDatabase("information_schema");
            MySqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "SELECT Count(*) FROM TABLES WHERE TABLE_NAME=@tableName AND TABLE_SCHEMA=@schema";
            cmd.Parameters.AddWithValue("@tableName", tableName);
            cmd.Parameters.AddWithValue("@schema", prevDB);
            object returns = cmd.ExecuteScalar();
            connection.ChangeDatabase(prevDB);
            if (returns == null)
                return false;
            return (Convert.ToInt32(returns) == 1);
        }

        public static ITableHandler GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TableHandlerFlexible();
            }
            return _Instance;
        }

        #endregion

    }

}
