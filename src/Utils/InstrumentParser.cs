/*
 * Splits instrument strings into a commodity, a month character, a year and an optional extension.
 * A string containing a dash is treated as a spread of two contracts, anything else as one
 * contract, and InstrumentParser exposes whichever was built plus its commodity. Contract reads
 * the string from the right: a trailing word when a keyword matches, then one or two year digits,
 * then one month character, with the rest as the commodity. Parse failures inside Contract set
 * IsValid to false instead of throwing.
 */
using System;
using System.Linq;
using DataAccessLayer.ReferenceDB;

namespace DataAccessLayer.Utils
{
    public class InstrumentParser
    {
        public string Instrument { get; set; }
        public InstrumentType Type { get; set; }
        public Spread Spread { get; set; }
        public Contract Contract { get; set; }
        public Commodity Commodity { get; set; }

     

        public InstrumentParser(string ins)
        {
            Instrument = ins;
            // Any dash makes it a spread, so exactly one of Spread and Contract is set, and
            // Commodity comes from the spread's first leg.
            if (Instrument.Contains('-'))
            {
                Type = InstrumentType.SPREAD;
                this.Spread = new Spread(Instrument);
                this.Commodity = this.Spread.Commodity;
            }
            else
            {
                Type = InstrumentType.CONTRACT;
                this.Contract = new Contract(Instrument);
                this.Commodity = this.Contract.Commodity;
            }
        }
        
    }
    public class Commodity
    {
        public string CommodityString { get; set; }


        public Commodity(string commo)
        {
            CommodityString = commo;
        }

        /// <summary>
        /// A null Commodity converts to a null string instead of throwing.
        /// </summary>
        public static implicit operator string(Commodity commodity)
        {
            return commodity == null ? null : commodity.CommodityString;
        }
    }
    public class Spread
    {
        public string SpreadString { get; set; }
        public Contract Leg1 { get; set; }
        public Contract Leg2 { get; set; }
        public Commodity Commodity { get; set; }
        public bool IsValid { get; private set; }

        public Spread(string spread)
            : this(spread, '-')
        {
        }

        /// <summary>
        /// Only the first two parts are used, so "A-B-C" keeps A and B; with fewer than two parts,
        /// the legs and Commodity stay null and IsValid stays false.
        /// </summary>
        public Spread(string spread, char separator)
        {
            SpreadString = spread;
            string[] split = SpreadString.Split(separator);
            if (split.Length < 2)
                return;
            Leg1 = new Contract(split[0].Trim());
            Leg2 = new Contract(split[1].Trim());
            this.Commodity = Leg1.Commodity;
            IsValid = Leg1.IsValid && Leg2.IsValid;
        }
    }
    public class Contract
    {
        public string Month { get; set; }
        public Commodity Commodity { get; set; }
        public string Extension { get; set; }
        public int Year { get; set; }
        public string ContractString { get; set; }
        public bool IsValid { get; private set; }

        public Contract(string contract)
        {
            // A null argument throws here, outside the try, instead of yielding an invalid
            // contract.
            ContractString = contract.Trim();
            try
            {
            string[] keywords ={"comdty","curncy","index","equity"};
            string half = "";
            // The keyword test is a case-insensitive substring match anywhere in the string; with
            // no space, position is 0 and the Substring length of -1 throws, so the contract
            // becomes invalid.
            if (keywords.Where(p => ContractString.ToLower().Contains(p)).Count() > 0)
            {
                int position = ContractString.LastIndexOf(' ') + 1;
                Extension = ContractString.Substring(position).Trim();
                // Example: "CLZ5 Comdty" gives position 5, Extension "Comdty" and half "CLZ5".
                half = ContractString.Substring(0, position - 1).Trim();
            }
            else
            {
                half = ContractString.Trim();
            }
            string year = half.Substring(half.Length - 2);
            // Two trailing characters are tried first; "Z5" is not a number, so the fallback takes
            // "5" and Year is 5, while "CLZ15" gives Year 15.
            try
            {
                Year = Convert.ToInt32(year);
            }
            catch
            {
                year = half.Substring(half.Length - 1);
                Year = Convert.ToInt32(year);
            }
            half = half.Substring(0, half.Length - year.Length);
            // The character before the year is the month and the rest is the commodity, so "CLZ"
            // yields month "Z" and commodity "CL".
            string month = half.Substring(half.Length - 1);
            Month = month;
            Commodity = new Commodity(half.Substring(0,half.Length-1));
            IsValid = true;
            }
            catch
            {
                IsValid = false;
            }
        }
        /// <summary>
        /// Year 15 becomes 5, so "CLZ15 Comdty" turns into "CLZ5 Comdty"; an invalid contract has a
        /// null Commodity and throws here.
        /// </summary>
        public string ToSingleDigitContract()
        {
            string extension = "";
            if (!string.IsNullOrEmpty(Extension))
                extension = " " + Extension;
            if (Year < 10)
            {
                return Commodity.CommodityString + Month + ((Year % 200) % 10) + extension;
            }
            else
            {
                return Commodity.CommodityString + Month + (Year % 10) + extension;
            }

        }
            public string ToDoubleDigitContract()
        {
            string extension = "";
            if (!string.IsNullOrEmpty(Extension))
                extension = " " + Extension;
            if (Year < 10)
            {
                // Takes the latest year that ends in the stored digit and is at most seven years
                // after the current year; the modulo 200 then reduces a year from 2010 to 2099 to
                // its last two digits.
                return Commodity.CommodityString + Month + (Math.Floor(Convert.ToDouble((DateTime.Now.Year + 7 - Year) / 10)) * 10 + Year) % 200 + extension;
            }
            else
            {
                return Commodity.CommodityString + Month + Year.ToString() + extension;

            }



        }

        /// <summary>
        /// Returns the first extension found for the commodity in the reference data and does not
        /// store it in Extension; a commodity with no row throws.
        /// </summary>
        public string GetExtension(string commodity)
        {
            ReferenceDataClassesDataContext refCtxt = new ReferenceDataClassesDataContext();
            string extension = refCtxt.CommodityExtensions.Where(p=>p.commodity == commodity).Select(p=>p.Extension).FirstOrDefault();
            if (extension == null) throw new Exception("Commodity not found: " + commodity);
            return extension;
        }



    }
}
