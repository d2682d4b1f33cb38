/*
 * Declares the operations a MySQL commodity table handler must offer. These are inserting
 * commodity rows under a date mode, reading them by contract over a date span or a row count,
 * reading one last value, listing contracts and deleting by timestamp. DBModes and DateModes are
 * the option sets that go with it.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using DataAccessLayer.Config;

namespace DataAccessLayer.MySql
{
    public enum DBModes
    {
        FLAT,
        FLEXIBLE,
        OPTIMIZED
    }
    public enum DateModes
    {
        AUTO,
        MANUAL
    }

    /// <summary>
    /// The caller passes in the connection for every member, so the connection's lifetime is
    /// decided outside the handler.
    /// </summary>
    public interface ITableHandler
    {
        void Insert(MySqlConnection connection, List<CommodityData> comData, DateModes dateMode);
        void Insert(MySqlConnection connection, CommodityData cData, DateModes dateMode);
        List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, DateTime start, DateTime end);
        List<CommodityData> GetCommodityData(MySqlConnection connection, string oContract, int nbrRows);
        double GetLast(MySqlConnection connection, string commodity, string field);
        List<String> GetContracts(MySqlConnection connection);
        void DeleteCommodityData(MySqlConnection connection, string oContract, DateTime timeStamp);
    }
}
