/*
 * Holds one quote row for a contract and sends every database read and write through the table
 * handler chosen for the connection's mode. Each static query and Save gets a handler from
 * TableHandlerFactory using cHandler.DBMode and passes it cHandler.Connection, so the handler's
 * connection and mode must be ready before any call. The BloombergTicker overloads only turn the
 * ticker into its string form and delegate. Equals compares every field, while DataEquals leaves
 * out ticker and date so two snapshots of one contract can be compared by price alone.
 */
using System;
using System.Collections.Generic;

namespace DataAccessLayer.MySql
{
    public class CommodityData
    {


        public string BloomBerg { get; set; }
        public DateTime Date { get; set; }
        public double Bid { get; set; }
        public double Ask { get; set; }
        /// <summary>
        /// Null means no last trade price: IsValid then fails, ToString prints NONE and
        /// ToInsertString writes SQL NULL.
        /// </summary>
        public double? Last { get; set; }
        public double Volume { get; set; }
        public CommodityData()
        {

        }
        public static double GetLast(ConnectionHandler cHandler, String contract, String field)
        {
            ITableHandler tableHandler = TableHandlerFactory.GetHandler(cHandler.DBMode);
            return tableHandler.GetLast(cHandler.Connection, contract, field);
        }
        public static double GetLast(ConnectionHandler cHandler, Utils.BloombergTicker bbTicker, String field)
        {
            return CommodityData.GetLast(cHandler, bbTicker.ToString(), field);
        }

        public void Save(ConnectionHandler cHandler)
        {
            // AUTO lets the database stamp the row with NOW() instead of using Date.
            Save(cHandler, DateModes.AUTO);
        }
        public void Save(ConnectionHandler cHandler, DateModes mode)
        {
            ITableHandler tableHandler = TableHandlerFactory.GetHandler(cHandler.DBMode);
            tableHandler.Insert(cHandler.Connection, this, mode);
        }
        public static List<string> GetContracts(ConnectionHandler cHandler)
        {
            ITableHandler tableHandler = TableHandlerFactory.GetHandler(cHandler.DBMode);
            return tableHandler.GetContracts(cHandler.Connection);
        }
        public static List<CommodityData> GetCommodityData(ConnectionHandler cHandler, string contract, DateTime start, DateTime end)
        {
            ITableHandler tableHandler = TableHandlerFactory.GetHandler(cHandler.DBMode);
            return tableHandler.GetCommodityData(cHandler.Connection, contract, start, end);
        }

        public static List<CommodityData> GetCommodityData(ConnectionHandler cHandler, string contract, int nbrRows)
        {
            ITableHandler tableHandler = TableHandlerFactory.GetHandler(cHandler.DBMode);
            return tableHandler.GetCommodityData(cHandler.Connection, contract, nbrRows);
        }

        public static List<CommodityData> GetCommodityData(ConnectionHandler cHandler, Utils.BloombergTicker bbTicker, DateTime start, DateTime end)
        {
            return GetCommodityData(cHandler, bbTicker.ToString(), start, end);
        }
        public override bool Equals(object obj)
        {
            if (obj is CommodityData)
            {
                CommodityData c = (CommodityData)obj;
                return Equals(c);
            }
            return false;
        }
        public bool Equals(CommodityData other)
        {
            // Doubles are compared with exact ==, so values that differ only by rounding are
            // unequal.
            return (BloomBerg == other.BloomBerg && Date == other.Date && Bid == other.Bid && Ask == other.Ask
                && Volume == other.Volume && LastEquals(other));
        }
        /// <summary>
        /// Two rows of one contract taken at different times compare equal here when price and
        /// volume match, e.g. Bid 10, Ask 11, Last 10.5, Volume 200 at both times.
        /// </summary>
        public bool DataEquals(CommodityData other)
        {
            return (Bid == other.Bid && Ask == other.Ask && Volume == other.Volume && LastEquals(other));
        }
        private bool LastEquals(CommodityData other)
        {
            // Lifted comparison on double?: two nulls are equal, and null against a value is
            // unequal.
            return (other.Last == Last);
        }
        public bool IsValid
        {
            get
            {
                // Bid and ask must be strictly positive, so a zero quote fails even when a last
                // price is present.
                return Bid > 0 && Ask > 0 && Last.HasValue;
            }
        }
        private bool IsValidNumber(double num)
        {
            try
            {
                // Only NaN fails both comparisons, so this returns false only for NaN.
                if (num >= 0 || num <= 0) return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        public override string ToString()
        {
            if (this.Last != null)
            {
                return "(" + Date.ToString() + "=>" + Bid + "," + Ask + "," + Last + "," + Volume + ")";
            }
            else
            {
                return "(" + Date.ToString() + "=>" + Bid + "," + Ask + ", NONE, " + Volume + ")";
            }

        }
        internal string ToInsertString(DateModes mode)
        {
            // Builds one parenthesised VALUES tuple in the column order date, ticker, bid, ask,
            // last, volume.
            if (mode == DateModes.AUTO)
                return "(NOW(),'" + BloomBerg + "'," + Bid + "," + Ask + "," + (Last.HasValue ? Last.ToString() : "NULL") + "," + Volume + ")";
            // With an explicit mode, the row's own Date is formatted by TableHandler.GetMySqlDate
            // and quoted.
            return "('" + TableHandler.GetMySqlDate(Date) + "','" + BloomBerg + "'," + Bid + "," + Ask + "," + (Last.HasValue ? Last.ToString() : "NULL") + "," + Volume + ")";

        }
    }
}
