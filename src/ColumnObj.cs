/*
 * Holds a named column with two double coordinates, X1 and X2, and an isMatched flag that the
 * constructor starts as false.
 */
using OfficeOpenXml;
using CsvHelper;

namespace Dxf2Excel
{
    class ColumnObj
    {
        public string Name;
        public double X1;
        public double X2;
        public bool isMatched;
        public ColumnObj(string name, double x1, double x2)
        {
            Name = name;
            X1 = x1;
            X2 = x2;
            isMatched = false;
        }
    }
}
