/*
 * Keeps the links between baskets and trades in the BasketTradeMaps table. Each constructor moves
 * a trade into a basket: it deletes the trade's existing link, commits, then inserts and commits
 * the new link with a trade date. The static helpers count a basket's links for the current
 * session date and remove a trade's links. They also copy a validity string onto each linked
 * trade, which lives in a separate reference-database context.
 */
using System;
using System.Linq;
using DataAccessLayer.TradingDB;

namespace DataAccessLayer.Utils
{
    public class BasketTradeMap
    {
        public BasketTradeMap(Guid basketID, Guid tradeID)
        {
            TradingDataClassesDataContext ctx = new TradingDataClassesDataContext();
            var result = ctx.BasketTradeMaps.Where(p => p.trade_id == tradeID);
            if (result.Count() != 0)
            {
                // Only the first matching link is removed. The delete is committed before the
                // insert so both links never exist after this point.
                ctx.BasketTradeMaps.DeleteOnSubmit(result.FirstOrDefault());
                ctx.SubmitChanges();
            }

            TradingDB.BasketTradeMap btm = new TradingDB.BasketTradeMap();
            btm.basket_id = basketID;
            btm.trade_id = tradeID;
            // The trade date is local time shifted back seven hours, then truncated. At 05:00
            // local it yields the previous day; from 07:00 it yields the same day.
            btm.trade_date = DateTime.Now.AddHours(-7).Date;

            ctx.BasketTradeMaps.InsertOnSubmit(btm);
            ctx.SubmitChanges();
        }

        public BasketTradeMap(Guid basketID, Guid tradeID, DateTime tradeDate)
        {
            TradingDataClassesDataContext ctx = new TradingDataClassesDataContext();
            var result = ctx.BasketTradeMaps.Where(p => p.trade_id == tradeID);
            if (result.Count() != 0)
            {
                ctx.BasketTradeMaps.DeleteOnSubmit(result.FirstOrDefault());
                ctx.SubmitChanges();
            }

            TradingDB.BasketTradeMap btm = new TradingDB.BasketTradeMap();
            btm.basket_id = basketID;
            btm.trade_id = tradeID;
            // The caller's date is stored unchanged, time part included, and GetNumOrdersInBasket
            // only counts links whose trade_date matches the session date.
            btm.trade_date = tradeDate;

            ctx.BasketTradeMaps.InsertOnSubmit(btm);
            ctx.SubmitChanges();
        }

        public static int GetNumOrdersInBasket(Guid basketID)
        {
            TradingDataClassesDataContext ctx = new TradingDataClassesDataContext();

            TradingSession ts = new TradingSession();

            var results = ctx.BasketTradeMaps.Where(p => p.basket_id == basketID && p.trade_date == ts.Current());
            return results.Count();
        }

        public static bool DeleteTradeFromBasket(Guid tradeID)
        {
            // Commands on this context time out after five seconds and throw instead of waiting.
            TradingDataClassesDataContext ctx = new TradingDataClassesDataContext() { CommandTimeout = 5 };
            var results = ctx.BasketTradeMaps.Where(p => p.trade_id == tradeID);

            // Returns true whether or not any link was found, so callers cannot tell from the
            // result whether anything was deleted.
            if (results.Count() > 0)
            {
                ctx.BasketTradeMaps.DeleteAllOnSubmit(results);
                ctx.SubmitChanges();
                return true;
            }
            else
                return true;
        }

        public static void UpdateValidityForAllBasketTrades(Guid basketID, string validity)
        {
            TradingDataClassesDataContext ctx = new TradingDataClassesDataContext();
            // Trades are updated through this second context, not ctx, which only supplies the
            // trade IDs.
            TradingReference.DAL.TradingDBDataContext refCtx = new TradingReference.DAL.TradingDBDataContext();

            var results = ctx.BasketTradeMaps.Where(p => p.basket_id == basketID);

            if (results.Count() > 0)
            {
                foreach (var item in results)
                {
                    // SingleOrDefault throws if two trades share the ID. Each trade is committed
                    // separately, so updates made before a failure stay saved.
                    TradingReference.DAL.DBTrade trd = refCtx.DBTrades.Where(p => p.tradeID == item.trade_id).SingleOrDefault();
                    if (trd != null)
                    {
                        trd.validity = validity;
                        refCtx.SubmitChanges();
                    }
                }
            }
        }
    }
}
