/*
 * Loads, edits and persists one BasketConfig row and provides static helpers that list baskets or
 * filter them by constraint. Instance methods share only the Basket property. Delete, Enable,
 * Disable, Tick and GetTickSeconds each open a fresh TradingDataClassesDataContext, look the row
 * up again by Basket.basket_id, change it and submit. Save finds the row by id, then by name, and
 * inserts when neither matches. The static filters parse a contract with InstrumentParser and
 * match the commodity, or its sector, against comma-separated constraint columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer.TradingDB;
using MySql.Data.MySqlClient;
using System.Data;
using MySql.Data.Types;


namespace DataAccessLayer.Utils
{
    public class Baskets
    {
        /// <summary>
        /// Holds the in-memory copy, which is only read for its id, name and fields; the instance
        /// methods re-query the database instead of updating this object.
        /// </summary>
        BasketConfig _basket;
        public BasketConfig Basket
        {
            get { return _basket; }
            set { _basket = value; }
        }

        /// <summary>
        /// A name with no row yields a blank BasketConfig rather than null, so callers cannot
        /// detect a miss by a null check.
        /// </summary>
        public Baskets(string name)
        {
            Basket = getBasketByName(name);
        }

        public Baskets(Guid b_id)
        {
            Basket = getBasketByID(b_id);
        }

        /// <summary>
        /// Gives the new basket a fresh Guid, so Save's id lookup finds nothing and it is matched
        /// by name or inserted.
        /// </summary>
        public Baskets()
        {
            Basket = new BasketConfig();
            Basket.basket_id = Guid.NewGuid();
            Basket.enabled = false;
            Basket.heartbeat = DateTime.Now;
        }
        /// <summary>
        /// FirstOrDefault keeps only the first row when several share a name.
        /// </summary>
        private BasketConfig getBasketByName(string name)
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.name == name).FirstOrDefault();
            if (basket == null)
                return new BasketConfig();
            else
                return basket;
        }

        private BasketConfig getBasketByID(Guid bid)
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.basket_id == bid).FirstOrDefault();

            if (basket == null)
                return new BasketConfig();
            else
                return basket;
        }

        /// <summary>
        /// Does nothing if no row has this id; the in-memory Basket is left as it was.
        /// </summary>
        public void Delete()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.basket_id == Basket.basket_id).FirstOrDefault();

            if (basket != null)
            {
                db.BasketConfigs.DeleteOnSubmit(basket);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Marks the row enabled for the given machine and refreshes its heartbeat; the in-memory
        /// Basket keeps its old enabled and machine values.
        /// </summary>
        public void Enable(string machine = "")
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.basket_id == Basket.basket_id).FirstOrDefault();

            if (basket != null)
            {
                basket.enabled = true;
                basket.machine_name = machine;
                basket.heartbeat = DateTime.Now;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Any exception is caught and discarded, so a failed write leaves no log row and raises
        /// nothing to the caller.
        /// </summary>
        public void Log()
        {
            try
            {
                TradingDataClassesDataContext db = new TradingDataClassesDataContext();
                BasketSyncLog bsl = new BasketSyncLog();
                bsl.basket_name = Basket.name;
                bsl.sync_time = DateTime.Now;
                db.BasketSyncLogs.InsertOnSubmit(bsl);
                db.SubmitChanges();
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Clears the machine name but leaves the heartbeat untouched, so GetTickSeconds still
        /// reports time since the last tick.
        /// </summary>
        public void Disable()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.basket_id == Basket.basket_id).FirstOrDefault();

            if (basket != null)
            {
                basket.enabled = false;
                basket.machine_name = "";
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// True whenever any row carries Basket.name, including this basket's own row.
        /// </summary>
        public bool CheckName()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            if (db.BasketConfigs.Where(p => p.name == Basket.name).FirstOrDefault() != null)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Costs two queries: one in the constructor and one in CheckName.
        /// </summary>
        public static bool CheckNameExists(string name)
        {
            Baskets b = new Baskets(name);
            return b.CheckName();
        }

        public void Tick()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.basket_id == Basket.basket_id).FirstOrDefault();

            if (basket != null)
            {
                basket.heartbeat = DateTime.Now;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Gives the seconds since the stored heartbeat, for example 90.0 when the last Tick was 90
        /// seconds ago, or -1 when the row is missing or has no heartbeat.
        /// </summary>
        public double GetTickSeconds()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.basket_id == Basket.basket_id).FirstOrDefault();

            if (basket != null && basket.heartbeat.HasValue)
            {
                return (DateTime.Now - basket.heartbeat.Value).TotalSeconds;
            }
            else return -1;
        }

        /// <summary>
        /// A row matched by name keeps its stored basket_id because that field is never copied, so
        /// the in-memory id can differ from the saved one. Excluding Guid.Empty stops a blank
        /// Basket from matching by id.
        /// </summary>
        public void Save()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            BasketConfig basket = db.BasketConfigs.Where(p => p.basket_id == this.Basket.basket_id && p.basket_id != Guid.Empty).FirstOrDefault()
                ?? db.BasketConfigs.Where(p => p.name == this.Basket.name).FirstOrDefault();

            if (basket == null)
            {
                db.BasketConfigs.InsertOnSubmit(Basket);
            }
            else
            {
                basket.color = Basket.color;
                basket.commo_constraint = Basket.commo_constraint;
                basket.enabled = Basket.enabled;
                basket.exchange_constraint = Basket.exchange_constraint;
                basket.heartbeat = Basket.heartbeat;
                basket.machine_name = Basket.machine_name;
                basket.name = Basket.name;
                basket.account_constraint = Basket.account_constraint;
                basket.strategy_constraint = Basket.strategy_constraint;
            }

            db.SubmitChanges();
        }

        /// <summary>
        /// Names of every basket, in whatever order the database returns.
        /// </summary>
        public static List<string> GetBasketList()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            List<string> baskets = (from p in db.BasketConfigs
                                    select p.name).ToList();

            return baskets;
        }

        /// <summary>
        /// Keys are basket names, so two rows with the same name make Dictionary.Add throw. The
        /// order count is fetched with a separate call for each basket.
        /// </summary>
        public static Dictionary<string, int> GetBasketListWithOrders()
        {
            Dictionary<string, int> baskets = new Dictionary<string, int>();

            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            foreach (BasketConfig b in db.BasketConfigs.Select(p => p))
            {
                baskets.Add(b.name, BasketTradeMap.GetNumOrdersInBasket(b.basket_id));
            }

            return baskets;
        }


        public static Dictionary<BasketConfig, int> GetBasketListComplete()
        {
            Dictionary<BasketConfig, int> baskets = new Dictionary<BasketConfig, int>();

            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            foreach (BasketConfig b in db.BasketConfigs.Select(p => p))
            {
                baskets.Add(b, BasketTradeMap.GetNumOrdersInBasket(b.basket_id));
            }

            return baskets;
        }

        /// <summary>
        /// A missing commodity makes the sector null, which matches nothing. Entries are compared
        /// exactly without trimming, so "Energy, Metals" splits into "Energy" and " Metals", and a
        /// sector of "Metals" is not found. A null constraint splits to a single empty entry.
        /// </summary>
        public static List<String> GetAccountConstraintList(string contract)
        {
            ReferenceDB.ReferenceDataClassesDataContext refdb = new ReferenceDB.ReferenceDataClassesDataContext();
            List<string> baskets = new List<string>();
            InstrumentParser ic = new InstrumentParser(contract);
            string sector = (from p in refdb.CommodityRefs
                             where p.commodity == ic.Commodity
                             select p.sector).FirstOrDefault()?.ToString();
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            var bquery = from p in db.BasketConfigs
                         select p;

            foreach (var basket in bquery)
            {
                if ((basket.account_constraint ?? "").Split(',').ToList().Contains(sector))
                    baskets.Add(basket.name);
            }

            return baskets;
        }
        /// <summary>
        /// Matches the parsed commodity against each basket's commodity constraint list, using the
        /// same exact comma-split comparison as the account filter.
        /// </summary>
        public static List<string> GetCommodityConstraintList(string contract)
        {
            InstrumentParser ic = new InstrumentParser(contract);
            List<string> baskets = new List<string>();
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            var bquery = from p in db.BasketConfigs
                         select p;
            foreach (var basket in bquery)
            {
                if ((basket.commo_constraint ?? "").Split(',').ToList().Contains(ic.Commodity))
                    baskets.Add(basket.name);
            }
            return baskets;
        }

    }
}
