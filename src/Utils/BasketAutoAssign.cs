/*
 * Stores and reads dated basket auto-assignment codes in the BasketAutoAssigns table of the
 * trading database, each call on its own new context. Saving stamps a code with the current local
 * time, and that timestamp then identifies the revision for GetCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer.TradingDB;

namespace DataAccessLayer.Utils
{
    public class BasketAutoAssign
    {
        /// <summary>
        /// Output the Last Code used.
        /// </summary>
        public static KeyValuePair<DateTime, string> GetLastCode()
        {
            TradingDataClassesDataContext dc = new TradingDataClassesDataContext();
            var query = dc.BasketAutoAssigns.Select(p => p).OrderByDescending(t => t.date);
            // First throws InvalidOperationException when the table is empty.
            DataAccessLayer.TradingDB.BasketAutoAssign last = query.First();
            return new KeyValuePair<DateTime, string>(last.date, last.code);
        }

        public static KeyValuePair<DateTime, string> GetCode(DateTime date)
        {
            TradingDataClassesDataContext dc = new TradingDataClassesDataContext();
            // Needs an exact timestamp match, such as a value from GetRevisions; otherwise First
            // throws.
            var assignment = dc.BasketAutoAssigns.Where(p => p.date == date).First();
            return new KeyValuePair<DateTime, string>(assignment.date, assignment.code);
        }

        public static List<DateTime> GetRevisions()
        {
            TradingDataClassesDataContext dc = new TradingDataClassesDataContext();
            var query = dc.BasketAutoAssigns.Select(p => p.date).OrderByDescending(t => t).ToList();
            return query;
        }

        public static void SaveCode(string code)
        {
            TradingDataClassesDataContext dc = new TradingDataClassesDataContext();
            DataAccessLayer.TradingDB.BasketAutoAssign bba = new DataAccessLayer.TradingDB.BasketAutoAssign();
            // Local time, which becomes the revision key.
            bba.date = DateTime.Now;
            bba.code = code;
            dc.BasketAutoAssigns.InsertOnSubmit(bba);
            dc.SubmitChanges();


        }
    }
}
