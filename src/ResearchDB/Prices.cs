using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer.Utils;
using System.Data;

namespace DataAccessLayer.ResearchDB
{
    public class Prices
    {


        public static decimal GetContract_SpecificDate(string contract, string extension, DateTime date, DBFields field)
        {
            DataAccess dataAccess = new DataAccess(DBNames.MARKET);
            // Contract and extension are joined with one space before conversion, as in "G1" plus
            // "Comdty".
            Contract contractAccess = new Contract(contract + " " + extension);
            DataTable DT1 = dataAccess.Get_SpecificDate(contractAccess.ToDoubleDigitContract(), field, date);
            if (DT1.Rows.Count == 0)
                throw new Exception("No " + field + " for " + contractAccess.ToDoubleDigitContract() + " on " + date.ToString() + " in the market database");
            // Only the first cell of the first row is used.
            return Convert.ToDecimal(DT1.Rows[0][0]);
        }
        
        public static Dictionary<string, decimal> GetContract_SpecificDate(List<string> contractsWithExtension, DateTime date, DBFields field)
        {
            // An empty list returns an empty dictionary without opening data access, while a
            // non-empty list with no results throws.
            if (contractsWithExtension.Count == 0)
                return new Dictionary<string, decimal>();
            DataAccess dataAccess = new DataAccess(DBNames.MARKET);
            List<string> contracts = new List<string>();
            foreach (string contract in contractsWithExtension)
            {
                // The converted names, not the caller's strings, are what the query receives.
                contracts.Add(new Contract(contract).ToDoubleDigitContract());
            }
            Dictionary<string, decimal> DT = dataAccess.Get_SpecificDate(contracts, field, date);
            // A null result and an empty result both raise the same error.
            if (DT == null)
                throw new Exception("No " + field + " for this list of contracts on " + date.ToString() + " in the market database");
            if (DT.Keys.Count == 0)
                throw new Exception("No " + field + " for this list of contracts on " + date.ToString() + " in the market database");
            return DT;
        }

        public static decimal GetContract_Last(string contract, string extension, DateTime date, DBFields field)
        {
            // Takes the first value of the series that GetContract_LastN builds with a count of 1,
            // so its meaning depends on the row order Get_TimeSeries returns.
            return GetContract_LastN(contract, extension, date, field, 1).First();
        }

        public static List<decimal> GetContract_LastN(string contract, string extension, DateTime date, DBFields field, Int32 nData)
        {
            DataAccess dataAccess = new DataAccess(DBNames.MARKET);
            Contract contractAccess = new Contract(contract + " " + extension);
            DataTable DT1 = dataAccess.Get_TimeSeries(contractAccess.ToDoubleDigitContract(), field, date);
            if (DT1.Rows.Count == 0)
                throw new Exception("No " + field + " for " + contractAccess.ToDoubleDigitContract() + " on " + date.ToString() + " in the market database");
            // Column 0 must hold a Double; Take returns fewer than nData values if the series is
            // shorter, and an empty list for nData 0.
            return DT1.AsEnumerable().Select(p => Convert.ToDecimal(p.Field<Double>(0))).Take(nData).ToList();
        }

        public static Dictionary<string,decimal> GetLastID(List<string> contracts,string lastOrMidOrAuto)
        {
            if (contracts.Count == 0)
                return new Dictionary<string, decimal>();
            DataAccess dataAccess = new DataAccess(DBNames.MARKET);
            DataTable DT1 = dataAccess.Get_IDMultiple(contracts);
            Dictionary<string, decimal> output = new Dictionary<string, decimal>();
            foreach (DataRow dr in DT1.Rows)
            {
                string contract = dr["Contract"].ToString();
                decimal price = -1;
                // The mode is matched without regard to case; any other value leaves the price at
                // -1.
                if (lastOrMidOrAuto.ToLower() == "last")
                {
                    price = Convert.ToDecimal(dr["Last"]);
                }
                if (lastOrMidOrAuto.ToLower() == "mid")
                {
                    price = (Convert.ToDecimal(dr["Bid"]) + Convert.ToDecimal(dr["Ask"]))/2;
                }
                if (lastOrMidOrAuto.ToLower() == "auto")
                {
                    decimal bid = Convert.ToDecimal(dr["Bid"]);
                    decimal ask = Convert.ToDecimal(dr["Ask"]);
                    decimal last = Convert.ToDecimal(dr["Last"]);
                    // Auto uses last only when it lies within the quote: bid 10, ask 12, last 13
                    // gives the mid 11, while last 11.5 gives 11.5.
                    if (last < bid || last > ask)
                        price = (bid+ask)/2;
                    else
                        price = last;
                }
                // Add throws if Get_IDMultiple returns two rows for the same contract.
                output.Add(contract,price);
            }
            return output;
        }

        public static decimal GetSecurityLastSpecificDate(string security, string extension, DateTime date)
        {
            DataAccess dataAccess = new DataAccess(DBNames.SECURITIES);
            // Always reads the close price, for the security and extension joined by a space.
            return dataAccess.GetSecurity_SpecificDate(security + " " + extension, DBFields.CLOSE_PRICE, date);
        }
    }
}
