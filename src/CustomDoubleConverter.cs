/*
 * Converts CSV text for double members: text that parses as a boolean returns that bool.
 */
namespace Dxf2Excel
{
    public class CustomDoubleConverter : CsvHelper.TypeConversion.DoubleConverter
    {
        public override object ConvertFromString(string text, CsvHelper.IReaderRow row, CsvHelper.Configuration.MemberMapData memberMapData)
        {
            if (bool.TryParse(text, out var x))
            {
                return x;
            }

            // Any other text, numbers included, gives 0.
            return 0;
        }
    }
}
