using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer.MySql;
using DataAccessLayer.ResearchDB;
using DataAccessLayer.TradingDB;
using DataAccessLayer.Utils;
using MySql.Data.MySqlClient;
using Xunit;

namespace DataAccessLayer.Tests
{
    public class MySqlTests
    {
        /// <summary>
        /// The two instants are five seconds apart and serve as the bounds of the range reads.
        /// </summary>
        static readonly DateTime T1 = new DateTime(2024, 11, 5, 10, 0, 0), T2 = new DateTime(2024, 11, 5, 10, 0, 5);

        static ConnectionHandler Open(string database)
        {
            var handler = new ConnectionHandler(database, "127.0.0.1");
            handler.Open();
            return handler;
        }

        /// <summary>
        /// Ask is always Bid + 0.2, and Last defaults to Bid + 0.1. For example, bid 70.5 gives Ask
        /// 70.7 and Last 70.6, which is the value later expected from GetLast.
        /// </summary>
        static CommodityData Quote(string contract, DateTime date, double bid, double? last = null) =>
            new CommodityData { BloomBerg = contract, Date = date, Bid = bid, Ask = bid + 0.2, Last = last ?? bid + 0.1, Volume = 100 };

        [Theory]
        [InlineData("tradingDB_flat", DBModes.FLAT)]
        [InlineData("tradingDB_opt", DBModes.OPTIMIZED)]
        [InlineData("tradingDB_flex", DBModes.FLEXIBLE)]
        public void QuotesAreSavedAndReadInEachLayout(string database, DBModes mode)
        {
            ConnectionHandler handler = Open(database);
            // Restart is followed by a second Open before DBMode is read, and the assertion ties
            // each database name to its layout.
            handler.Restart();
            handler.Open();
            Assert.Equal(mode, handler.DBMode);
            Quote("CLZ4 Comdty", T1, 70.1).Save(handler, DateModes.MANUAL);
            Quote("CLZ4 Comdty", T2, 70.3).Save(handler, DateModes.MANUAL);
            // This quote is saved with the default date mode and DateTime.MinValue as its date.
            // The assertions below expect it to carry a time close to now, which is why it comes
            // first in the last-two read.
            Quote("CLZ4 Comdty", DateTime.MinValue, 70.5).Save(handler);

            // The range read with both bounds set to T1 and T2 must return both manually dated
            // quotes. The test sorts their bids because it assumes no order.
            List<CommodityData> range = CommodityData.GetCommodityData(handler, "CLZ4 Comdty", T1, T2);
            Assert.Equal(new[] { 70.1, 70.3 }, range.Select(q => q.Bid).OrderBy(b => b));
            // The row read back at T1 must equal a freshly built quote with the same fields.
            Assert.Equal(Quote("CLZ4 Comdty", T1, 70.1), range.Single(q => q.Date == T1));

            // The count read returns the newest quotes first: 70.5, then 70.3.
            List<CommodityData> last = CommodityData.GetCommodityData(handler, "CLZ4 Comdty", 2);
            Assert.Equal(new[] { 70.5, 70.3 }, last.Select(q => q.Bid));
            Assert.True((DateTime.Now - last[0].Date).Duration() < TimeSpan.FromMinutes(1));
            // 70.6 is the last quote's bid of 70.5 plus 0.1, compared to six decimal places.
            Assert.Equal(70.6, CommodityData.GetLast(handler, "CLZ4 Comdty", "Last"), 6);
            Assert.Contains("CLZ4 Comdty", CommodityData.GetContracts(handler));

            // A quote built without Last must read back with a null Last from both the range read
            // and the count read.
            new CommodityData { BloomBerg = "NGZ4 Comdty", Date = T1, Bid = 3.1, Ask = 3.2, Volume = 5 }.Save(handler, DateModes.MANUAL);
            Assert.All(CommodityData.GetCommodityData(handler, "NGZ4 Comdty", T1, T2).Concat(CommodityData.GetCommodityData(handler, "NGZ4 Comdty", 1)), q => Assert.Null(q.Last));
            handler.Close();
        }

        [Fact]
        public void FlatBatchInsertWritesEveryQuote()
        {
            // This writes through the flat layout's table handler on a plain MySqlConnection,
            // without a ConnectionHandler. The third quote has no Last.
            using (var connection = new MySqlConnection("SERVER=127.0.0.1;DATABASE=tradingDB_flat;UID=db_user;PASSWORD=<password>;"))
            {
                connection.Open();
                TableHandlerFactory.GetHandler(DBModes.FLAT).Insert(connection, new List<CommodityData> { Quote("COF5 Comdty", T1, 74.1), Quote("COF5 Comdty", T2, 74.2), new CommodityData { BloomBerg = "COF5 Comdty", Date = T2.AddSeconds(5), Bid = 74.3, Ask = 74.5, Volume = 100 } }, DateModes.MANUAL);
            }
            ConnectionHandler handler = Open("tradingDB_flat");
            List<CommodityData> quotes = CommodityData.GetCommodityData(handler, "COF5 Comdty", 5);
            // Asking for five quotes when three exist returns the three, newest first, and the
            // newest one has a null Last.
            Assert.Equal(new[] { 74.3, 74.2, 74.1 }, quotes.Select(q => q.Bid));
            Assert.Null(quotes[0].Last);
        }

        [Fact]
        public void LastIsANonExistingContractOnlyForAnUnknownField()
        {
            // An unknown field name raises NonExistingContractException in both the flat and
            // optimized layouts, even for a contract that has quotes.
            Assert.Throws<NonExistingContractException>(() => CommodityData.GetLast(Open("tradingDB_flat"), "CLZ4 Comdty", "Spread"));
            Assert.Throws<NonExistingContractException>(() => CommodityData.GetLast(Open("tradingDB_opt"), "CLZ4 Comdty", "Spread"));
            foreach (string database in new[] { "tradingDB_flat", "tradingDB_opt" })
            {
                new CommodityData { BloomBerg = "HGZ4 Comdty", Date = T1, Bid = 4.1, Ask = 4.2, Volume = 1 }.Save(Open(database), DateModes.MANUAL);
                // A stored null Last makes GetLast throw InvalidCastException instead.
                Assert.Throws<InvalidCastException>(() => CommodityData.GetLast(Open(database), "HGZ4 Comdty", "Last"));
            }
        }

        [Fact]
        public void DataLoggerTracksWritersAndAliveMarks()
        {
            ConnectionHandler handler = Open("tradingDB_opt");
            // Log and Alive are each called twice for the same address. The COUNT(*) check below
            // expects a single row in logs, so the repeated Log call adds no second row.
            DataLogger.Log(handler, "127.0.0.1");
            DataLogger.Log(handler, "127.0.0.1");
            DataLogger.Alive(handler, "127.0.0.1");
            DataLogger.Alive(handler, "127.0.0.1");

            Assert.Equal(new[] { "127.0.0.1" }, DataLogger.GetLastIp(handler));
            Assert.True((DataLogger.GetCurrentTime(handler) - DataLogger.GetLastWrite(handler)).Duration() < TimeSpan.FromMinutes(1));
            Assert.True((DataLogger.GetCurrentTime(handler) - DataLogger.GetLastAlive(handler, "127.0.0.1")).Duration() < TimeSpan.FromMinutes(1));
            Assert.True(DataLogger.IsAlive(handler, TimeSpan.FromSeconds(60), "127.0.0.1"));
            // An address that was never marked gives DateTime.MinValue, and IsAlive reports false
            // for it.
            Assert.Equal(DateTime.MinValue, DataLogger.GetLastAlive(handler, "unknown"));
            Assert.False(DataLogger.IsAlive(handler, TimeSpan.FromSeconds(60), "unknown"));
            Assert.Equal(1L, Convert.ToInt64(My.Scalar("tradingDB_opt", "SELECT COUNT(*) FROM logs")));
        }

        [Fact]
        public void BeepAlertWhenStrategyQuotesAreFrozen()
        {
            var ctx = new TradingDataClassesDataContext();
            // The strategy contract list is emptied and then given one NGZ4 entry, so BeepAlert
            // runs against that contract alone.
            ctx.StrategyContracts.DeleteAllOnSubmit(ctx.StrategyContracts);
            ctx.SubmitChanges();
            ctx.StrategyContracts.InsertOnSubmit(new StrategyContract { contractAllocID = Guid.NewGuid(), commodity = "NG", maturity = "NGZ4" });
            ctx.SubmitChanges();
            ConnectionHandler handler = Open("tradingDB_flat");
            // With logs emptied, GetLastWrite falls back to DateTime.MinValue and BeepAlert
            // reports true.
            My.Exec("tradingDB_flat", "DELETE FROM logs");
            Assert.Equal(DateTime.MinValue, DataLogger.GetLastWrite(handler));
            Assert.True(DataLogger.BeepAlert(handler));
            DataLogger.Log(handler, "127.0.0.1");

            // Two manually dated quotes with the same bid still leave BeepAlert true.
            Quote("NGZ4", T1, 3.1).Save(handler, DateModes.MANUAL);
            Quote("NGZ4", T2, 3.1).Save(handler, DateModes.MANUAL);
            Assert.True(DataLogger.BeepAlert(handler));

            // A quote with a different bid, saved with the default date mode, turns BeepAlert
            // false.
            Quote("NGZ4", DateTime.MinValue, 3.2).Save(handler);
            Assert.False(DataLogger.BeepAlert(handler));
        }

        [Fact]
        public void CacheLoadsLiveKeysAndDropsExpiredOnes()
        {
            // The three rows are a live key matching the pattern, an expired key matching it, and
            // a live key outside it.
            string insert = "INSERT INTO cacheTrading (Name, Value, expiration) VALUES (@0, @1, @2)";
            My.Exec("cacheDB", insert, "pos.CL", "10", DateTime.Now.AddHours(1));
            My.Exec("cacheDB", insert, "pos.CO", "5", DateTime.Now.AddHours(-1));
            My.Exec("cacheDB", insert, "risk.CL", "x", DateTime.Now.AddHours(1));

            // The pattern uses the SQL LIKE wildcard. Only the live matching key is loaded, and
            // the check below expects the expired matching row to be gone from the table.
            var cache = new TradingCache("pos.%", "cacheDB", "127.0.0.1");
            Assert.Equal(new Dictionary<string, string> { { "pos.CL", "10" } }, cache.KeyValues);
            Assert.Equal(0L, Convert.ToInt64(My.Scalar("cacheDB", "SELECT COUNT(*) FROM cacheTrading WHERE Name='pos.CO'")));

            Assert.True(cache.UpdateCacheDB("pos.CL", "11"));
            Assert.Equal("11", My.Scalar("cacheDB", "SELECT Value FROM cacheTrading WHERE Name='pos.CL'"));
            Assert.True(cache.DeleteCacheDB("pos.CL"));
            Assert.Null(My.Scalar("cacheDB", "SELECT Value FROM cacheTrading WHERE Name='pos.CL'"));

            // With TableName pointing at a table that does not exist, both calls return false
            // instead of throwing.
            cache.TableName = "cacheMissing";
            Assert.False(cache.DeleteCacheDB("pos.CL"));
            Assert.False(cache.UpdateCacheDB("pos.CL", "12"));
            cache.TableName = "cacheTrading";
            // "risk.CL" was never loaded under the pattern, yet it can still be updated and
            // deleted, so these calls are not limited to the loaded keys.
            Assert.True(cache.UpdateCacheDB("risk.CL", "y"));
            Assert.True(cache.DeleteCacheDB("risk.CL"));
        }

        [Fact]
        public void ResearchPricesOfContracts()
        {
            string cl = new Contract("CLZ4 Comdty").ToDoubleDigitContract(), co = new Contract("COF5 Comdty").ToDoubleDigitContract();
            string insert = "INSERT INTO close_price (name, cdate, val) VALUES (@0, @1, @2)";
            My.Exec("market", insert, cl, "2024-02-29", 80.0);
            My.Exec("market", insert, cl, "2024-03-01", 80.5);
            My.Exec("market", insert, co, "2024-03-01", 84.25);
            DateTime day = new DateTime(2024, 3, 1);

            Assert.Equal(80.5m, Prices.GetContract_SpecificDate("CLZ4", "Comdty", day, DBFields.CLOSE_PRICE));
            // No row exists three days later, so the single-contract lookup throws rather than
            // returning a default.
            Assert.Throws<Exception>(() => Prices.GetContract_SpecificDate("CLZ4", "Comdty", day.AddDays(3), DBFields.CLOSE_PRICE));
            // The list form returns a dictionary keyed by the tickers as passed. An empty list
            // gives an empty dictionary, and a date with no row throws.
            var both = Prices.GetContract_SpecificDate(new List<string> { "CLZ4 Comdty", "COF5 Comdty" }, day, DBFields.CLOSE_PRICE);
            Assert.Equal(84.25m, both["COF5 Comdty"]);
            Assert.Empty(Prices.GetContract_SpecificDate(new List<string>(), day, DBFields.CLOSE_PRICE));
            Assert.Throws<Exception>(() => Prices.GetContract_SpecificDate(new List<string> { "CLZ4 Comdty" }, day.AddDays(3), DBFields.SETTLEMENT));
            // GetContract_Last returns 80.5 for a date with no row, which is the latest price on
            // an earlier day.
            Assert.Equal(80.5m, Prices.GetContract_Last("CLZ4", "Comdty", day.AddDays(3), DBFields.CLOSE_PRICE));
            // Asking for five values when only two rows exist returns those two, newest first.
            Assert.Equal(new[] { 80.5m, 80.0m }, Prices.GetContract_LastN("CLZ4", "Comdty", day, DBFields.CLOSE_PRICE, 5));
        }

        [Fact]
        public void LastIntradayPriceByLastMidOrAuto()
        {
            // history rows refer to contracts by IdContract, so the contract rows are inserted
            // first.
            My.Exec("tradingDB", "INSERT INTO contracts (IdContract, Contract) VALUES (1, 'CLZ4'), (2, 'COF5')");
            string insert = "INSERT INTO history (Date, IdContract, Bid, Ask, Last, Volume) VALUES (@0, @1, @2, @3, @4, 1)";
            My.Exec("tradingDB", insert, T1, 1, 69.0, 69.4, 69.2);
            My.Exec("tradingDB", insert, T2, 1, 70.0, 70.4, 70.1);
            My.Exec("tradingDB", insert, T2, 2, 74.0, 74.4, 75.0);
            var contracts = new List<string> { "CLZ4", "COF5" };

            // "last" gives 70.1, the Last of CLZ4's newest row. "mid" gives (74.0 + 74.4) / 2 =
            // 74.2 for COF5.
            Assert.Equal(70.1m, Prices.GetLastID(contracts, "last")["CLZ4"]);
            Assert.Equal(74.2m, Prices.GetLastID(contracts, "mid")["COF5"]);
            // With "auto", CLZ4's Last of 70.1 lies inside its bid and ask and is returned. COF5's
            // Last of 75.0 lies above its ask of 74.4, and the mid of 74.2 is returned instead.
            var auto = Prices.GetLastID(contracts, "auto");
            Assert.Equal(70.1m, auto["CLZ4"]);
            Assert.Equal(74.2m, auto["COF5"]);
        }
    }
}
