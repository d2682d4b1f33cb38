/*
 * Fills the reference database once for the whole test assembly as an assembly fixture. It writes
 * twelve month rows, five exchange rows, six commodities each with a reference, exchange and GL
 * mapping row, one irregular ticker, one extension, and a price-factor table. The two local
 * helpers queue rows on the same context, so a single SubmitChanges writes them together before
 * the raw SQL insert runs.
 */
using System.Linq;
using DataAccessLayer.ReferenceDB;
using Xunit;

[assembly: AssemblyFixture(typeof(DataAccessLayer.Tests.ReferenceRows))]

namespace DataAccessLayer.Tests
{
    // The reference rows that the tests read, written once before any test runs (Month reads its letters once).
    public class ReferenceRows
    {
        static readonly string[] Labels = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

        public ReferenceRows()
        {
            var ctx = new ReferenceDataClassesDataContext();
            // Any existing month row is taken to mean the rest is present too. The whole seeding
            // is then skipped, including the raw price-factor insert.
            if (ctx.MonthsLetters.Any())
                return;
            // Index i pairs the i-th letter with Labels[i] and the number i + 1. For example, i =
            // 2 gives 3, "H", March, which is what Month(3) is expected to return.
            for (int i = 0; i < 12; i++)
                ctx.MonthsLetters.InsertOnSubmit(new MonthsLetter { Nbr = i + 1, Letter = "FGHJKMNQUVXZ"[i], Label = Labels[i] });

            Exchange("CME", "C", "America/Chicago");
            Exchange("ICE", "I", "Europe/London");
            Exchange("LME", "L", "Europe/London");
            Exchange("SHFE", "S", "Asia/Shanghai");
            Exchange("SGX", "G", "Asia/Singapore");
            Commodity("CL", "Crude Oil", "NYMEX", "CME", "NYM", "CL", "CL", gl: 1m, irregular: false, inverted: false);
            Commodity("HO", "Heating Oil", "NYMEX", "CME", "NYM", "HO", "HO", gl: 1m, irregular: true, inverted: false);
            Commodity("CO", "Brent", "ICE", "ICE", "IP", "LCO", "B", gl: 1m, irregular: false, inverted: true);
            Commodity("LA", "Aluminium", "LME", "LME", "LX", "MAL", "AL", gl: 1m, irregular: false, inverted: false);
            Commodity("AA", "Shanghai Aluminium", "SHFE", "SHFE", "SHFE", "SAF", "AA", gl: 1m, irregular: false, inverted: false);
            Commodity("IO", "Iron Ore", "SGX", "SGX", "TCE", "SZZF", "FE", gl: 0.5m, irregular: false, inverted: false);
            ctx.IrregularTickers.InsertOnSubmit(new IrregularTicker { Commodity = "HO", Maturity = "Z4", GLTicker = "HOZ4X" });
            ctx.CommodityExtensions.InsertOnSubmit(new CommodityExtension { commodity = "CL", Extension = "Comdty" });
            ctx.SubmitChanges();
            // This insert bypasses the context and runs after SubmitChanges. It gives CL a factor
            // of 0.01 and every other commodity a factor of 1.
            Db.Exec("reference", "INSERT INTO FidessaMapping (commodity, fim, price_factor) VALUES ('CL', 'CL', 0.01), ('HO', 'HO', 1), ('CO', 'LCO', 1), ('LA', 'MAL', 1), ('AA', 'SAF', 1), ('IO', 'SZZF', 1)");

            void Exchange(string code, string prefix, string timeZone) =>
                ctx.Exchanges.InsertOnSubmit(new Exchange { Code = code, Name = code, Prefix = prefix, TimeZone = timeZone });

            void Commodity(string commodity, string name, string exchange, string exchangeCode, string ricExchange, string fim, string glTicker, decimal gl, bool irregular, bool inverted)
            {
                // Every commodity gets the same sector, order number, newedge factor of 100 and
                // session times. Only the gl factor differs, 0.5 for IO and 1 elsewhere.
                ctx.CommodityRefs.InsertOnSubmit(new CommodityRef { commodity = commodity, name = name, sector = "Energy", exchange = exchange, orderNo = 1, gl_factor = gl, newedge_factor = 100f, regular_local_close_time = "14:30", regular_electronic_open_time = "18:00", regular_electronic_close_time = "17:15" });
                ctx.ExchangeOfCommodities.InsertOnSubmit(new ExchangeOfCommodity { Commodity = commodity, Code = exchangeCode, RICExchange = ricExchange });
                // Irregular sends a ticker lookup to IrregularTickers, which only HO uses.
                // Inverted is set only for CO.
                ctx.GLMappings.InsertOnSubmit(new GLMapping { Commodity = commodity, GLTicker = glTicker, Irregular = irregular, Inverted = inverted });
            }
        }
    }
}
