/*
 * Exercises SQL Server-backed code: ContractReference field reads, Universe strategy lists built
 * from CommodityMapping, security close prices stored in per-security tables, MasterConfig
 * lookups, and an insert, read, update and delete round trip through
 * TradingDataClassesDataContext. Tests clear and seed their tables with Db.Exec before reading.
 * Where a call is made to fail, Db.Connections() is compared before and after the repeated
 * failures, and the count must not change.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DataAccessLayer.Config;
using DataAccessLayer.ReferenceDB;
using DataAccessLayer.ResearchDB;
using DataAccessLayer.TradingDB;
using Xunit;

namespace DataAccessLayer.Tests
{
    public class SqlServerTests
    {
        [Fact]
        public void ContractReferenceReadsOneContractAndAList()
        {
            Db.Exec("reference", "DELETE FROM ContractReference");
            Db.Exec("reference", "INSERT INTO ContractReference (contract_name, NAME, FUT_VAL_PT) VALUES (@0, @1, @2)", "CLZ4 Comdty", "CRUDE OIL FUTR Dec24", 1000.0);
            Db.Exec("reference", "INSERT INTO ContractReference (contract_name, NAME, FUT_VAL_PT) VALUES (@0, @1, @2)", "COF5 Comdty", "BRENT CRUDE FUTR Feb25", 1000.0);

            Assert.Equal("CRUDE OIL FUTR Dec24", ContractReference.GetContractReference("CLZ4 Comdty", ContractReferenceFields.NAME));
            Assert.Equal(1000.0, ContractReference.GetContractReference("COF5 Comdty", ContractReferenceFields.FUT_VAL_PT));
            // A contract with no row reads as null.
            Assert.Null(ContractReference.GetContractReference("XXZ4 Comdty", ContractReferenceFields.NAME));

            // The list form leaves unknown names out, so three names give two entries. When every
            // name is unknown it returns null, not an empty dictionary.
            var names = ContractReference.GetContractReference(new List<string> { "CLZ4 Comdty", "COF5 Comdty", "XXZ4 Comdty" }, ContractReferenceFields.NAME);
            Assert.Equal(2, names.Count);
            Assert.Equal("BRENT CRUDE FUTR Feb25", names["COF5 Comdty"]);
            Assert.Null(ContractReference.GetContractReference(new List<string> { "XXZ4 Comdty" }, ContractReferenceFields.NAME));
        }

        [Fact]
        public void UniverseListsCommoditiesOfAStrategy()
        {
            Db.Exec("tradingRef", "DELETE FROM CommodityMapping");
            Db.Exec("tradingRef", "DELETE FROM CommodityMappingCommodities");
            string insert = "INSERT INTO CommodityMapping (researchTicker, strategy, persistantStrategies, components, extension, position) VALUES (@0, @1, @2, @3, @4, @5)";
            // The strategy and persistantStrategies columns hold comma-separated names. SP has
            // neither, and the last row has an empty researchTicker, which none of the results
            // include.
            Db.Exec("tradingRef", insert, "CL", "trend,carry", "", "CL01(1),CL02(1)", "Comdty", 1);
            Db.Exec("tradingRef", insert, "GC", "carry", "trend", "GC_A(1):H,M", "Comdty", 2);
            Db.Exec("tradingRef", insert, "SP", "", "", "SP01(1)", "Index", 3);
            Db.Exec("tradingRef", insert, "", "trend", "", "XX01(1)", "Comdty", 4);
            Db.Exec("tradingRef", "INSERT INTO CommodityMappingCommodities (pillarName, extension) VALUES ('CL01', 'Comdty'), ('SP01', 'Index')");

            // Matching uses the strategy column unless persistant is set, so "trend" gives CL
            // alone normally and GC alone with persistant. "any" returns each commodity that has a
            // strategy, and the third argument appends the extension.
            Assert.Equal(new[] { "CL" }, Universe.GetCommodityList("trend"));
            Assert.Equal(new[] { "CL", "GC" }, Universe.GetCommodityList("carry"));
            Assert.Equal(new[] { "GC" }, Universe.GetCommodityList("trend", persistant: true));
            Assert.Equal(new[] { "CL Comdty", "GC Comdty" }, Universe.GetCommodityList("any", false, true));
            // "none" returns commodities with an empty strategy column, here SP. With persistant
            // it uses persistantStrategies instead, which is empty for CL and SP.
            Assert.Equal(new[] { "SP" }, Universe.GetCommodityList("none"));
            Assert.Equal(new[] { "CL", "SP" }, Universe.GetCommodityList("none", persistant: true));
            Assert.Equal(new[] { "CL01(1),CL02(1)", "GC_A(1):H,M" }, Universe.GetComponentsList("carry"));
            Assert.Equal(new[] { "SP" }, Universe.GetBBList("none"));
            Assert.Equal(new[] { "CL", "GC" }, Universe.GetBBList("any"));
            // An empty strategy returns every row that has a ticker.
            Assert.Equal(new[] { "CL", "GC", "SP" }, Universe.GetBBList(""));
            Assert.Equal("Index", Universe.GetPillarExtensionDict()["SP01"]);

            int connections = Db.Connections();
            for (int i = 0; i < 3; i++)
            {
                // Passing "strategies" as the table name makes each call fail with SqlException.
                // The connection count checked below must be the same after three rounds.
                Assert.Throws<SqlException>(() => Universe.GetComponentsList("carry", "strategies"));
                Assert.Throws<SqlException>(() => Universe.GetBBList("carry", "strategies"));
            }
            Assert.Equal(connections, Db.Connections());
        }

        [Fact]
        public void SecurityPriceOfADateOrMinusOne()
        {
            // Each security has its own price table, named from the ticker, the extension and the
            // field.
            Db.Exec("securities", "CREATE TABLE [SPX_Index_close_price] (contract VarChar(50), cdate Date, val Float)");
            Db.Exec("securities", "INSERT INTO [SPX_Index_close_price] (contract, cdate, val) VALUES ('SPX Index', '2024-03-01', 5137.08)");

            // The time of day is ignored, so 17:30 on the seeded day still finds its row.
            Assert.Equal(5137.08m, Prices.GetSecurityLastSpecificDate("SPX", "Index", new DateTime(2024, 3, 1, 17, 30, 0)));
            // A day with no row gives -1 rather than an exception.
            Assert.Equal(-1m, Prices.GetSecurityLastSpecificDate("SPX", "Index", new DateTime(2024, 3, 4)));

            int connections = Db.Connections();
            for (int i = 0; i < 3; i++)
                Assert.Throws<SqlException>(() => Prices.GetSecurityLastSpecificDate("XAU", "Curncy", new DateTime(2024, 3, 1)));
            Assert.Equal(connections, Db.Connections());
        }

        [Fact]
        public void MasterConfigKeepsFirstValueAndSkipsComments()
        {
            var config = new MasterConfig();

            // The expected values are that the first of a duplicated key wins, that '=' is allowed
            // inside a value, that indented or '#' lines give no key, and that an absent key gives
            // null.
            Assert.Equal("127.0.0.1", config.Get(".CONFIG4E_DB_REFERENCE_IP"));
            Assert.Equal("first", config.Get(".DUPLICATE"));
            Assert.Equal("a=b", config.Get(".WITH_EQUALS"));
            Assert.Null(config.Get("indented"));
            Assert.Null(config.Get("# commented"));
            Assert.Null(config.Get(".MISSING"));
        }

        [Fact]
        public void TradingContextInsertsQueriesUpdatesAndDeletes()
        {
            Guid id = Guid.NewGuid();
            var ctx = new TradingDataClassesDataContext();
            ctx.DBSpreads.InsertOnSubmit(new DBSpread { spreadID = id, spreadName = "CLZ4-CLF5", sdate = new DateTime(2024, 11, 5, 14, 30, 15), contract1 = "CLZ4", qty1 = 10, contract2 = "CLF5", qty2 = -10, price = 0.35m, account = "ACC1" });
            ctx.SubmitChanges();

            // Each step uses a new context, so values come back from the database rather than from
            // objects an earlier context still tracks.
            var read = new TradingDataClassesDataContext();
            DBSpread spread = read.DBSpreads.Single(s => s.spreadID == id);
            Assert.Equal(new DateTime(2024, 11, 5, 14, 30, 15), spread.sdate);
            // sdateonly is the date part of sdate, with the time of day dropped.
            Assert.Equal(new DateTime(2024, 11, 5), spread.sdateonly);
            Assert.Equal(-10m, spread.qty2);
            spread.price = 0.4m;
            read.SubmitChanges();

            var check = new TradingDataClassesDataContext();
            Assert.Equal(0.4m, check.DBSpreads.Where(s => s.contract1 == "CLZ4" && s.spreadID == id).Select(s => s.price).First());
            check.DBSpreads.DeleteOnSubmit(check.DBSpreads.Single(s => s.spreadID == id));
            check.SubmitChanges();
            Assert.False(new TradingDataClassesDataContext().DBSpreads.Any(s => s.spreadID == id));
        }
    }
}
