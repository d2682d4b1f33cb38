/*
 * Parses a futures ticker string into commodity, month and year, and maps it to other naming
 * schemes and to reference data. The constructor first tries to read the string as a '-' separated
 * spread and builds a BloombergTicker for the first leg; otherwise it parses a single contract and
 * throws if that fails. Conversion factors, GL and RIC codes, exchange, time zone and trading
 * times are not stored. Each is read from the reference database on every call through a new data
 * context. GetRICCode handles spreads by recursing into the first leg's RICCode.
 */
using System;
using System.Linq;
using System.Text;

namespace DataAccessLayer.Utils
{
    public class BloombergTicker : Ticker
    {
        /// <summary>
        /// These exceptions form a hierarchy, so a catch of IllegalTickerFormatException also
        /// catches the length, maturity, month and year variants; the constructor here throws only
        /// the base type.
        /// </summary>
        public class IllegalTickerFormatException : Exception { public IllegalTickerFormatException() { } }
        public class IllegalTickerLengthException : IllegalTickerFormatException { public IllegalTickerLengthException() { } }
        public class IllegalTickerMaturityException : IllegalTickerFormatException { public IllegalTickerMaturityException() { } }
        public class IllegalTickerMonthFormatException : IllegalTickerMaturityException { public IllegalTickerMonthFormatException() { } }
        public class IllegalTickerYearFormatException : IllegalTickerMaturityException { public IllegalTickerYearFormatException() { } }

        /// <summary>
        /// Selects which reference column GetFactor reads: the GL or NEWEDGE factor on
        /// CommodityRefs, or the price factor on FidessaMappings.
        /// </summary>
        public enum FactorMode { GL, NEWEDGE, FIDESSATOGL }

        public class InvalidTASTickerException : Exception
        {
            public InvalidTASTickerException(string msg) : base(msg)
            { }
        }

        public string Commodity { get; private set; }

        public Month Month { get; private set; }

        public int Year { get; private set; }

        // Whether this is a Trade At Settlement contract
        public bool IsTAS { get; private set; }

        // whether this is a spread ticker (named differently)
        public bool IsSpread { get; set; }

        public BloombergTicker FirstLeg { get; set; }

        public string SecondLeg { get; set; }
        public string SpreadTicker { get; set; }

        public string Maturity
        {
            get 
            {
                return Month.ToString() + Year.ToString();
            }
        }

        /// <summary>
        /// Each get opens a new data context and delegates to the virtual method, which takes a
        /// context so callers can pass their own.
        /// </summary>
        public virtual string GLTicker
        {
            get
            {
                return GetGLTicker(new ReferenceDB.ReferenceDataClassesDataContext());
            }
        }

        public virtual string RICCode
        {
            get
            {
                return GetRICCode(new ReferenceDB.ReferenceDataClassesDataContext());
            }
        }

        public virtual string RICExchange
        {
            get
            {
                return GetRICExchange(new ReferenceDB.ReferenceDataClassesDataContext());
            }
        }

        public BloombergTicker(string ticker)
            : this(ticker, false)
        { }

        public BloombergTicker(string ticker, bool isTas)
        {
            // The ticker is tested as a spread before it is tested as a single contract, so a
            // valid spread string never reaches the Contract parser.
            Spread spread = new Spread(ticker, '-');
            IsSpread = spread.IsValid;

            if (IsSpread)
            {
                this.SpreadTicker = ticker;
                this.Commodity = spread.Leg1.Commodity;
                ticker = spread.Leg1.ContractString;
                // The first leg is built without the TAS flag, and this ticker's Month and Year
                // are copied from it, so a spread reports its first leg's maturity.
                this.FirstLeg = new BloombergTicker(spread.Leg1.ContractString);
                // The second leg is kept only as its raw contract string; GetRICCode parses it
                // again when it needs the leg's month and year.
                this.SecondLeg = spread.Leg2.ContractString;
                this.Month = this.FirstLeg.Month;
                this.Year = this.FirstLeg.Year;
            }
            else
            {
                Contract contract = new Contract(ticker);
                if (contract.IsValid)
                {
                    this.Commodity = contract.Commodity;
                    this.Month = new Month(contract.Month);
                    this.Year = contract.Year;
                }
                else throw new IllegalTickerFormatException();
            }
            // Set after both branches so spreads and single contracts both carry the flag.
            this.IsTAS = isTas;            
        }

        /// <summary>
        /// Applies GL conversion factor to a price
        /// </summary>
        /// <param name="price">The price to be converted</param>
        /// <returns>The converted price.</returns>
        public double ConvertPriceGL(double price)
        {
            return ConvertPrice(FactorMode.GL, price);
        }
        public double ConvertPriceNEWEDGE(double price)
        {
            return ConvertPrice(FactorMode.NEWEDGE, price);
        }

        private double ConvertPrice(FactorMode mode, double price)
        {            
            // The factor is a multiplier, e.g. price 250 with factor 0.01 gives 2.5.
            return price * GetFactor(mode);
        }

        public double GetFactorGL()
        {
            return GetFactor(FactorMode.GL);
        }
        public double GetFactorFidessaGL()
        {
            return GetFactor(FactorMode.FIDESSATOGL);
        }
        public double GetFactorNEWEDGE()
        {
            return GetFactor(FactorMode.NEWEDGE);
        }

        private double GetFactor(FactorMode mode)
        {
            ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
            double factor = 1;
            switch (mode)
            {
                case FactorMode.GL:
                    // Single throws when no row, or more than one row, matches the commodity, and
                    // .Value throws when the factor column is null, so a missing factor surfaces
                    // as an exception rather than as 1.
                    factor = Convert.ToDouble(db.CommodityRefs.Single(cr => cr.commodity == Commodity).gl_factor.Value);
                    break;
                case FactorMode.NEWEDGE:
                    factor = Convert.ToDouble(db.CommodityRefs.Single(cr => cr.commodity == Commodity).newedge_factor.Value);
                    break;
                case FactorMode.FIDESSATOGL:
                    factor = Convert.ToDouble(db.FidessaMappings.Single(cr => cr.commodity == Commodity).price_factor.Value);
                    break;
            }
            // The default of 1 survives only for a mode outside the three handled enum values.
            return factor;
        }

        public override string ToString()
        {
            // A spread prints as its original input string, and a single contract prints as
            // commodity, month text and year concatenated.
            if (!IsSpread)
                return Commodity + Month.ToString() + Year.ToString();
            else 
                return SpreadTicker;
        }

        public string ToLongString()
        {
            ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
            string commo = db.CommodityRefs.Single(cr => cr.commodity == Commodity).name;
            // The stored year is added to the current year rounded down to its decade. The last
            // digit of the current year is dropped and replaced by adding Year.
            int year = Convert.ToInt32(Math.Floor(DateTime.Now.Year / 10.0) * 10) + Year;
            return commo + " " + Month.ToString(Month.MappingTypes.LABEL) + " " + year;
        }

        public bool Equals(string ticker)
        {
            // Any parse failure of the string, including IllegalTickerFormatException, becomes
            // false rather than propagating.
            try
            {
                BloombergTicker t = new BloombergTicker(ticker);
                return Equals(t);
            }
            catch
            {
                return false;
            }
        }

        public bool Equals(BloombergTicker bbt)
        {
            // Two tickers are equal only when their printed forms match and both have the same TAS
            // flag, so a TAS and a non-TAS ticker for the same contract differ.
            return bbt.ToString() == ToString() && bbt.IsTAS == IsTAS;
        }

        private bool IsValidCommo(string commo)
        {
            ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
            // Uses Any, so an unknown commodity yields false instead of the exception Single would
            // raise.
            return db.CommodityRefs.Any(cr => cr.commodity == commo);
        }

        public TimeZoneInfo TimeZone
        {
            get
            {
                ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
                ReferenceDB.CommodityRef crc = db.CommodityRefs.Single(c => c.commodity == Commodity);
                // The time zone id is read through the commodity's exchange and must be an id
                // known to the local system, or FindSystemTimeZoneById throws.
                return TimeZoneInfo.FindSystemTimeZoneById(crc.ExchangeOfCommodity.Exchange.TimeZone);
            }
        }

        public TimeSpan ClosingTime
        {
            get
            {
                ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
                ReferenceDB.CommodityRef crc = db.CommodityRefs.Single(c => c.commodity == Commodity);
                // Only the time of day of the stored value is kept; the date part is discarded.
                return Convert.ToDateTime(crc.local_close_time).TimeOfDay;
            }
        }

        public TimeSpan ElectronicOpeningTime
        {
            get
            {
                ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
                ReferenceDB.CommodityRef crc = db.CommodityRefs.Single(c => c.commodity == Commodity);
                return Convert.ToDateTime(crc.electronic_open_time).TimeOfDay;
            }
        }

        public TimeSpan ElectronicClosingTime
        {
            get
            {
                ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
                ReferenceDB.CommodityRef crc = db.CommodityRefs.Single(c => c.commodity == Commodity);
                return Convert.ToDateTime(crc.electronic_close_time).TimeOfDay;
            }
        }

        public string Exchange
        {
            get
            {
                ReferenceDB.ReferenceDataClassesDataContext db = new ReferenceDB.ReferenceDataClassesDataContext();
                ReferenceDB.CommodityRef crc = db.CommodityRefs.Single(c => c.commodity == Commodity);
                return crc.ExchangeOfCommodity.Exchange.Code;
            }
        }

        /// <summary>
        /// Each access runs the Exchange database lookup again.
        /// </summary>
        public bool IsLME { get { return Exchange == "LME"; } }

        public virtual string GetGLTicker(ReferenceDB.ReferenceDataClassesDataContext ctx)
        {            
            Converters.GLConverter converter = Converters.GLConverterFactory.getGLConverter();
            string ticker = converter.Convert(this);
            // Non-TAS tickers are returned exactly as the GL converter produced them; the rest of
            // the method only rewrites TAS tickers.
            if(!IsTAS) return ticker;
            // The exchange is identified by the first character of the GL ticker. Exchanges with
            // code "BURSA MALAYSIA" are excluded from the match, and when none matches the
            // exception from First is replaced by InvalidTASTickerException.
            string exchangePrefix = ticker.Substring(0,1);
            string exchange;
            try {
                exchange = ctx.Exchanges.Where(ex =>  ex.Prefix == exchangePrefix && ex.Code != "BURSA MALAYSIA").First().Code;
            } catch{
                throw new InvalidTASTickerException("Could not find the exchange of the GL ticker "+ticker);
            }
            switch (exchange) {
                case "CME":
                case "COMEX":
                    // Inserts "T" after the third character, e.g. "ABCDE" becomes "ABCTDE"; this
                    // needs a ticker of at least three characters.
                    string s1 = ticker.Substring(0, 3);
                    string s2 = ticker.Substring(3, ticker.Length-3);
                    return s1 + "T" + s2;
                case "ICE":
                case "CSCE":
                    // ICE, CSCE and SHFE mark TAS by swapping every "_F" in the ticker for "_X".
                    return ticker.Replace("_F", "_X");
                case "SHFE":
                    return ticker.Replace("_F", "_X");
                default:
                    throw new InvalidTASTickerException("TAS ticker is not from exchange ICE or CME and hence is not recognized");
            }
        }

        public virtual string GetRICCode(ReferenceDB.ReferenceDataClassesDataContext ctx)
        {
            // Commodity codes are compared after trimming on both sides, and First throws if no
            // Fidessa mapping exists.
            String fim = ctx.FidessaMappings.First(t => t.commodity.Trim() == Commodity.Trim()).fim;
            String underscore = "_";
            String dot = ".";
    
            string contractType = "F";
            // Spreads use "S" and single contracts "F" in the built code.
            if(IsSpread) contractType = "S";
            string ricExchange = ctx.ExchangeOfCommodities.First(t => t.Commodity == Commodity).RICExchange;    

            if(this.IsSpread){
                BloombergTicker leg2 = new BloombergTicker(SecondLeg);
                // For TCE the year is written as 10 plus the stored year, e.g. Year 5 gives "15",
                // and the month passes through Month.MonthMapping.
                if (ricExchange == "TCE")
                    return "1TS" + underscore + fim + underscore
                        + (10 + FirstLeg.Year).ToString()
                        + Month.MonthMapping()[FirstLeg.Month.ToString()]
                        + "-"
                        + (10 + leg2.Year).ToString()
                        + Month.MonthMapping()[leg2.Month.ToString()]
                        + dot + ricExchange;
                else if(ricExchange == "IP" || ricExchange == "NB" || ricExchange == "WP")
                    return fim + underscore + contractType + FirstLeg.Month.ToString()
                        + FirstLeg.Year + leg2.Month.ToString() + leg2.Year
                        + dot + ricExchange;
                else if(ricExchange == "CM" || ricExchange == "NX"|| ricExchange == "CB"
                    || ricExchange == "KB" || ricExchange == "MG")
                    return fim + underscore + contractType + fim + Month + Year
                        + underscore + fim + leg2.Month + leg2.Year
                        + dot + ricExchange;
                else if(ricExchange == "LI" || ricExchange == "BMD" || ricExchange == "NL" || ricExchange == "LP"){
                    // For these exchanges an irregular code keyed by the full spread string takes
                    // precedence; without one the method falls through to the generic spread
                    // format below.
                    ReferenceDB.FidessaIrregularTicker irrTicker = 
                        ctx.FidessaIrregularTickers.Where(p =>
                            p.contract == this.SpreadTicker).FirstOrDefault();
                    if (irrTicker != null)                    
                        return irrTicker.value;
                }
                // Embeds the first leg's full RIC code, computed by a recursive call through the
                // RICCode property with its own data context, followed by the raw second-leg
                // string.
                return fim + underscore + contractType 
                    + FirstLeg.RICCode.ToString() + underscore
                    + SecondLeg.ToString() + dot + ricExchange;
            }else{
                if(ricExchange == "LX") {
                    return fim + "3M" + dot + ricExchange;
                }else if(ricExchange=="SHFE"){
                    // SHFE codes carry no separator and no exchange suffix, e.g. Year 5 gives fim
                    // + "15" + month text.
                    return fim + (10 + Year) + Month;
                }else if(ricExchange == "TCE")
                    return "1FU" + underscore + fim + underscore + (10 + Year).ToString()
                        + Month.MonthMapping()[Month.ToString()] + dot + ricExchange;
                else if(fim == "GE") // ignore contract type for GE
                    return fim + underscore + contractType + Month.ToString()
                        + (10+Year).ToString() + dot + ricExchange;
                else
                    return fim + underscore + contractType + Month.ToString()
                        + Year + dot + ricExchange;
            }
        }

        public virtual string GetRICExchange(ReferenceDB.ReferenceDataClassesDataContext ctx)
        {
            // First throws when the commodity has no ExchangeOfCommodities row.
            return ctx.ExchangeOfCommodities.First(t => t.Commodity == this.Commodity).RICExchange;
        }

        public static bool operator ==(BloombergTicker a, BloombergTicker b)
        {
            // Covers both operands being null as well as the same instance.
            if (System.Object.ReferenceEquals(a, b)) {
                return true;
            }
            // Casting to object avoids calling this operator recursively while testing for null.
            if (((object)a == null) || ((object)b == null)) {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(BloombergTicker a, BloombergTicker b)
        {
            return !(a == b);
        }

    }
}
