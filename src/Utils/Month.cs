/*
 * Wraps a calendar month and converts it to and from a letter code or a label. Both conversion
 * tables are loaded once from the MonthsLetters table when the class is first used, so building
 * any Month needs the database. MonthMapping is a separate fixed table from letter to two-digit
 * month that does not touch the database.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DataAccessLayer.ReferenceDB;

namespace DataAccessLayer.Utils
{
    public class Month
    {
        public enum Months
        {
            JAN=1,
            FEB=2,
            MAR=3,
            APR=4,
            MAY=5,
            JUN=6,
            JUL=7,
            AUG=8,
            SEP=9,
            OCT=10,
            NOV=11,
            DEC=12
        }

        public class InvalidMonthExcpetion : Exception { public InvalidMonthExcpetion() : base()  {  } }
        public class InvalidMonthMappingExcpetion : Exception { public InvalidMonthMappingExcpetion() : base() { } }

        public enum MappingTypes
        {
            LETTER,
            LABEL
        }

        private Months _CurMonth;
        public Months CurMonth
        {
            get { return _CurMonth; }
            private set { _CurMonth = value; }
        }

        /// <summary>
        /// Both tables are keyed by the month number Nbr; LETTER holds each row's Letter as a
        /// string and LABEL holds its Label.
        /// </summary>
        private static Dictionary<int, string> _LettersMapping = CreateMapping(MappingTypes.LETTER);
        private static Dictionary<int, string> _LabelsMapping = CreateMapping(MappingTypes.LABEL);


        public Month(Months m)
        {
            this.CurMonth = m;
        }

        public Month(int m)
        {
            // Values outside 1 to 12, such as 0 or 13, raise InvalidMonthExcpetion.
            if (m < 1 || m > 12)
                throw new InvalidMonthExcpetion();

            this.CurMonth = (Months)m;
        }

        /// <summary>
        /// A single string is looked up in the letter mapping.
        /// </summary>
        public Month(string m) 
        {
            this.CurMonth = (Months)FindMonthNum(m, MappingTypes.LETTER);
        }
        public Month(string m, MappingTypes type) 
        {
            this.CurMonth = (Months)FindMonthNum(m, type);
        }



        /// <summary>
        /// Linear search over the mapping's values. The match is exact and case-sensitive, and
        /// among duplicate values the first pair enumerated wins. No match raises
        /// InvalidMonthExcpetion.
        /// </summary>
        private int FindMonthNum(string s, MappingTypes type)
        {
            Dictionary<int, string> mapping = GetMapping(type);
            foreach (KeyValuePair<int, string> pair in mapping)
                if (pair.Value == s)
                    return pair.Key;

            throw new InvalidMonthExcpetion();
        }

        public override string ToString()
        {
            return this.ToString(MappingTypes.LETTER);
        }
        public string ToString(MappingTypes type)
        {
            Dictionary<int, string> mapping = GetMapping(type);
            // The indexer throws KeyNotFoundException if the table has no row for this month
            // number.
            return mapping[(int)this.CurMonth];
        }

        Dictionary<int,string> GetMapping( MappingTypes type )
        {

            switch (type)
            {
                case MappingTypes.LETTER:
                    return _LettersMapping;
                case MappingTypes.LABEL:
                    return _LabelsMapping;
                default:
                    throw new InvalidMonthMappingExcpetion();
            }
        }

        /// <summary>
        /// Each call creates a new data context and reads every MonthsLetters row. A repeated Nbr
        /// makes Dictionary.Add throw during static initialization.
        /// </summary>
        static Dictionary<int,string> CreateMapping(MappingTypes type)
        {
            DataAccessLayer.ReferenceDB.ReferenceDataClassesDataContext rdc = new ReferenceDataClassesDataContext();
            Dictionary<int, string> Mapping = new Dictionary<int,string>();
            foreach (MonthsLetter month in rdc.MonthsLetters)
            {
                switch (type)
                {
                    case (MappingTypes.LETTER):
                        Mapping.Add(month.Nbr, month.Letter.ToString());
                        break;
                    case (MappingTypes.LABEL):
                        Mapping.Add(month.Nbr, month.Label);
                        break;
                }
            }
            return Mapping;
        }

        /// <summary>
        /// A new table is built on every call, with string keys and values; for example, "H" maps
        /// to "03" and "Z" to "12".
        /// </summary>
        public static Hashtable MonthMapping()
        {
            return new Hashtable() { {"F", "01"},
                {"G", "02"},
                {"H", "03"},
                {"J", "04"},
                {"K", "05"},
                {"M", "06"},
                {"N", "07"},
                {"Q", "08"},
                {"U", "09"},
                {"V", "10"},
                {"X", "11"},
                {"Z", "12"}};
        }

    }
}
