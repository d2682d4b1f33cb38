/*
 * Base for converters that turn a contract string into another form, each carrying a Name.
 * Subclasses supply both Convert overloads, and a BloombergTicker is converted through its
 * ToString text using the one-argument overload.
 */
using System;

namespace DataAccessLayer.Utils.Converters
{
    public abstract class GLConverter
    {
        private string _name;

        public abstract string Convert(string contract);
        public abstract string Convert(string contract, bool addPrefix);

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        protected GLConverter(string n)
        {
            Name = n;
        }

        public string Convert(BloombergTicker ticker)
        {
            return Convert(ticker.ToString());
        }
    }
}
