/*
 * Registers named positions: each DxfData privately keeps a row and one or two columns, with
 * column2 set to -1 when none is given, and DxfDataMap stores them under a name.
 */
using CsvHelper.Configuration.Attributes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dxf2Excel
{
    using Tuple_Csv_EntityText = System.Tuple<CsvEntity, string>;
    public class DxfData
    {
        int row;
        int column;
        int column2;
        public DxfData(int row, int column, int column2 = -1)
        {
            this.row = row;
            this.column = column;
            this.column2 = column2;
        }
    }

    public class DxfDataMap
    {
        Dictionary<string, DxfData> mapName2DxfData = new Dictionary<string, DxfData>();

        public void Add(string name, DxfData dxfData)
        {
            // An existing name is replaced, so the last Add for a name wins; a null name throws
            // ArgumentNullException.
            if (mapName2DxfData.ContainsKey(name))
            {
                mapName2DxfData[name] = dxfData;
                return;
            }
            else
            {
                mapName2DxfData.Add(name, dxfData);
            }
        }
    }
}
