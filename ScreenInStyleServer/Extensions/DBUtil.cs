/*
 * Builds SQL parameters that store blank text as NULL: a null, empty or whitespace-only value such
 * as "  " becomes DBNull, and any other text passes through unchanged.
 */
using System.Data.SqlClient;


namespace ScreenInStyleServer.Extensions
{
    public class DBUtil
    {
        public static SqlParameter CreateStringSqlParameter(string itemName, string itemValue)
        {
            if (!string.IsNullOrWhiteSpace(itemValue))
            {
                return new SqlParameter(itemName, itemValue);
            }
            else
            {
                return new SqlParameter(itemName, System.DBNull.Value);
            }
        }
    }
}
