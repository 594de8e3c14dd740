/*
 * Writes each CSV cell with a leading apostrophe, e.g. 00123 becomes '00123, while a null value
 * gives an empty cell with no apostrophe.
 */
using CsvHelper.TypeConversion;
using System.Web;

namespace ScreenInStyleServer.Extensions
{
    public class AddSingleQuatationTypeConverter : DefaultTypeConverter
    {
        public override string ConvertToString(object value, CsvHelper.IWriterRow row, CsvHelper.Configuration.MemberMapData memberMapData)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return '\'' + value.ToString();
        }
    }
}
