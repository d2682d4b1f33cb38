/*
 * Loads a named building block from the bbsync flexi tables by joining its stored values to their
 * field labels. It takes the highest N among labels containing Pillar. It then builds one Pillar
 * for each pair of PillarN and YearN values. The pillars sit in a twelve-slot array addressed from
 * 1, and the two-index indexer reads a month entry through a pillar.
 */
using System;
using System.Linq;
using DataAccessLayer.ReferenceDB;

namespace DataAccessLayer.Utils
{
    public class BuildingBlock
    {
        /// <summary>
        /// The slots are fixed at twelve, so a block with more than twelve pillars throws
        /// IndexOutOfRangeException in Create.
        /// </summary>
        Pillar[] _Pillars = new Pillar[12];

        public string Name { get; private set; }

        private BuildingBlock(string n) { Name = n; }

        /// <summary>
        /// Pillar numbers start at 1: pillar 1 is slot 0 and pillar 12 is slot 11.
        /// </summary>
        private Pillar this[int pillarNbr]
        {
            get { return _Pillars[pillarNbr - 1]; }
            set { _Pillars[pillarNbr - 1] = value; }
        }

        public string this[int pillarNbr, int monthNbr] { get { return this[pillarNbr][monthNbr]; } }

        public static BuildingBlock Create(string bbName)
        {
            var ctx = new ReferenceDB.NewReferenceDataClassesDataContext();
            var qry = from bbd in ctx.StrategyFlexiDatas.Where(sfd => sfd.BBlockName == bbName)
                      join ff in ctx.FlexiFields on bbd.flexi_field_id equals ff.id
                      select new { BBlockName = bbd.BBlockName, FieldName = ff.fieldlabel, Value = bbd.val };

            BuildingBlock bbRetrieved = new BuildingBlock(bbName);

            // Substring(6) drops the six letters of Pillar, so Pillar12 gives 12. Max throws
            // InvalidOperationException when the block has no Pillar labels.
            int numPillars = qry.Where(bbd => bbd.FieldName.Contains("Pillar")).Select(bbd => Convert.ToInt32(bbd.FieldName.Substring(6, bbd.FieldName.Length - 6))).Max();

            for (int iPillar = 1; iPillar <= numPillars; iPillar++)
            {
                // Single throws when a PillarN or YearN label is missing or repeated. TrimEnd
                // removes trailing spaces from the stored text.
                bbRetrieved[iPillar] = new Pillar(
                    qry.Single(bbd => bbd.FieldName == "Pillar" + iPillar).Value.TrimEnd(),
                    qry.Single(bbd => bbd.FieldName == "Year" + iPillar).Value.TrimEnd());
            }

            return bbRetrieved;
        }

        /// <summary>
        /// Keeps the first letter upper-case and the next two lower-case, so JANUARY becomes Jan.
        /// It needs at least three characters.
        /// </summary>
        private static string CleanMonthName(string monthName) { return monthName.Substring(0, 1).ToUpper() + monthName.Substring(1, 2).ToLower(); }
    }
}
