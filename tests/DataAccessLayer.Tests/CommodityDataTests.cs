/*
 * Tests CommodityData equality and validity on one fixed quote whose Last price is the only
 * parameter, and tests the GL converter factory's error for an unknown name.
 */
using System;
using DataAccessLayer.MySql;
using DataAccessLayer.Utils.Converters;
using Xunit;

namespace DataAccessLayer.Tests
{
    public class CommodityDataTests
    {
        static CommodityData Quote(double? last) =>
            new CommodityData { BloomBerg = "CLZ4", Date = new DateTime(2024, 11, 5, 10, 0, 0), Bid = 70.1, Ask = 70.3, Last = last, Volume = 12 };

        [Fact]
        public void EqualityComparesContractDateAndData()
        {
            Assert.True(Quote(70.2).Equals((object)Quote(70.2)));
            Assert.False(Quote(70.2).Equals(Quote(null)));
            var other = Quote(70.2);
            other.BloomBerg = "CLF5";
            Assert.False(Quote(70.2).Equals(other));
            // DataEquals ignores the contract code that Equals compares.
            Assert.True(Quote(70.2).DataEquals(other));
            Assert.False(Quote(70.2).Equals("CLZ4"));
        }

        [Fact]
        public void ValidNeedsPositiveBidAskAndALast()
        {
            Assert.True(Quote(70.2).IsValid);
            // A quote is invalid without a Last price or with a zero bid.
            Assert.False(Quote(null).IsValid);
            var noBid = Quote(70.2);
            noBid.Bid = 0;
            Assert.False(noBid.IsValid);
        }

        [Fact]
        public void UnknownGLConverterNameThrows()
        {
            var e = Assert.Throws<GLConvertorNotFoundException>(() => GLConverterFactory.getGLConverter("Excel"));
            // The exception's message is the name that was looked up.
            Assert.Equal("Excel", e.Message);
        }
    }
}
