/*
 * Pairs twelve month codes with single-digit year offsets, parsed character by character from two
 * twelve-character masks, and returns each pair as a string through a one-based indexer.
 */
using System;

namespace DataAccessLayer.Utils
{
    class Pillar
    {
        #region Members

        private Month[] _StrategyMonths;

        private int[] _StrategyYearOffset;

        #endregion

       #region Indexer

        /// <summary>
        /// Valid i runs 1 to 12; i = 1 reads slot 0, appending its year offset to that Month's
        /// text.
        /// </summary>
        internal String this[int i]
        {
            get
            {
                return _StrategyMonths[i - 1].ToString() + _StrategyYearOffset[i - 1];
            }
        }
        #endregion


        #region Constructor

        public Pillar(String months, String years)
        {
            if (months.Length == years.Length && months.Length == 12)
            {

                _StrategyYearOffset = new int[12];
                _StrategyMonths = new Month[12];
                for (int i = 0; i < months.Length; i++)
                {
                    _StrategyMonths[i] = new Month(months[i].ToString());
                    _StrategyYearOffset[i] = Convert.ToInt32(years[i].ToString());
                }
            }
            else
                throw new Exception("Years and months masks do not correspond");
        }
        #endregion
    }
}
