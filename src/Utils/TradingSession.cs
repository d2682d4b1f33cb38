using System;

namespace DataAccessLayer.Utils
{
    public class TradingSession
    {
        // The trading date: a session starts at 7:00 and runs until 7:00 the next day.
        public DateTime Current()
        {
            return DateTime.Now.AddHours(-7).Date;
        }
    }
}
