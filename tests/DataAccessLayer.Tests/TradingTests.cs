/*
 * Exercises the trading-side stores through TradingDataClassesDataContext: baskets and their
 * saves, lookups, enabling and heartbeats; trade-to-basket maps; basket priorities; auto-assign
 * code revisions; and per-trade parameters. The basket tests call ClearBaskets first, so each one
 * starts with no basket configs and no trade maps. NewBasket fills a Baskets object's Basket
 * fields, saves it, and returns the ID that saving assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DataAccessLayer.TradingDB;
using DataAccessLayer.Utils;
using BasketTradeMap = DataAccessLayer.Utils.BasketTradeMap;
using Xunit;

namespace DataAccessLayer.Tests
{
    public class TradingTests
    {
        static Guid NewBasket(string name, string commodities, string accounts)
        {
            var baskets = new Baskets();
            baskets.Basket.name = name;
            baskets.Basket.color = "red";
            baskets.Basket.commo_constraint = commodities;
            baskets.Basket.exchange_constraint = "";
            baskets.Basket.account_constraint = accounts;
            baskets.Basket.strategy_constraint = "";
            baskets.Save();
            // basket_id is read after Save, which is where it is expected to be set.
            return baskets.Basket.basket_id;
        }

        static void ClearBaskets()
        {
            var ctx = new TradingDataClassesDataContext();
            // Configs and trade maps are both queued for deletion and removed in one
            // SubmitChanges.
            ctx.BasketConfigs.DeleteAllOnSubmit(ctx.BasketConfigs);
            ctx.BasketTradeMaps.DeleteAllOnSubmit(ctx.BasketTradeMaps);
            ctx.SubmitChanges();
        }

        [Fact]
        public void BasketIsSavedFoundUpdatedAndDeleted()
        {
            ClearBaskets();
            Guid id = NewBasket("Alpha", "CL,CO", "Energy");

            Assert.Equal(id, new Baskets("Alpha").Basket.basket_id);
            Assert.Equal("Alpha", new Baskets(id).Basket.name);
            Assert.True(Baskets.CheckNameExists("Alpha"));
            Assert.False(Baskets.CheckNameExists("Beta"));
            // An unknown name gives a Basket whose name is null rather than an exception.
            Assert.Null(new Baskets("Beta").Basket.name);

            // A new Baskets object saved under an existing name updates that basket's color. The
            // list still holds one name.
            var same = new Baskets();
            same.Basket.name = "Alpha";
            same.Basket.color = "blue";
            same.Save();
            Assert.Equal("blue", new Baskets(id).Basket.color);
            Assert.Equal(new[] { "Alpha" }, Baskets.GetBasketList());

            // Saving a basket loaded by ID with a new name renames it in place.
            var renamed = new Baskets(id);
            renamed.Basket.name = "Omega";
            renamed.Save();
            Assert.Equal(new[] { "Omega" }, Baskets.GetBasketList());

            new Baskets(id).Delete();
            Assert.Empty(Baskets.GetBasketList());
        }

        [Fact]
        public void BasketIsEnabledDisabledTickedAndLogged()
        {
            ClearBaskets();
            Guid id = NewBasket("Gamma", "", "");
            var basket = new Baskets(id);
            // Heartbeats are cleared so that GetTickSeconds returns -1, meaning the basket has
            // never ticked.
            Db.Exec("trading", "UPDATE tblBasketConfig SET heartbeat = NULL");
            Assert.Equal(-1, basket.GetTickSeconds());

            basket.Enable("machine-1");
            Assert.True(new Baskets(id).Basket.enabled);
            Assert.Equal("machine-1", new Baskets(id).Basket.machine_name);
            // Disable sets enabled to false and stores an empty machine name, not null.
            basket.Disable();
            Assert.False(new Baskets(id).Basket.enabled);
            Assert.Equal("", new Baskets(id).Basket.machine_name);

            basket.Tick();
            // Right after Tick, the reported seconds since the heartbeat must lie between -1 and
            // 30.
            Assert.InRange(basket.GetTickSeconds(), -1, 30);
            Assert.Equal(-1, new Baskets("Nobody").GetTickSeconds());

            basket.Log();
            BasketSyncLog log = new TradingDataClassesDataContext().BasketSyncLogs.Where(l => l.basket_name == "Gamma").Single();
            // The log's tdate must equal the date part of its sync_time.
            Assert.Equal(log.sync_time.Date, log.tdate);
        }

        [Fact]
        public void BasketListsWithOrdersAndConstraints()
        {
            ClearBaskets();
            Guid energy = NewBasket("Energy", "CL,CO", "Energy");
            NewBasket("Metals", "LA", "Metals");
            // This basket is saved with only a name, so it has no constraints.
            var blank = new Baskets();
            blank.Basket.name = "Blank";
            blank.Save();
            new BasketTradeMap(energy, Guid.NewGuid());
            // Energy gets one map with the default date and one dated three days back. Energy's
            // count of 1 shows that the older map is not counted.
            new BasketTradeMap(energy, Guid.NewGuid(), DateTime.Today.AddDays(-3));

            Assert.Equal(1, Baskets.GetBasketListWithOrders()["Energy"]);
            Assert.Equal(0, Baskets.GetBasketListWithOrders()["Metals"]);
            Assert.Equal(1, Baskets.GetBasketListComplete().Single(b => b.Key.name == "Energy").Value);
            // "CLZ4" matches Energy, whose constraints are "CL,CO" and "Energy". "NGZ4" matches no
            // basket in either list.
            Assert.Equal(new[] { "Energy" }, Baskets.GetCommodityConstraintList("CLZ4"));
            Assert.Equal(new[] { "Energy" }, Baskets.GetAccountConstraintList("CLZ4"));
            Assert.Empty(Baskets.GetCommodityConstraintList("NGZ4"));
            Assert.Empty(Baskets.GetAccountConstraintList("NGZ4"));
        }

        [Fact]
        public void TradesMoveBetweenBasketsAndTakeTheirValidity()
        {
            ClearBaskets();
            Guid first = Guid.NewGuid(), second = Guid.NewGuid(), trade = Guid.NewGuid(), other = Guid.NewGuid();
            var ctx = new TradingDataClassesDataContext();
            foreach (Guid id in new[] { trade, other })
                ctx.DBTrades.InsertOnSubmit(new DBTrade { tradeID = id, cdate = DateTime.Now, qty = 1, contract = "CLZ4", price = 70m, account = "ACC1", source = "tests" });
            ctx.SubmitChanges();

            // Mapping the same trade to a second basket moves it. Afterwards the first basket
            // counts only the other trade, and the second counts one.
            new BasketTradeMap(first, trade);
            new BasketTradeMap(second, trade);
            new BasketTradeMap(first, other);
            Assert.Equal(1, BasketTradeMap.GetNumOrdersInBasket(second));
            Assert.Equal(1, BasketTradeMap.GetNumOrdersInBasket(first));

            // Validity is set only on trades mapped to the second basket, so the other trade keeps
            // a null validity.
            BasketTradeMap.UpdateValidityForAllBasketTrades(second, "GTC");
            // The trades are read back through a different data context,
            // TradingReference.DAL.TradingDBDataContext.
            var trades = new TradingReference.DAL.TradingDBDataContext().DBTrades;
            Assert.Equal("GTC", trades.Single(t => t.tradeID == trade).validity);
            Assert.Null(trades.Single(t => t.tradeID == other).validity);

            // Removing the trade's map leaves the second basket with no orders.
            Assert.True(BasketTradeMap.DeleteTradeFromBasket(trade));
            Assert.Equal(0, BasketTradeMap.GetNumOrdersInBasket(second));
        }

        [Fact]
        public void BasketPrioritiesAreInsertedAndUpdated()
        {
            var ctx = new TradingDataClassesDataContext();
            ctx.tblBasketPriorities.DeleteAllOnSubmit(ctx.tblBasketPriorities);
            ctx.SubmitChanges();
            var priority = new BasketPriority();

            // The second save overwrites Alpha with 5 and adds Gamma while leaving Beta at 2, so
            // saving works as an upsert by name.
            priority.SaveBasketPriority(new Dictionary<string, int> { { "Alpha", 1 }, { "Beta", 2 } });
            priority.SaveBasketPriority(new Dictionary<string, int> { { "Alpha", 5 }, { "Gamma", 3 } });

            Assert.Equal(new Dictionary<string, int> { { "Alpha", 5 }, { "Beta", 2 }, { "Gamma", 3 } }, priority.GetBasketPriority());
        }

        [Fact]
        public void AutoAssignCodeRevisions()
        {
            Utils.BasketAutoAssign.SaveCode("assign v1");
            // The pause keeps the two revisions' timestamps apart. The ordering check below
            // depends on that.
            Thread.Sleep(50);
            Utils.BasketAutoAssign.SaveCode("assign v2");

            KeyValuePair<DateTime, string> last = Utils.BasketAutoAssign.GetLastCode();
            Assert.Equal("assign v2", last.Value);
            // Revisions come back newest first, and the first one equals the key returned by
            // GetLastCode.
            List<DateTime> revisions = Utils.BasketAutoAssign.GetRevisions();
            Assert.Equal(last.Key, revisions[0]);
            Assert.True(revisions[0] > revisions[1]);
            Assert.Equal("assign v1", Utils.BasketAutoAssign.GetCode(revisions[1]).Value);
        }

        [Fact]
        public void TradeParametersAreSavedReplacedAndReloaded()
        {
            Guid trade = Guid.NewGuid();
            var parameters = new TradeParameters(trade);
            Assert.Empty(parameters.ParametersList);

            // "side" is added without a type, and "stop" is added with the type "double".
            parameters.Add("stop", "70.5", "double");
            parameters.Add("side", "buy");
            parameters.SaveAllToDB();
            // The string form of the ID reloads the same parameters that were saved under the
            // Guid.
            var loaded = new TradeParameters(trade.ToString());
            Assert.Equal(new[] { "side", "stop" }, loaded.ParametersList.Select(p => p.Key).OrderBy(k => k));

            // After Update and Remove are saved, only "stop" remains, with the value "71", and its
            // Type reads back as "string" even though it was added as "double".
            loaded.Update("stop", "71");
            loaded.Remove("side", null);
            loaded.SaveAllToDB();
            Parameters stop = new TradeParameters(trade).ParametersList.Single();
            Assert.Equal("stop", stop.Key);
            Assert.Equal("71", stop.Value);
            Assert.Equal("string", stop.Type);
        }
    }
}
