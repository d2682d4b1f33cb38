/*
 * Converts a Bloomberg-style contract into a GL ticker using mapping tables in the reference
 * database, through one lazily created shared instance. Each call parses the contract with
 * BloombergTicker and finds the commodity's GLMapping row. It then either looks the full ticker up
 * in IrregularTickers or builds it from the mapping's base ticker and a maturity code chosen by
 * exchange rules.
 */
using System;
using System.Linq;
using DataAccessLayer.ReferenceDB;

namespace DataAccessLayer.Utils.Converters
{
    internal class DatabaseGLConverter : GLConverter
    {
        private static DatabaseGLConverter _Instance = null;

        private DatabaseGLConverter()
            : base("Database")
        {
        }

        public static DatabaseGLConverter GetInstance()
        {
            // Created on the first call and returned on later calls.
            if (_Instance == null)
                _Instance = new DatabaseGLConverter();
            return _Instance;
        }

        public override string Convert(string contract)
        {
            // The single-argument form always includes the exchange prefix.
            return Convert(contract, true);
        }
        public override string Convert(string contract, bool addPrefix = true)
        {
            BloombergTicker bbt = new BloombergTicker(contract);
            ReferenceDataClassesDataContext ctx = new ReferenceDataClassesDataContext();
            // Single throws unless exactly one mapping row exists for the commodity.
            GLMapping glMapping = ctx.GLMappings.Single(m => m.Commodity == bbt.Commodity);
            string exchangePrefix = "";
            if (addPrefix)
                exchangePrefix = glMapping.CommodityRef.ExchangeOfCommodity.Exchange.Prefix;

            if (glMapping.Irregular)
            {
                if (bbt.IsSpread)
                    return exchangePrefix + ctx.IrregularTickers.Single(t => t.Commodity == bbt.Commodity && t.Maturity == bbt.SpreadTicker.Substring(2)).GLTicker;
                else
                    return exchangePrefix + ctx.IrregularTickers.Single(t => t.Commodity == bbt.Commodity && t.Maturity == bbt.Month + bbt.Year.ToString()).GLTicker;
            }
            else
            {
                string GLBase = glMapping.GLTicker;
                string MaturityString = "";

                string secondMonth = "";

                // The checks run in order: a single-maturity exchange gives "R3M", then inverted,
                // SGX, SHFE, then month plus year.
                if (glMapping.CommodityRef.ExchangeOfCommodity.Exchange.HasSingleMaturity())
                    MaturityString = "R3M";
                else if (glMapping.Inverted)
                    MaturityString = "_F" + bbt.Year.ToString() + bbt.Month.ToString();
                else if (glMapping.CommodityRef.exchange == "SGX")
                    MaturityString = bbt.Month.ToString() + DateTime.Today.Year.ToString().Substring(2, 1) + bbt.Year.ToString();
                else if (glMapping.CommodityRef.exchange == "SHFE")
                {
                    string leftside = "1" + bbt.Year.ToString();
                    string month = bbt.Month.ToString();
                    // SHFE uses "1" plus year plus month, and a one-character month is replaced
                    // through Month.MonthMapping.
                    if (month.Length == 1)
                        month = Month.MonthMapping()[bbt.Month.ToString()].ToString();

                    MaturityString = leftside + month;
                }
                else
                    MaturityString = bbt.Month.ToString() + bbt.Year.ToString();

                if (bbt.IsSpread)
                {

                    BloombergTicker secondBBT = new BloombergTicker(bbt.SecondLeg);
                    // These exchanges build "_S" plus year and month of each leg, without
                    // MaturityString.
                    if (bbt.Exchange == "ICE" || bbt.Exchange == "CSCE" || bbt.Exchange == "ICE CANADA")
                        return exchangePrefix + GLBase + "_S" + bbt.Year.ToString() + bbt.Month.ToString() + secondBBT.Year.ToString() + secondBBT.Month.ToString();
                    else if (bbt.Commodity != secondBBT.Commodity)
                    {
                        // Legs of different commodities give a commodity-spread ticker, with a
                        // separate form when either leg is CL.
                        if (bbt.Commodity == "CL" || (secondBBT.Commodity == "CL"))
                            return exchangePrefix + GLBase + "CL:C1 " + GLBase + "-" + secondBBT.Commodity + " " + bbt.Month.ToString() + bbt.Year.ToString() ;
                        else
                            return exchangePrefix + GLBase + ":" + GLBase[0].ToString() + "1 " + bbt.Commodity + "-" + secondBBT.Commodity;
                    }
                    else
                    {
                        // The second leg is converted recursively without prefix, so the prefix
                        // appears only once, at the front.
                        secondMonth = Convert(bbt.SecondLeg, false);
                        return exchangePrefix + GLBase + MaturityString + "-" + secondMonth;
                    }
                }
                else
                    return exchangePrefix + GLBase + MaturityString;
            }
        }
    }
}
