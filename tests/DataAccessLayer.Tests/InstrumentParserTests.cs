/*
 * Checks how InstrumentParser and Contract split ticker text into commodity, month letter, year
 * and extension, convert between one-digit and two-digit year forms, split a spread into legs on
 * its separator, and report malformed text through IsValid.
 */
using DataAccessLayer.Utils;
using Xunit;

namespace DataAccessLayer.Tests
{
    public class InstrumentParserTests
    {
        [Fact]
        public void ParsesContractWithExtension()
        {
            var parser = new InstrumentParser("CLZ14 Comdty");

            Assert.Equal(InstrumentType.CONTRACT, parser.Type);
            Assert.True(parser.Contract.IsValid);
            Assert.Equal("CL", (string)parser.Commodity);
            Assert.Equal("Z", parser.Contract.Month);
            Assert.Equal(14, parser.Contract.Year);
            Assert.Equal("Comdty", parser.Contract.Extension);
            Assert.Equal("CLZ4 Comdty", parser.Contract.ToSingleDigitContract());
            Assert.Equal("CLZ14 Comdty", parser.Contract.ToDoubleDigitContract());
            // A contract whose root holds a digit and that has no extension comes back unchanged
            // from ToSingleDigitContract.
            Assert.Equal("SB1H1", new Contract("SB1H1").ToSingleDigitContract());
        }

        [Fact]
        public void SingleDigitYearGetsTheDecadeOfTheNextSevenYears()
        {
            var contract = new Contract("COH7");
            // The expected two-digit year uses the decade of the current year, then % 200. For
            // example, a current year of 2031 gives 2030, then 30, so the expected result is
            // "COH37".
            int decade = System.DateTime.Now.Year / 10 * 10 % 200;

            Assert.Equal("COH7", contract.ToSingleDigitContract());
            Assert.Equal("COH" + (decade + 7), contract.ToDoubleDigitContract());
        }

        [Fact]
        public void ParsesSpreadIntoLegs()
        {
            var parser = new InstrumentParser("CLZ4 - CLF5");

            Assert.Equal(InstrumentType.SPREAD, parser.Type);
            Assert.True(parser.Spread.IsValid);
            Assert.Equal("CL", (string)parser.Commodity);
            Assert.Equal("CLZ4", parser.Spread.Leg1.ContractString);
            Assert.Equal("F", parser.Spread.Leg2.Month);
            Assert.Equal(5, parser.Spread.Leg2.Year);
        }

        [Fact]
        public void BadInputIsNotValid()
        {
            Assert.False(new Contract("CL").IsValid);
            // A spread with no separator, or one whose second leg is not a contract, must not be
            // valid.
            Assert.False(new Spread("CLZ4", '-').IsValid);
            Assert.False(new Spread("CLZ4-XX", '-').IsValid);
        }
    }
}
