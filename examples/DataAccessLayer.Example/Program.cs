/*
 * Opens a handler to the local tradingDB_flat database, saves two CLZ4 quotes with hand-set dates,
 * prints what GetCommodityData gives for CLZ4 and 2, then closes the handler; the saves and the
 * read need it open. Afterwards it parses a ticker and prints its parts, and saves a basket before
 * listing basket names, neither of which uses the handler.
 */
using System;
using DataAccessLayer.MySql;
using DataAccessLayer.Utils;

// Uses the library as a caller would: quotes in MySQL, a Bloomberg ticker's GL ticker and a basket in SQL Server.
class Program
{
    static void Main()
    {
        var handler = new ConnectionHandler("tradingDB_flat", "127.0.0.1");
        handler.Open();
        DateTime now = DateTime.Now;
        // Now without its fraction of a second, so the two quotes lie exactly one second apart.
        DateTime second = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        new CommodityData { BloomBerg = "CLZ4", Date = second.AddSeconds(-1), Bid = 70.10, Ask = 70.14, Last = 70.12, Volume = 12 }.Save(handler, DateModes.MANUAL);
        new CommodityData { BloomBerg = "CLZ4", Date = second, Bid = 70.16, Ask = 70.20, Last = 70.18, Volume = 7 }.Save(handler, DateModes.MANUAL);
        foreach (CommodityData quote in CommodityData.GetCommodityData(handler, "CLZ4", 2))
            Console.WriteLine("quote CLZ4 " + quote);
        handler.Close();

        var ticker = new BloombergTicker("CLZ4");
        Console.WriteLine("ticker " + ticker + " (" + ticker.Commodity + ", " + ticker.Month.ToString(Month.MappingTypes.LABEL) + ") has GL ticker " + ticker.GLTicker);

        var basket = new Baskets();
        basket.Basket.name = "Crude";
        basket.Basket.commo_constraint = "CL,CO";
        basket.Basket.account_constraint = "Energy";
        basket.Save();
        foreach (string name in Baskets.GetBasketList())
            Console.WriteLine("basket " + name);
    }
}
