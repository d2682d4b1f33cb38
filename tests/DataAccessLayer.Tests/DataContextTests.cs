using System;
using System.Linq;
using DataAccessLayer.ReferenceDB;
using DataAccessLayer.TradingDB;
using Xunit;

namespace DataAccessLayer.Tests
{
    // Every data context against the schema: a row into each table that has a key, then every table read back.
    public class DataContextTests
    {
        [Fact]
        public void TradingContextWritesAndReadsEveryTable()
        {
            // This one trade id also links the basket map, the trading parameter and the later
            // lookup in another context.
            Guid trade = Guid.NewGuid();
            var ctx = new TradingDataClassesDataContext();
            var dbTrade = new DBTrade { tradeID = trade, cdate = new DateTime(2024, 11, 5, 9, 30, 0), qty = 2, contract = "CLZ4", price = 70.25m, account = "ACC1", source = "tests" };
            // The output and the order hang off the new trade, so inserting the trade brings them
            // along in the same SubmitChanges.
            dbTrade.DBOutputs.Add(new DBOutput { OutputID = Guid.NewGuid(), Quantity = 2, Price = 70.25f, Timestamp = DateTime.Now });
            dbTrade.tblAllOrders = new tblAllOrder { orderID = Guid.NewGuid(), orderRef = "ORD-1", forGL = true };
            ctx.DBTrades.InsertOnSubmit(dbTrade);
            ctx.DBSpreads.InsertOnSubmit(new DBSpread { spreadID = Guid.NewGuid(), spreadName = "S", sdate = DateTime.Now, contract1 = "CLZ4", contract2 = "CLF5", account = "ACC1" });
            ctx.DBStrategies.InsertOnSubmit(new DBStrategy { ID = Guid.NewGuid(), Name = "trend", Definition = "{}" });
            ctx.StrategyContracts.InsertOnSubmit(new StrategyContract { contractAllocID = Guid.NewGuid(), commodity = "CL", maturity = "CLZ4", allocation = 0.5m });
            ctx.Outboxes.InsertOnSubmit(new Outbox { mailID = Guid.NewGuid(), mailTo = "desk", mailSubject = "fill", mailBody = "CLZ4 filled" });
            ctx.RVSpreads.InsertOnSubmit(new RVSpread { spreadID = Guid.NewGuid(), name = "RV", spread = "CLZ4-COF5", leverage = 1m });
            ctx.ContractAllocations.InsertOnSubmit(new ContractAllocation { allocID = Guid.NewGuid(), date = DateTime.Today, contract = "CLZ4", val = 1.5m });
            ctx.TradingUniverses.InsertOnSubmit(new TradingUniverse { contract_onedigit = "CLZ4", contract_twodigit = "CLZ24" });
            ctx.BasketConfigs.InsertOnSubmit(new BasketConfig { basket_id = Guid.NewGuid(), name = "Context", commo_constraint = "", account_constraint = "" });
            ctx.BasketTradeMaps.InsertOnSubmit(new BasketTradeMap { basket_id = Guid.NewGuid(), trade_id = trade, trade_date = DateTime.Today });
            ctx.tblTradingParameters.InsertOnSubmit(new tblTradingParameter { tradeID = trade, key = "k", value = "v", type = "string" });
            ctx.tblTradingParametersBaskets.InsertOnSubmit(new tblTradingParametersBasket { basket_id = Guid.NewGuid(), key = "k", value = "v" });
            ctx.tblBasketPriorities.InsertOnSubmit(new tblBasketPriority { name = "Context", priority = 9 });
            ctx.BasketAutoAssigns.InsertOnSubmit(new BasketAutoAssign { date = new DateTime(2001, 1, 1), code = "code" });
            ctx.BasketSyncLogs.InsertOnSubmit(new BasketSyncLog { basket_name = "Context", sync_time = DateTime.Now });
            // All pending inserts go through one SubmitChanges, which LINQ to SQL wraps in a
            // single transaction, so one failing row rolls back the rest.
            ctx.SubmitChanges();
            // commodity was never set, yet after the submit it reads CL, the first two letters of
            // contract CLZ4.
            Assert.Equal("CL", dbTrade.commodity);

            // A new context reads from the database instead of handing back the objects that the
            // first context still tracks.
            var read = new TradingDataClassesDataContext();
            // ToList runs each table's query, so a mapping that does not fit the schema fails
            // here.
            Assert.NotEmpty(read.DBOutputs.ToList());
            Assert.NotEmpty(read.tblAllOrders.ToList());
            Assert.NotEmpty(read.DBSpreads.ToList());
            Assert.NotEmpty(read.DBStrategies.ToList());
            // year is the last character of maturity CLZ4; contractSELL and month below are
            // likewise taken from the spread and the contract.
            Assert.Equal("4", read.StrategyContracts.ToList().First(s => s.maturity == "CLZ4").year);
            Assert.NotEmpty(read.Outboxes.ToList());
            Assert.Equal("COF5", read.RVSpreads.ToList().First(s => s.spread == "CLZ4-COF5").contractSELL);
            Assert.Equal("Z", read.ContractAllocations.ToList().First().month);
            Assert.NotEmpty(read.TradingUniverses.ToList());
            Assert.NotEmpty(read.BasketConfigs.ToList());
            Assert.NotEmpty(read.BasketTradeMaps.ToList());
            Assert.NotEmpty(read.tblTradingParameters.ToList());
            Assert.NotEmpty(read.tblTradingParametersBaskets.ToList());
            Assert.NotEmpty(read.tblBasketPriorities.ToList());
            Assert.NotEmpty(read.BasketAutoAssigns.ToList());
            Assert.NotEmpty(read.BasketSyncLogs.ToList());
            DBTrade loaded = read.DBTrades.Single(t => t.tradeID == trade);
            // cdateonly is cdate with its 9:30 time dropped.
            Assert.Equal(new DateTime(2024, 11, 5), loaded.cdateonly);
            Assert.Equal(2, loaded.DBOutputs.Single().Quantity);
            Assert.Equal("ORD-1", loaded.tblAllOrders.orderRef);
            // A second, separate context maps the same trade table; validity was never set, so it
            // reads null.
            Assert.Null(new TradingReference.DAL.TradingDBDataContext().DBTrades.Single(t => t.tradeID == trade).validity);
        }

        [Fact]
        public void ReferenceContextReadsEveryTableAndCommodityChildren()
        {
            var ctx = new ReferenceDataClassesDataContext();
            // LA, HO and CL must already be in the reference database from its schema script;
            // Single throws if a row is missing or doubled.
            CommodityRef aluminium = ctx.CommodityRefs.Single(c => c.commodity == "LA");
            aluminium.MarketTimes.Add(new MarketTime { OpenTime = new TimeSpan(1, 0, 0), CloseTime = new TimeSpan(19, 0, 0), Type = "Electronic" });
            aluminium.NextMonthsOfCommodities.Add(new NextMonthsOfCommodity { CurrentMonth = 1, FirstMonth = 'G', LastNextYear = false });
            aluminium.LMEMapping = new LMEMapping { GenericBB = "LMAHDS03" };
            aluminium.GLLimit = new GLLimit();
            aluminium.CommodityTick = new CommodityTick();
            // The clearing key is set two associations away, on the exchange that the commodity
            // already belongs to.
            aluminium.ExchangeOfCommodity.Exchange.GLClearingKey = new GLClearingKey { CKey = "K1", Account = "ACC1" };
            ctx.FidessaIrregularTickers.InsertOnSubmit(new FidessaIrregularTicker { contract = "LAZ4-LAF5", value = "MAL_S.LX" });
            ctx.SubmitChanges();

            var read = new ReferenceDataClassesDataContext();
            // The month-letter table holds one row per month.
            Assert.Equal(12, read.MonthsLetters.ToList().Count);
            Assert.NotEmpty(read.FidessaMappings.ToList());
            Assert.NotEmpty(read.Exchanges.ToList());
            Assert.NotEmpty(read.ExchangeOfCommodities.ToList());
            Assert.NotEmpty(read.FidessaIrregularTickers.ToList());
            Assert.NotEmpty(read.GLMappings.ToList());
            Assert.NotEmpty(read.IrregularTickers.ToList());
            Assert.NotEmpty(read.CommodityExtensions.ToList());
            CommodityRef loaded = read.CommodityRefs.ToList().Single(c => c.commodity == "LA");
            // The close time and the GL ticker come from the seeded row, not from this test.
            Assert.Equal("14:30", loaded.local_close_time);
            Assert.Equal("AL", loaded.GLMapping.GLTicker);
            Assert.Equal(new TimeSpan(19, 0, 0), loaded.MarketTimes.Single().CloseTime);
            // The letter comes through the MonthsLetter association and is F, not the G stored in
            // FirstMonth.
            Assert.Equal('F', loaded.NextMonthsOfCommodities.Single().MonthsLetter.Letter);
            Assert.Equal("LMAHDS03", loaded.LMEMapping.GenericBB);
            Assert.NotNull(loaded.GLLimit);
            Assert.NotNull(loaded.CommodityTick);
            Assert.Equal("ACC1", loaded.ExchangeOfCommodity.Exchange.GLClearingKey.Account);
            // IrregularTickers is a child collection, and HO is expected to have exactly one.
            Assert.Equal("Z4", read.CommodityRefs.Single(c => c.commodity == "HO").IrregularTickers.Single().Maturity);
            Assert.Equal("Comdty", read.CommodityRefs.Single(c => c.commodity == "CL").CommodityExtension.Extension);
        }

        [Fact]
        public void TradingReferenceContextWritesAndReadsEveryTable()
        {
            var ctx = new TradingReferenceDataContext();
            // The override close time differs from the regular one so that the read below shows
            // which one wins.
            ctx.tradingReferenceCommodities.InsertOnSubmit(new tradingReferenceCommodity { commodity = "CL", extension = "Comdty", instrument = "FUT", name = "Crude Oil", regular_local_close_time = "14:30", override_local_close_time = "13:30" });
            ctx.tradingReferenceAccounts.InsertOnSubmit(new tradingReferenceAccount { commodity = "CL", extension = "Comdty", instrument = "FUT", account = "ACC1", maxPerOrder = 10 });
            ctx.tradingReferenceExchanges.InsertOnSubmit(new tradingReferenceExchange { code = "CME", name = "Chicago", Timezone = "America/Chicago" });
            ctx.FidessaSubAccounts.InsertOnSubmit(new FidessaSubAccount { Exchange = "CME", Account = "ACC1", SubAccountCode = "SUB1" });
            ctx.SubmitChanges();

            var read = new TradingReferenceDataContext();
            // local_close_time returns the override, 13:30, when one is set; Single needs this to
            // be the table's only row.
            Assert.Equal("13:30", read.tradingReferenceCommodities.ToList().Single().local_close_time);
            Assert.Equal(10, read.tradingReferenceAccounts.ToList().Single().maxPerOrder);
            Assert.Equal("America/Chicago", read.tradingReferenceExchanges.ToList().Single().Timezone);
            Assert.Equal("SUB1", read.FidessaSubAccounts.ToList().Single().SubAccountCode);
        }

        [Fact]
        public void BbsyncContextsReadEveryTable()
        {
            // bbsync's mapped tables have no key: the rows go in by SQL
            Db.Exec("bbsync", "INSERT INTO scheduler_logs (start_time, scheduler_id, status) VALUES (@0, 1, 'done')", DateTime.Now);
            Db.Exec("bbsync", "INSERT INTO scheduler (name, exp_hour) VALUES ('sync', '6')");
            Db.Exec("bbsync", "INSERT INTO contract_info (name, last_trade_date) VALUES ('CLZ4 Comdty', @0)", new DateTime(2024, 11, 19));
            Db.Exec("bbsync", "INSERT INTO flexi_field (fieldlabel, tablename) VALUES ('Context', 'strategy_c_cont_flexi_data')");
            Db.Exec("bbsync", "INSERT INTO strategy_c_cont_flexi_data (flexi_field_id, val, ticker) VALUES (0, 'x', 'ContextBB')");

            var read = new BBSyncDataClassesDataContext();
            // No id was inserted, so a positive id shows that the database assigned one.
            Assert.True(read.Schedulers.ToList().Single().id > 0);
            Assert.Equal("6", read.SchedulerScripts.ToList().Single().exp_hour);
            Assert.Equal(new DateTime(2024, 11, 19), read.ContractInfos.ToList().Single().last_trade_date);
            // Contains is used rather than Single because the FlexiRows fixture adds rows to these
            // same tables.
            Assert.Contains(read.flexi_fields.ToList(), f => f.fieldlabel == "Context");
            Assert.Contains(read.strategy_c_cont_flexi_datas.ToList(), d => d.ticker == "ContextBB");
            // A second context maps the same flexi tables, with ticker read as BBlockName.
            var other = new NewReferenceDataClassesDataContext();
            Assert.Contains(other.FlexiFields.ToList(), f => f.fieldlabel == "Context");
            Assert.Contains(other.StrategyFlexiDatas.ToList(), d => d.BBlockName == "ContextBB");
        }
    }
}
