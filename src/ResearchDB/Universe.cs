/*
 * Reads the CommodityMapping tables through ADO.NET to build lists of components, tickers and
 * commodity names filtered by a strategy tag. A row's strategy column holds comma-separated tags.
 * An empty filter keeps every row with a ticker, "any" and "none" pick rows with and without tags,
 * and other values need that exact tag. GetCommodityList builds on GetComponentsList and
 * GetPillarExtensionDict, and each query opens its own connection and loads the whole table before
 * filtering in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace DataAccessLayer.ResearchDB
{
    public class Universe
    {
        /// <summary>
        /// persistant switches the filter to the persistantStrategies column; includeExtensions
        /// appends a space and the looked-up sector to each commodity.
        /// </summary>
        public static List<string> GetCommodityList(string strategy, bool persistant=false, bool includeExtensions=false)
        {
            List<string> cList = new List<string>();
            string sField = "strategy";
            if (persistant) sField = "persistantStrategies";

            // "none" is a set difference: commodities from all rows minus those from tagged rows.
            // A commodity that appears in both an untagged and a tagged row is therefore left out.
            if (strategy == "none")
            {
                List<string> all = GetCommodityList("",persistant,includeExtensions);
                List<string> none = GetCommodityList("any", persistant, includeExtensions);
                all.RemoveAll(t => none.Contains(t));
                return all;
            }
            else
            {
                List<string> componentsList = GetComponentsList(strategy, sField);
                Dictionary<string,string> dictCom = GetPillarExtensionDict();
                foreach (string comp in componentsList)
                {
                    string temp = comp;
                    // Text after the first colon is dropped, keeping only the comma-separated
                    // futures before it.
                    if (comp.Contains(":"))
                    {
                        // complex parsing if there are futures chains with selected months
                        temp = comp.Split(':')[0];
                    }
                    List<string> components = temp.Split(',').Select(t => t.Trim()).ToList();

                    foreach (string f in components)
                    {
                        string commodity = "";
                        // The part before '(' is the pillar name used for the sector lookup. With
                        // an underscore, the commodity is the text before it, so "ABC_X(y)" gives
                        // "ABC". Otherwise the last two characters are cut, so "ABCZ4(y)" gives
                        // "ABC".
                        int openIndex = f.IndexOf('(');
                        string fu = f.Substring(0, openIndex);
                        string sector = "Comdty";
                        // A name missing from the dictionary keeps the default sector "Comdty"
                        // because the lookup exception is swallowed.
                        try{
                            sector = dictCom[fu];
                        }
                        catch{ //do nothing
                        }
                        // Extract commodity out
                        if( fu.Contains('_') ){
                            commodity = fu.Substring(0,fu.IndexOf('_'));
                        }else{
                            commodity = fu.Remove(fu.Length-2);
                        }

                        if( includeExtensions )
                            cList.Add(commodity+" "+sector);
                        else
                            cList.Add(commodity);
                    }
                }

                // Now get distinct values...
                return cList.Distinct().ToList();
            }
        }

        /// <summary>
        /// Brackets the caller-supplied column name and doubles any ']' so it is read as one
        /// identifier; for example, a]b becomes [a]]b], and null gives [].
        /// </summary>
        private static string QuoteColumn(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the components text of matching rows in position order, always skipping rows
        /// with an empty ticker. Under "none" and "any", a row in the right tag state is added at
        /// once. Other rows fall through to the exact tag check, so under "none" a tagged row
        /// listing "none" is still added. Duplicates and empty strings are removed at the end.
        /// </summary>
        public static List<string> GetComponentsList(string strategy, string strategyField = "strategy")
        {
            List<string> cList = new List<string>();

            using SqlConnection myConnection = new SqlConnection(Properties.Settings.Default.tradingRefConnectionString);
            myConnection.Open();
            string rawSql = "SELECT researchTicker as ticker," + QuoteColumn(strategyField) + " as strategy,components FROM CommodityMapping order by position";
            SqlDataAdapter myAdapter = new SqlDataAdapter(rawSql, myConnection);
            DataTable table = new DataTable();
            myAdapter.Fill(table);
            myConnection.Close();
            foreach (DataRow row in table.Rows)
            {
                string[] reportTypes;

                if (row["ticker"].ToString() == "")
                {
                    //do nothing
                }
                else if (strategy != "")
                {
                    if (strategy == "none")
                    {
                        if (row["strategy"].ToString() == "")
                        {
                            cList.Add(row["components"].ToString());
                            continue;
                        }
                    }
                    else if (strategy == "any")
                    {
                        if (row["strategy"].ToString() != "")
                        {
                            cList.Add(row["components"].ToString());
                            continue;
                        }
                    }

                    // Tags are split on commas without trimming, so "A, B" yields " B" and a
                    // filter of "B" does not match it.
                    reportTypes = row["strategy"].ToString().Split(',');
                    if (reportTypes.Contains(strategy))
                        cList.Add(row["components"].ToString());
                }
                else
                {
                    cList.Add(row["components"].ToString());
                }
            }
            return cList.Distinct().Where(t=>t!="").ToList();
        }
        /// <summary>
        /// Filters like GetComponentsList but returns tickers. Here "none" and "any" are exclusive:
        /// rows in the wrong tag state are skipped rather than checked against the tag list.
        /// </summary>
        public static List<string> GetBBList(string strategy, string strategyField = "strategy")
        {
            List<string> cList = new List<string>();

            using SqlConnection myConnection = new SqlConnection(Properties.Settings.Default.tradingRefConnectionString);
            myConnection.Open();
            string rawSql = "SELECT researchTicker as ticker," + QuoteColumn(strategyField) + " as strategy,extension FROM CommodityMapping order by position";
            SqlDataAdapter myAdapter = new SqlDataAdapter(rawSql, myConnection);
            DataTable table = new DataTable();
            myAdapter.Fill(table);
            myConnection.Close();
            foreach (DataRow row in table.Rows)
            {
                string[] reportTypes;

                if (row["ticker"].ToString() == "")
                {
                    //do nothing
                }
                else if (strategy != "")
                {
                    if (strategy == "none")
                    {
                        if (row["strategy"].ToString() == "")
                        {
                            cList.Add(row["ticker"].ToString());
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (strategy == "any")
                    {
                        if (row["strategy"].ToString() != "")
                        {
                            cList.Add(row["ticker"].ToString());
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        reportTypes = row["strategy"].ToString().Split(',');
                        if (reportTypes.Contains(strategy))
                            cList.Add(row["ticker"].ToString());
                    }
                }
                else
                {
                    cList.Add(row["ticker"].ToString());
                }
            }
            return cList.Distinct().ToList();
        }

        /// <summary>
        /// Maps each pillarName to its extension; Dictionary.Add throws ArgumentException if two
        /// rows share a pillar name.
        /// </summary>
        public static Dictionary<string,string> GetPillarExtensionDict()
        {
            using SqlConnection myConnection = new SqlConnection(Properties.Settings.Default.tradingRefConnectionString);
            myConnection.Open();
            string rawSql = "SELECT pillarName,extension FROM CommodityMappingCommodities ";
            SqlDataAdapter myAdapter = new SqlDataAdapter(rawSql, myConnection);
            DataTable table = new DataTable();
            myAdapter.Fill(table);
            myConnection.Close();

            Dictionary<string,string> d = new Dictionary<string,string>();
            foreach (DataRow row in table.Rows)
            {
                d.Add(row[0].ToString(),row[1].ToString());

            }

            return d;
        }
    }
}
