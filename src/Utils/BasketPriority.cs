/*
 * Reads and writes named basket priorities in the trading database's tblBasketPriorities table.
 * Saving upserts each dictionary entry through one context and commits once. Reading returns every
 * row as a name-to-priority map.
 */
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer.TradingDB;

namespace DataAccessLayer.Utils
{
    public class BasketPriority
    {
        public BasketPriority()
        {

        }

        public void SaveBasketPriority(Dictionary<string, int> names)
        {
            // Persist priorities to database.
            TradingDataClassesDataContext dc = new TradingDataClassesDataContext();
            var baskets = dc.tblBasketPriorities.Select(p => p);
            foreach (var item in names)
            {
                // Each key runs its own query. A null result means no row has that name, so a new
                // row is queued; otherwise the tracked row's priority is overwritten.
                var existingBasket = baskets.Where(p => p.name == item.Key).FirstOrDefault();

                if (existingBasket == null)
                {
                    tblBasketPriority tbp = new tblBasketPriority()
                    {
                        name = item.Key,
                        priority = item.Value
                    };

                    dc.tblBasketPriorities.InsertOnSubmit(tbp);
                }
                else
                {
                    existingBasket.priority = item.Value;
                }
            }

            // Inserts and updates are sent together in this single commit; nothing is written
            // before it.
            dc.SubmitChanges();
        }

        public Dictionary<string, int> GetBasketPriority()
        {
            TradingDataClassesDataContext dc = new TradingDataClassesDataContext();
            var baskets = dc.tblBasketPriorities.Select(p => p);

            // ToDictionary throws ArgumentException if two rows share a name, and throws on a null
            // name.
            return baskets.ToDictionary(x => x.name, x => x.priority);
        }
    }
}
