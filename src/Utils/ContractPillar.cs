/*
 * Derives a strategy code and a trading contract code for one commodity pillar, counted from the
 * next business day after a given date. The constructor reads three text values from the reference
 * database, all keyed by the trimmed upper-case commodity plus the building block: a rolling day,
 * a per-month letter string and a per-month year-digit string. These values choose a month slot,
 * and the contract code joins the commodity, that slot's letter and a year digit.
 */
namespace DataAccessLayer.Utils
{
    using DataAccessLayer.ReferenceDB;
    using System;
    using System.Linq;

    public class ContractPillar
    { 
        public string TradingContract { get; set; }
        public string StrategyContract { get; set; }
        public DateTime NextBusinessDay { get; set; }


        public ContractPillar(string commodity, int pillarNumber, DateTime date, string buildingBlock = "BBTraded")
        {
            // Only weekends are skipped. A Friday date gives Saturday, which moves on to Monday.
            NextBusinessDay = GetNextBusinessDay(date);

            string rollingDay = GetRollingDay(commodity, buildingBlock);

            // An offset of 1 indexes the current month's zero-based slot. It stays 1 when the
            // rolling day is empty or not numeric, because the empty catch drops the conversion
            // error.
            int offset = 1;

            if (rollingDay != "")
            {
                try
                {
                    // Once past the rolling day, the next month's slot is used. For example, 20
                    // March with rolling day "15" gives offset 0 and index 3.
                    if (NextBusinessDay.Day > Convert.ToInt32(rollingDay))
                    {
                        offset = 0;
                    }
                }
                catch
                {
                }    
            }

            //get all the new data...
            StrategyContract = commodity + pillarNumber + "S";
            string letter = GetLetters(commodity, pillarNumber, buildingBlock);
            string years = GetYears(commodity, pillarNumber, buildingBlock);

            int month = NextBusinessDay.Month;
            // For example, the year 2025 becomes 5.
            int year = Convert.ToInt32(NextBusinessDay.Year.ToString().Substring(NextBusinessDay.Year.ToString().Length - 1)); //keeps only the last digit of the year
            // December with offset 0 would give index 12. It wraps to index 0 (January) and the
            // year digit goes up by one.
            if (month - offset == 12) { month -= 12; year++; } //after December comes January of the next year

            // Both strings are indexed 0 to 11, one character per month. For example, year 5 with
            // a years character of "1" gives the suffix 6.
            TradingContract = commodity + letter[month - offset] + (year + Convert.ToInt32(years[month - offset].ToString()));
        }

        private DateTime GetNextBusinessDay(DateTime date)
        {
            DateTime nextBusDay = date.AddDays(1);

            //see if next day falls on the weekend
            if (nextBusDay.DayOfWeek == DayOfWeek.Saturday)
                nextBusDay = nextBusDay.AddDays(2);

            else if (nextBusDay.DayOfWeek == DayOfWeek.Sunday)
                nextBusDay = nextBusDay.AddDays(1);

            return nextBusDay;
        }

        /// <summary>
        /// Looks up the field id for label "Pillar" plus the number, then that ticker's value.
        /// First throws when either query has no rows, and the catch rethrows that as a labelled
        /// exception.
        /// </summary>
        private string GetLetters(string commodity, int pillarNumber, string buildingBlock)
        {
            string retVal;

            string fieldLabel = "Pillar" + pillarNumber;
            string tableName = "strategy_c_cont_flexi_data";
            string ticker = commodity.Trim().ToUpper() + buildingBlock;

            BBSyncDataClassesDataContext ctx = new BBSyncDataClassesDataContext();

            try
            {
                int pKey = ctx.flexi_fields.Where(q => q.fieldlabel == fieldLabel && q.tablename == tableName).Select(q => q.id).First();
                retVal = ctx.strategy_c_cont_flexi_datas.Where(p => p.ticker == ticker && p.flexi_field_id == pKey).Select(p => p.val).First();
            }
            catch (Exception ex)
            {
                throw new Exception("No " + fieldLabel + " for " + ticker, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Unlike the other two lookups, any failure here returns "" instead of throwing, so the
        /// constructor falls back to offset 1.
        /// </summary>
        private string GetRollingDay(string commodity, string buildingBlock)
        {
            string retVal;

            string fieldLabel = "Rolling Day";
            string tableName = "strategy_c_cont_flexi_data";
            string ticker = commodity.Trim().ToUpper() + buildingBlock;

            BBSyncDataClassesDataContext ctx = new BBSyncDataClassesDataContext();

            try
            {
                int pKey = ctx.flexi_fields.Where(q => q.fieldlabel == fieldLabel && q.tablename == tableName).Select(q => q.id).First();
                retVal = ctx.strategy_c_cont_flexi_datas.Where(p => p.ticker == ticker && p.flexi_field_id == pKey).Select(p => p.val).First();
            }
            catch (Exception)
            {
                retVal = "";
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same two-step lookup with label "Year" plus the number. Each character is read
        /// as one digit to add to the year.
        /// </summary>
        private string GetYears(string commodity, int pillarNumber, string buildingBlock)
        {
            string retVal;

            string fieldLabel = "Year" + pillarNumber;
            string tableName = "strategy_c_cont_flexi_data";
            string ticker = commodity.Trim().ToUpper() + buildingBlock;

            BBSyncDataClassesDataContext ctx = new BBSyncDataClassesDataContext();

            try
            {
                int pKey = ctx.flexi_fields.Where(q => q.fieldlabel == fieldLabel && q.tablename == tableName).Select(q => q.id).First();
                retVal = ctx.strategy_c_cont_flexi_datas.Where(p => p.ticker == ticker && p.flexi_field_id == pKey).Select(p => p.val).First();
            }
            catch (Exception ex)
            {
                throw new Exception("No " + fieldLabel + " for " + ticker, ex);
            }

            return retVal;
        }
    }
}
