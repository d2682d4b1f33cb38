/*
 * Checks lookups over reference data: Month conversions between number, letter and label;
 * BloombergTicker parsing, equality, factors, trading times, exchange, GL tickers and RIC codes;
 * and Contract.GetExtension. Each expected value depends on the rows ReferenceRows writes before
 * the tests run, so changing those rows changes these results.
 */
using System;
using System.Linq;
using DataAccessLayer.ReferenceDB;
using DataAccessLayer.Utils;
using DataAccessLayer.Utils.Converters;
using Xunit;

namespace DataAccessLayer.Tests
{
    public class ReferenceDataTests
    {
        [Fact]
        public void MonthCodesFromNumberLetterAndLabel()
        {
            Assert.Equal("H", new Month(3).ToString());
            Assert.Equal(Month.Months.DEC, new Month("Z").CurMonth);
            Assert.Equal(Month.Months.MAY, new Month("May", Month.MappingTypes.LABEL).CurMonth);
            Assert.Equal("December", new Month(Month.Months.DEC).ToString(Month.MappingTypes.LABEL));
            // An unknown letter and the number 13 both raise InvalidMonthExcpetion.
            Assert.Throws<Month.InvalidMonthExcpetion>(() => new Month("A"));
            Assert.Throws<Month.InvalidMonthExcpetion>(() => new Month(13));
        }

        [Fact]
        public void BloombergTickerParsesContractsAndSpreads()
        {
            var contract = new BloombergTicker("CLZ4");
            Assert.Equal("CL", contract.Commodity);
            Assert.Equal(Month.Months.DEC, contract.Month.CurMonth);
            Assert.Equal(4, contract.Year);
            Assert.False(contract.IsSpread);
            Assert.Equal("CLZ4", contract.ToString());
            Assert.Equal("Z4", contract.Maturity);

            // For a spread, FirstLeg is a ticker, SecondLeg compares as a string, and Maturity is
            // taken from the first leg.
            var spread = new BloombergTicker("CLZ4-CLF5");
            Assert.True(spread.IsSpread);
            Assert.Equal("CL", spread.Commodity);
            Assert.Equal("CLZ4", spread.FirstLeg.ToString());
            Assert.Equal("CLF5", spread.SecondLeg);
            Assert.Equal("Z4", spread.Maturity);
            Assert.Equal("CLZ4-CLF5", spread.ToString());

            // A commodity without a maturity is rejected at construction.
            Assert.Throws<BloombergTicker.IllegalTickerFormatException>(() => new BloombergTicker("CL"));
        }

        [Fact]
        public void BloombergTickerEqualityIncludesTas()
        {
            var contract = new BloombergTicker("CLZ4");
            // Equals also accepts ticker text. Text that cannot be parsed gives false rather than
            // an exception.
            Assert.True(contract.Equals("CLZ4"));
            Assert.False(contract.Equals("CLF5"));
            Assert.False(contract.Equals("not a ticker"));
            Assert.True(contract == new BloombergTicker("CLZ4"));
            // The TAS flag takes part in equality, both against another ticker and against text.
            Assert.False(new BloombergTicker("CLZ4", true).Equals(contract));
            Assert.False(new BloombergTicker("CLZ4", true).Equals("CLZ4"));
        }

        [Fact]
        public void BloombergTickerReadsReferenceFields()
        {
            var contract = new BloombergTicker("CLZ4");
            // The year in the long name takes the decade of the current year. For example, in 2031
            // "Z4" reads as 2034.
            Assert.Equal("Crude Oil December " + (DateTime.Now.Year / 10 * 10 + 4), contract.ToLongString());
            // For CL, the three factors are the gl_factor of 1, the newedge_factor of 100 and the
            // price_factor of 0.01 from the seeded rows.
            Assert.Equal(1.0, contract.GetFactorGL());
            Assert.Equal(100.0, contract.GetFactorNEWEDGE());
            Assert.Equal(0.01, contract.GetFactorFidessaGL());
            // IO is seeded with a gl factor of 0.5, so 80 converts to 40.
            Assert.Equal(40.0, new BloombergTicker("IOZ4").ConvertPriceGL(80));
            // The three times come from the seeded strings 14:30, 18:00 and 17:15.
            Assert.Equal(new TimeSpan(14, 30, 0), contract.ClosingTime);
            Assert.Equal(new TimeSpan(18, 0, 0), contract.ElectronicOpeningTime);
            Assert.Equal(new TimeSpan(17, 15, 0), contract.ElectronicClosingTime);
            Assert.Equal("CME", contract.Exchange);
            Assert.False(contract.IsLME);
            Assert.True(new BloombergTicker("LAZ4").IsLME);
            // The time zone is compared by base offset to the zone ID seeded for CL's exchange.
            Assert.Equal(TimeZoneInfo.FindSystemTimeZoneById("America/Chicago").BaseUtcOffset, contract.TimeZone.BaseUtcOffset);
        }

        [Fact]
        public void GLTickersOfContracts()
        {
            Assert.Equal("Database", GLConverterFactory.getGLConverter().Name);
            Assert.Equal("CCLZ4", new BloombergTicker("CLZ4").GLTicker);
            // HO is seeded as irregular, and its Z4 ticker comes from the IrregularTickers row.
            Assert.Equal("CHOZ4X", new BloombergTicker("HOZ4").GLTicker);
            Assert.Equal("LALR3M", new BloombergTicker("LAZ4").GLTicker);
            Assert.Equal("IB_F4Z", new BloombergTicker("COZ4").GLTicker);
            // Part of the expected IO ticker is the third digit of the current year, so it changes
            // with the decade.
            Assert.Equal("GFEZ" + DateTime.Today.Year.ToString().Substring(2, 1) + "4", new BloombergTicker("IOZ4").GLTicker);
            Assert.Equal("SAA1412", new BloombergTicker("AAZ4").GLTicker);
        }

        [Fact]
        public void GLTickersOfSpreads()
        {
            Assert.Equal("IB_S4Z5F", new BloombergTicker("COZ4-COF5").GLTicker);
            Assert.Equal("CCLZ4-CLF5", new BloombergTicker("CLZ4-CLF5").GLTicker);
            // Legs of different commodities give a combined form, unlike the same-commodity
            // spreads above.
            Assert.Equal("CCLCL:C1 CL-CO Z4", new BloombergTicker("CLZ4-COZ4").GLTicker);
        }

        [Fact]
        public void TasGLTickersByExchange()
        {
            Assert.Equal("CCLTZ4", new BloombergTicker("CLZ4", true).GLTicker);
            Assert.Equal("IB_X4Z", new BloombergTicker("COZ4", true).GLTicker);
            // The TAS ticker for LA throws only when GLTicker is read, not when the ticker is
            // constructed.
            Assert.Throws<BloombergTicker.InvalidTASTickerException>(() => new BloombergTicker("LAZ4", true).GLTicker);
        }

        [Fact]
        public void RicCodesByExchange()
        {
            Assert.Equal("CL_FZ4.NYM", new BloombergTicker("CLZ4").RICCode);
            Assert.Equal("NYM", new BloombergTicker("CLZ4").RICExchange);
            Assert.Equal("MAL3M.LX", new BloombergTicker("LAZ4").RICCode);
            Assert.Equal("SAF14Z", new BloombergTicker("AAZ4").RICCode);
            Assert.Equal("1FU_SZZF_1412.TCE", new BloombergTicker("IOZ4").RICCode);
            Assert.Equal("LCO_SZ4F5.IP", new BloombergTicker("COZ4-COF5").RICCode);

            Db.Exec("reference", "INSERT INTO exchangeOfcommodities (Commodity, Code, RICExchange) VALUES ('HG', 'CME', NULL)");
            // The inserted HG row, with a NULL RICExchange, must be the only such row among the
            // seeded commodities.
            Assert.Equal(new[] { "HG" }, new ReferenceDataClassesDataContext().ExchangeOfCommodities.Where(t => t.RICExchange == null).Select(t => t.Commodity));
        }

        [Fact]
        public void ContractExtensionOfACommodity()
        {
            var contract = new Contract("CLZ4");
            Assert.Equal("Comdty", contract.GetExtension("CL"));
            // A commodity without an extension row makes GetExtension throw.
            Assert.Throws<Exception>(() => contract.GetExtension("XX"));
        }
    }
}
