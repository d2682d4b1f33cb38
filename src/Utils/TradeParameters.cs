/*
 * Loads, edits and rewrites the key/value/type parameters stored for one trade. The Guid and
 * string constructors read the trade's rows from tblTradingParameters into ParametersList. Add,
 * Update and Remove change only that in-memory list, and nothing reaches the database until
 * SaveAllToDB replaces the stored rows with the list. The parameterless constructor leaves
 * ParametersList null, so it must be assigned before any edit or save.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using DataAccessLayer.TradingDB;

namespace DataAccessLayer.Utils
{
    public class TradeParameters
    {
        public Guid TradeID { get; set; }
        public List<Parameters> ParametersList { get; set; }

        public TradeParameters()
        {
        }

        /// <summary>
        /// Guid.Parse throws FormatException when the text is not a GUID.
        /// </summary>
        public TradeParameters(string tradeID)
            : this(Guid.Parse(tradeID))
        {
        }
        public TradeParameters(Guid tradeID)
        {
            TradeID = tradeID;
            GetParametersList();
        }
        /// <summary>
        /// A trade with no rows gets an empty list rather than null, so later Add calls work.
        /// </summary>
        private void GetParametersList()
        {
            var ctx = new TradingDataClassesDataContext();
            var query = ctx.tblTradingParameters.Where(p => p.tradeID == TradeID);
            if (query.Count() == 0)
                ParametersList = new List<Parameters>();
            else
            {
                ParametersList = query
                    .Select(t => new Parameters(t.key, t.value, t.type))
                    .ToList();
            }
        }
        public void Add(string key, string value, string type = "string")
        {
            ParametersList.Add(new Parameters(key, value, type));
        }
        /// <summary>
        /// Changes only the first entry with the key; a missing key is ignored rather than added.
        /// </summary>
        public void Update(string key, string newvalue, string newtype = "string")
        {
            Parameters para = ParametersList.Where(p => p.Key == key).FirstOrDefault();
            if (para != null)
            {
                para.Type = newtype;
                para.Value = newvalue;
            }
        }
        public void Remove(string key, string newvalue, string newtype = "string")
        {
            Parameters para = ParametersList.Where(p => p.Key == key).FirstOrDefault();
            if (para != null)
            {
                ParametersList.Remove(para);
            }
        }
        /// <summary>
        /// Deletes every stored row for the trade and inserts the current list, both in one
        /// SubmitChanges call, so an empty list clears the trade's parameters. Values are stored as
        /// their ToString text.
        /// </summary>
        public void SaveAllToDB()
        {
            var ctx = new TradingDataClassesDataContext();
            var query = ctx.tblTradingParameters.Where(p => p.tradeID == TradeID);
            if (query.Count() > 0)
            {
                ctx.tblTradingParameters.DeleteAllOnSubmit(query);
            }
            List<tblTradingParameter> list = new List<tblTradingParameter>();
            foreach (var para in ParametersList)
            {
                list.Add(new tblTradingParameter() { tradeID = TradeID, key = para.Key, value = para.Value.ToString(), type = para.Type });
            }
            ctx.tblTradingParameters.InsertAllOnSubmit(list);
            ctx.SubmitChanges();
        }
    }

    public class Parameters
    {
        public string Key { get; set; }
        /// <summary>
        /// Typed object, though the constructor only ever sets a string; SaveAllToDB writes it back
        /// as text.
        /// </summary>
        public object Value { get; set; }
        public string Type { get; set; }
        public Parameters(string key, string value, string type = "string")
        {
            Key = key;
            Value = value;
            Type = type;
        }
    }

}
