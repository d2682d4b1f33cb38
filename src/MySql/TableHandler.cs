/*
 * Static helpers that write a DateTime as year-month-day hour:minute:second, each part an unpadded
 * integer, and turn spaces in a name into underscores.
 */
using System;

namespace DataAccessLayer.MySql
{
    abstract class TableHandler
    {
        public static string GetMySqlDate(DateTime date)
        {
            return date.Year.ToString() + "-" + date.Month.ToString() + "-" + date.Day.ToString() + " " + date.Hour.ToString() + ":" + date.Minute.ToString() + ":" + date.Second.ToString();
        }

        public static string CleanName(string name)
        {
            return name.Replace(' ', '_');
        }
    }
}
