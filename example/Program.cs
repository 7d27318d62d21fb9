/*
 * Pairs rows of two CSV member lists and writes the comparison to an Excel sheet. Each old row
 * takes the closest untaken new row with the same dataName. A new row's skipflag marks it as
 * taken, so the second loop emits only the unmatched new rows as 追加. Results are echoed to the
 * console, then written to one worksheet saved at the third argument.
 */
using CsvHelper;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Dxf2Excel
{
    /// <summary>
    /// 2つの部材リストを比較してExcelに出力するサンプル
    /// </summary>
    class Program
    {
        static List<CsvEntity> ReadCsv(string path)
        {
            using (var reader = new StreamReader(path))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                // GetRecords reads lazily, so ToList must run while the reader is still open.
                return csv.GetRecords<CsvEntity>().ToList();
            }
        }

        static void Main(string[] args)
        {
            // Anything other than exactly three arguments prints the usage line and stops before
            // any file is read.
            if (args.Length != 3)
            {
                Console.WriteLine("usage: Dxf2Excel.Example OLD.csv NEW.csv OUT.xlsx");
                return;
            }
            var oldList = ReadCsv(args[0]);
            var newList = ReadCsv(args[1]);
            var rows = new List<CompareObj>();

            foreach (var oldRow in oldList)
            {
                // The new row of the same 符号名, not yet taken, with the fewest differing fields.
                var newRow = newList.Where(x => !x.skipflag && x.dataName == oldRow.dataName)
                                    .OrderBy(x => oldRow.CompareObjWithDiffCount(x))
                                    .FirstOrDefault();
                var row = new CompareObj();
                row.CopyToLeft(oldRow);
                if (newRow == null)
                {
                    row.compareResult = "削除";
                }
                else
                {
                    // Marking the row taken before the next old row is processed stops two old
                    // rows from claiming it. When scores tie, OrderBy is stable and keeps file
                    // order.
                    newRow.skipflag = true;
                    // CompareObjWithDiffCount leaves diffrent unfilled, so this call must come
                    // before the next line. That line lists the title of each field whose flag is
                    // false, and it relies on listTitle and diffrent sharing indexes.
                    oldRow.CompareObj(newRow);
                    row.CopyToRight(newRow);
                    var titles = row.listTitle.Where((t, i) => !oldRow.diffrent[i]).ToList();
                    row.compareResult = titles.Count == 0 ? "一致" : string.Join(",", titles);
                }
                row.UpdateDataList();
                rows.Add(row);
            }
            foreach (var newRow in newList.Where(x => !x.skipflag))
            {
                var row = new CompareObj();
                row.CopyToRight(newRow);
                row.UpdateDataList();
                row.compareResult = "追加";
                rows.Add(row);
            }

            foreach (var row in rows)
            {
                Console.WriteLine("{0}\t{1}\t{2}", row.No, row.Right_No, row.compareResult);
            }

            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("比較");
                sheet.Cells.LoadFromCollection(rows, true);
                package.SaveAs(new FileInfo(args[2]));
            }
        }
    }
}
