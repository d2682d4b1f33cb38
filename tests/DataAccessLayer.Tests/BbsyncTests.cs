/*
 * Tests contract-pillar rolling, building-block lookups and RV spread listing against a bbsync
 * database seeded by the FlexiRows fixture. xUnit builds FlexiRows once before BbsyncTests runs.
 * It inserts the flexi field labels first and then one value row per ticker and label, so CL, CO
 * and HO have masks while NG has none. The RV test empties RVSpreads before adding its own rows.
 */
using System;
using System.Linq;
using DataAccessLayer.ReferenceDB;
using DataAccessLayer.TradingDB;
using DataAccessLayer.Utils;
using Xunit;

namespace DataAccessLayer.Tests
{
    // Building-block rows in bbsync's flexi tables: per ticker, a month letter and a year offset for each month.
    public class FlexiRows
    {
        public FlexiRows()
        {
            var ctx = new BBSyncDataClassesDataContext();
            // Returns early once a Rolling Day label exists, because the database file keeps its
            // rows between runs and a second seeding would give Value's Single lookup two matching
            // labels.
            if (ctx.flexi_fields.Any(f => f.fieldlabel == "Rolling Day"))
                return;
            // The labels must exist before any Value call, because Value finds the field id by its
            // label.
            foreach (string label in new[] { "Pillar1", "Year1", "Pillar2", "Year2", "Rolling Day" })
                Db.Exec("bbsync", "INSERT INTO flexi_field (fieldlabel, fieldtype, tablename) VALUES (@0, 'text', 'strategy_c_cont_flexi_data')", label);
            // Mask positions are months 1 to 12; for CL, month 3 is Pillar1's J with Year1's 0.
            Value("CLBBTraded", "Pillar1", "GHJKMNQUVXZF");
            Value("CLBBTraded", "Year1", "000000000001");
            Value("CLBBTraded", "Pillar2", "HJKMNQUVXZFG");
            Value("CLBBTraded", "Year2", "000000000011");
            Value("CLBBTraded", "Rolling Day", "15");
            Value("COBBTraded", "Pillar1", "HJKMNQUVXZFG");
            Value("COBBTraded", "Year1", "000000000011");
            // HO gets 11 month letters but only 10 year digits, the mismatch that the
            // building-block test expects to fail.
            Value("HOBBTraded", "Pillar1", "GHJKMNQUVXZ");
            Value("HOBBTraded", "Year1", "0000000000");
        }

        static void Value(string ticker, string label, string value)
        {
            // The data row takes the field's id as both its own id and its flexi_field_id.
            int id = new BBSyncDataClassesDataContext().flexi_fields.Single(f => f.fieldlabel == label).id;
            Db.Exec("bbsync", "INSERT INTO strategy_c_cont_flexi_data (id, flexi_field_id, val, ticker) VALUES (@0, @1, @2, @3)", id, id, value, ticker);
        }
    }

    public class BbsyncTests : IClassFixture<FlexiRows>
    {
        [Fact]
        public void TradedContractOfAPillarRollsAfterTheRollingDay()
        {
            // The asserted tickers match the fixture masks: on 2024-03-04 month 3 gives J with
            // offset 0, CLJ4, while 2024-03-20 is past rolling day 15 and reads month 4, K, CLK4.
            var before = new ContractPillar("CL", 1, new DateTime(2024, 3, 4));
            Assert.Equal("CLJ4", before.TradingContract);
            Assert.Equal("CL1S", before.StrategyContract);
            Assert.Equal(new DateTime(2024, 3, 5), before.NextBusinessDay);
            Assert.Equal("CLK4", new ContractPillar("CL", 1, new DateTime(2024, 3, 20)).TradingContract);

            // 2024-03-15 is a Friday, so the next business day is Monday the 18th, and the
            // contract has already rolled to CLK4.
            var weekend = new ContractPillar("CL", 1, new DateTime(2024, 3, 15));
            Assert.Equal(new DateTime(2024, 3, 18), weekend.NextBusinessDay);
            Assert.Equal("CLK4", weekend.TradingContract);
            // Late November reads December of Pillar2 and Year2, G with offset 1, CLG5; December
            // 2026 reads January 2027, G with offset 0, CLG7.
            Assert.Equal("CLG5", new ContractPillar("CL", 2, new DateTime(2024, 11, 29)).TradingContract);
            Assert.Equal("CLG7", new ContractPillar("CL", 1, new DateTime(2026, 12, 17)).TradingContract);
        }

        [Fact]
        public void MissingPillarRowsAsTheCodeHandlesThem()
        {
            Assert.Equal("COK4", new ContractPillar("CO", 1, new DateTime(2024, 3, 20)).TradingContract);
            // NG has no rows; Assert.Throws needs the exact Exception type, and the lookup failure
            // is carried inside it as an InvalidOperationException.
            Assert.IsType<InvalidOperationException>(Assert.Throws<Exception>(() => new ContractPillar("NG", 1, new DateTime(2024, 3, 20))).InnerException);
        }

        [Fact]
        public void BuildingBlockGivesMonthAndYearOffsetOfEachPillar()
        {
            BuildingBlock block = BuildingBlock.Create("CLBBTraded");

            Assert.Equal("CLBBTraded", block.Name);
            // Each result pairs the month letter and year digit at one position: at position 12,
            // Pillar1 and Year1 give F1, and Pillar2 and Year2 give G1.
            Assert.Equal("J0", block[1, 3]);
            Assert.Equal("F1", block[1, 12]);
            Assert.Equal("G1", block[2, 12]);
            Assert.Equal("Years and months masks do not correspond", Assert.Throws<Exception>(() => BuildingBlock.Create("HOBBTraded")).Message);
        }

        [Fact]
        public void RVSpreadsListedAndParsedIntoContracts()
        {
            var ctx = new TradingDataClassesDataContext();
            // Emptying the table first makes the list depend only on the rows added here.
            ctx.RVSpreads.DeleteAllOnSubmit(ctx.RVSpreads);
            ctx.SubmitChanges();
            Assert.Null(new RVCommodity("CLCO", new DateTime(2024, 3, 20), 0, 1.5m).BuyContract.ticker);
            // Each insert is submitted separately, so the rows arrive in the reverse of their
            // orderNumber.
            ctx.RVSpreads.InsertOnSubmit(new RVSpread { spreadID = Guid.NewGuid(), name = "Crude pillars", spread = "CL1S-CO1S", leverage = 1m, orderNumber = 2 });
            ctx.SubmitChanges();
            ctx.RVSpreads.InsertOnSubmit(new RVSpread { spreadID = Guid.NewGuid(), name = "Crude", spread = "CLZ4-COF5", leverage = 2m, orderNumber = 1 });
            ctx.SubmitChanges();

            Assert.Equal(new[] { "CLZ4COF5", "CL1SCO1S" }, RVCommodity.GetRVList());
            // The third argument fits a zero-based position in the sorted list: 1 gives the pillar
            // spread, here CLK4 and COK4, and 0 gives CLZ4-COF5.
            var pillars = new RVCommodity("CLCO", new DateTime(2024, 3, 20), 1, 1.5m);
            Assert.Equal("CL", pillars.CommodityBUY);
            Assert.Equal("CO", pillars.CommoditySELL);
            Assert.Equal("CL1S-CO1S", pillars.ConfigSpread);
            Assert.Equal("CLK4", pillars.BuyContract.ticker);
            Assert.Equal("COK4", pillars.SellContract.ticker);
            Assert.Equal("CLK4-COK4", pillars.ToString());
            var plain = new RVCommodity("CLCO", new DateTime(2024, 3, 20), 0, 1.5m);
            Assert.Equal("CLZ4-COF5", plain.ToString());
            Assert.Equal("CL1S-CO1S", plain.readRVSpread("CLCO", 1));
        }
    }
}
