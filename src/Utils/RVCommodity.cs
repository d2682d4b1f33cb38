/*
 * Builds a spread record from a commodity pair code, a date, a position and an indicator value.
 * The position selects a row from RVSpreads ordered by orderNumber. That row's hyphenated spread
 * text is split into a buy and a sell contract. A side is kept as written or, when it carries an
 * 'S' marker, resolved through ContractPillar for the date. GetRVList returns all stored spreads
 * in the same order, without hyphens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using DataAccessLayer.TradingDB;

namespace DataAccessLayer.Utils
{
    public class RVCommodity
    {
        public string CommodityBUY { get; set; }
        public string CommoditySELL { get; set; }
        public string Spread { get; set; }
        public decimal RVIndicator { get; set; }
        public string ConfigSpread { get; set; }

        public Contract BuyContract { get; set; }
        public Contract SellContract { get; set; }
        
        public DateTime Date { get; set; }

        public struct Contract
        {
            public string ticker { get; set; }
            public decimal alloc { get; set; }
        }

        enum ContractType
        {
            BUY, SELL
        }


        /// <summary>
        /// commo needs at least four characters: "ABCD" gives buy "AB" and sell "CD". index is
        /// zero-based into the ordered spread rows.
        /// </summary>
        public RVCommodity(string commo, DateTime date, int index, decimal indicator)
        {
            this.CommodityBUY = commo.Substring(0, 2);
            this.CommoditySELL = commo.Substring(2, 2);
            this.Spread = commo;
            this.ConfigSpread = GetConfigSpread(commo, index);
            this.RVIndicator = indicator;
            this.Date = date;

            // An empty table yields an empty config spread, leaving both contracts at their
            // defaults: null ticker and zero alloc.
            if (!string.IsNullOrEmpty(this.ConfigSpread))
            {
                this.BuyContract = ParseContract(this.ConfigSpread, ContractType.BUY, date);
                this.SellContract = ParseContract(this.ConfigSpread, ContractType.SELL, date);
            }
        }

        private Contract ParseContract(string configSpread, ContractType contractType, DateTime date)
        {
            // Text without a hyphen has no items[1], so the sell side throws.
            string[] items = configSpread.Split('-');
            if (contractType == ContractType.BUY)
            {
                return ParseStrategyContract(items[0], date);
            }
            else if (contractType == ContractType.SELL)
            {
                return ParseStrategyContract(items[1], date);
            }
            else
                return new Contract() { ticker = "NA.", alloc = 0m };
        }

        private Contract ParseStrategyContract(string strategyContract, DateTime date)
        {
            int index = 0; // default to the first contract
            // Position 3 is the marker and position 2 a single digit: "XY2S" becomes
            // ContractPillar("XY", 2, date, "BBTraded"). Other text, still at least four
            // characters, is the ticker unchanged.
            if(strategyContract[3] == 'S')
                index = int.Parse(strategyContract.Substring(2,1));
            else
                return new Contract() { ticker = strategyContract, alloc = 0m };

            return new Contract()
            {
                ticker = new ContractPillar(strategyContract.Substring(0, 2), index, date, "BBTraded").TradingContract,
                alloc = 0m
            };

        }

        public string ToString()
        {
            // Without a config spread both tickers are null, so this returns "-".
            return this.BuyContract.ticker + "-" + this.SellContract.ticker;
        }

        private string GetConfigSpread(string commo, int index)
        {
            return readRVSpread(commo, index);
        }

        public string readRVSpread(string commo, int index)
        {
            // Turns the zero-based index into a count: index 0 takes one row and returns its
            // element 0. An index at or past the row count makes ElementAt throw.
            index++;
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            IQueryable<RVSpread> RVSpreads = from p in db.RVSpreads orderby p.orderNumber select p;

            if (RVSpreads.Count() > 0)
            {
                RVSpread RVSpreadData = RVSpreads.Take(index).ToList().ElementAt(index - 1);
                return RVSpreadData.spread;
            }

            else
                return "";

        }

        public static List<string> GetRVList()
        {
            TradingDataClassesDataContext db = new TradingDataClassesDataContext();
            List<string> RVList = new List<string>();

            var RVSpreadDatas = from p in db.RVSpreads orderby p.orderNumber select p;
            foreach(RVSpread RVSpreadData in RVSpreadDatas)
            {
                // "AB-CD" becomes "ABCD", the layout the constructor splits into buy and sell
                // codes.
                RVList.Add(RVSpreadData.spread.Replace("-", ""));
            }

            return RVList;
        }
    }

    public abstract class Ticker
    {
    }
}
