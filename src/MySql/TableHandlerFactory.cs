/*
 * Returns the singleton ITableHandler for the given DBModes value through that handler class's
 * GetInstance; any mode without a matching case ends in NotImplementedException.
 */
namespace DataAccessLayer.MySql
{
    public static class TableHandlerFactory
    {
        public static ITableHandler GetHandler(DBModes mode)
        {
            switch (mode)
            {
                case DBModes.FLAT:
                    return TableHandlerFlat.GetInstance();
                case DBModes.FLEXIBLE:
                    return TableHandlerFlexible.GetInstance();
                case DBModes.OPTIMIZED:
                    return TableHandlerOptimized.GetInstance();

            }
            //Should not reach here
            throw new System.NotImplementedException();
        }
    }
}
