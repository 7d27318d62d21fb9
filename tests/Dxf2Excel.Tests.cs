/*
 * xUnit tests that fix how CsvEntity rows are parsed and compared, how CompareObj lays them side
 * by side, and how EPPlus exports them. Further tests cover the converter, the tolerance extension
 * and DxfDataMap. Header takes the column line of old.csv, so synthetic rows built on it parse
 * like real ones. Several tests depend on the fixtures' first two rows: the first pair compares
 * equal, and the second differs in two checked fields.
 */
using CsvHelper;
using CsvHelper.Configuration.Attributes;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Dxf2Excel.Tests
{
    public class Dxf2ExcelTests
    {
        /// <summary>
        /// Paths resolve against the base directory, so the fixture files must be copied to the
        /// build output.
        /// </summary>
        static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        static List<CsvEntity> Read(string text)
        {
            using (var csv = new CsvReader(new StringReader(text), CultureInfo.InvariantCulture))
            {
                return csv.GetRecords<CsvEntity>().ToList();
            }
        }

        static List<CsvEntity> ReadFile(string name)
        {
            return Read(File.ReadAllText(Data(name)));
        }

        static string Header()
        {
            return File.ReadLines(Data("old.csv")).First();
        }

        /// <summary>
        /// A row whose column i (from 0) holds the number i + 1, so every field can be told apart.
        /// </summary>
        static CsvEntity Numbered()
        {
            // Yields 1 to 43 joined by commas, one value for each column of the 43-column header.
            var row = string.Join(",", Enumerable.Range(1, 43));
            return Read(Header() + "\n" + row + "\n").Single();
        }

        [Fact]
        public void ReadsEveryColumnIntoItsProperty()
        {
            var header = Header().Split(',').ToList();
            var entity = Numbered();
            // Every property must carry a CsvHelper Name attribute; without one,
            // GetCustomAttribute returns null and the Names lookup throws.
            var named = typeof(CsvEntity).GetProperties()
                .Select(p => new { p, name = p.GetCustomAttribute<NameAttribute>().Names[0] })
                .ToList();

            Assert.Equal(43, named.Count);
            foreach (var x in named)
            {
                // IndexOf gives -1 for a name absent from the header, which makes expected 0 and
                // fails the next assertion. Otherwise a property mapped to the third column must
                // read 3.
                var expected = header.IndexOf(x.name) + 1;
                Assert.True(expected > 0, x.name);
                Assert.Equal((double)expected, Convert.ToDouble(x.p.GetValue(entity)));
            }
        }

        [Fact]
        public void EmptyNumericCellsReadAsZero()
        {
            var empty = Read(Header() + "\n" + new string(',', 42) + "\n").Single();

            var numeric = typeof(CsvEntity).GetProperties()
                .Where(p => p.PropertyType == typeof(double) || p.PropertyType == typeof(int)).ToList();
            // All 17 double and int properties must default to zero when their cell is empty.
            Assert.Equal(17, numeric.Count);
            foreach (var p in numeric)
            {
                Assert.Equal(0.0, Convert.ToDouble(p.GetValue(empty)));
            }
        }

        [Fact]
        public void CompareObjFlagsDifferingFieldsInColumnOrder()
        {
            var oldRows = ReadFile("old.csv");
            var newRows = ReadFile("new.csv");

            Assert.True(oldRows[0].CompareObj(newRows[0]));
            // The flag list holds 42 entries, one fewer than the 43 properties.
            Assert.Equal(42, oldRows[0].diffrent.Count);

            Assert.False(oldRows[1].CompareObj(newRows[1]));
            // A false entry marks a differing field. The second pair differs only at indexes 14
            // and 27, and 14 is the Length slot in the side-by-side lists.
            var differing = Enumerable.Range(0, 42).Where(i => !oldRows[1].diffrent[i]);
            Assert.Equal(new[] { 14, 27 }, differing);
        }

        [Fact]
        public void CompareObjRules()
        {
            var a = new CsvEntity();
            var b = new CsvEntity();
            a.Group = null;
            a.No = "1";
            a.OutputFilename = "a.dxf";
            a.OutputDateTime = "2026/12/01";
            a.LeftFlg = 1.0;
            b.LeftFlg = 1.05;
            // a and b differ in Group, No, OutputFilename and OutputDateTime, and by 0.05 in
            // LeftFlg, yet compare equal, so none of these counts as a difference.
            Assert.True(a.CompareObj(b));

            // Each case changes one field on an otherwise default row and must yield exactly one
            // false flag. Length counts a 0.05 gap as a difference, whereas LeftFlg tolerated one.
            var cases = new List<Action<CsvEntity>>
            {
                x => x.Remarks = "備考",
                x => x.Length = 0.05,
                x => x.count = 1,
                x => x.LeftFlg = 1.2,
            };
            foreach (var change in cases)
            {
                var c = new CsvEntity();
                var d = new CsvEntity();
                change(d);
                Assert.False(c.CompareObj(d));
                Assert.Equal(1, c.diffrent.Count(x => !x));
            }
        }

        [Fact]
        public void CompareObjStartsAfreshOnEachCall()
        {
            var a = new CsvEntity();
            var b = new CsvEntity { Size = "H-100" };

            // A mismatch followed by a match must return true with 42 flags, so the list is
            // rebuilt on each call rather than appended to.
            Assert.False(a.CompareObj(b));
            Assert.True(a.CompareObj(new CsvEntity()));
            Assert.Equal(42, a.diffrent.Count);
        }

        [Fact]
        public void CompareObjWithDiffCountCountsFileNameAndIgnoresRemarks()
        {
            var oldRows = ReadFile("old.csv");
            var newRows = ReadFile("new.csv");

            // A pair that CompareObj calls equal still scores 1 here, while the second pair scores
            // 3.
            Assert.Equal(1, oldRows[0].CompareObjWithDiffCount(newRows[0]));
            Assert.Equal(3, oldRows[1].CompareObjWithDiffCount(newRows[1]));
            // Changing Remarks and No leaves the score at 1. diffrent stays empty, so this method
            // does not fill the flag list.
            newRows[0].Remarks = "備考";
            newRows[0].No = "9";
            Assert.Equal(1, oldRows[0].CompareObjWithDiffCount(newRows[0]));
            Assert.Empty(oldRows[0].diffrent);
        }

        [Fact]
        public void SideBySideListsAreAligned()
        {
            var row = Numbered();
            // Titles are compared trimmed and upper-cased, so listTitle must follow the first 42
            // header columns by name, ignoring case.
            var header = Header().Split(',').Select(x => x.Trim().ToUpperInvariant()).ToList();

            var obj = new CompareObj();
            obj.CopyToLeft(row);
            obj.CopyToRight(row);
            obj.UpdateDataList();

            Assert.Equal(42, obj.listTitle.Count);
            Assert.Equal(42, obj.listLeftData.Count);
            Assert.Equal(42, obj.listRightData.Count);
            for (int i = 0; i < 42; i++)
            {
                Assert.Equal(header[i], obj.listTitle[i].ToUpperInvariant());
                // Both sides hold column i's value i + 1 as text that parses with the invariant
                // culture.
                Assert.Equal(i + 1, double.Parse(obj.listLeftData[i], CultureInfo.InvariantCulture));
                Assert.Equal(i + 1, double.Parse(obj.listRightData[i], CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void SideBySideFormatsNumbersAndNullText()
        {
            var left = new CsvEntity { Length = 1200.04, count = 3, Group = null };
            var obj = new CompareObj();
            obj.CopyToLeft(left);
            obj.UpdateDataList();
            // A second call must still leave 42 entries, so the lists are rebuilt each time.
            obj.UpdateDataList();

            Assert.Equal(42, obj.listLeftData.Count);
            // Length is written with one decimal in the current culture, so 1200.04 becomes the
            // same text as 1200.0 formatted F1. Index 21 holds count, and null text at index 4
            // becomes an empty string.
            Assert.Equal(1200.0.ToString("F1"), obj.listLeftData[14]);
            Assert.Equal("3", obj.listLeftData[21]);
            Assert.Equal("", obj.listLeftData[4]);
        }

        [Fact]
        public void ExcelExportWritesPublicPropertiesOnly()
        {
            var oldRows = ReadFile("old.csv");
            var newRows = ReadFile("new.csv");
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("csv");
                // With the header row on, the sheet gets 43 columns running from No to コピー, and
                // the compareResult and skipflag fields do not appear.
                sheet.Cells.LoadFromCollection(oldRows, true);
                var headers = Enumerable.Range(1, sheet.Dimension.End.Column)
                    .Select(c => sheet.Cells[1, c].Text).ToList();

                Assert.Equal(43, headers.Count);
                Assert.Equal("No", headers[0]);
                Assert.Contains("建方", headers);
                Assert.Contains("出荷", headers);
                Assert.Equal("コピー", headers[42]);
                Assert.DoesNotContain("compareResult", headers);
                Assert.DoesNotContain("skipflag", headers);
                Assert.Equal("B1", sheet.Cells[3, headers.IndexOf("dataName") + 1].Text);

                var obj = new CompareObj();
                obj.CopyToLeft(oldRows[1]);
                obj.CopyToRight(newRows[1]);
                var compare = package.Workbook.Worksheets.Add("compare");
                // No UpdateDataList call is needed here. Length and Right Length come straight
                // from the copied sides, with the left column first: 5000 against 5100 for the
                // second pair.
                compare.Cells.LoadFromCollection(new[] { obj }, true);
                var titles = Enumerable.Range(1, compare.Dimension.End.Column)
                    .Select(c => compare.Cells[1, c].Text).ToList();
                var leftLength = titles.IndexOf("Length") + 1;
                var rightLength = titles.IndexOf("Right Length") + 1;

                Assert.True(0 < leftLength && leftLength < rightLength);
                Assert.Equal(5000.0, compare.Cells[2, leftLength].Value);
                Assert.Equal(5100.0, compare.Cells[2, rightLength].Value);
            }
        }

        [Fact]
        public void CustomDoubleConverterReturnsBooleanOrZero()
        {
            var converter = new CustomDoubleConverter();

            // Both true and False parse to booleans, so case does not matter. Anything else,
            // numbers and empty text included, returns zero.
            Assert.Equal(true, converter.ConvertFromString("true", null, null));
            Assert.Equal(false, converter.ConvertFromString("False", null, null));
            Assert.Equal(0, converter.ConvertFromString("1.5", null, null));
            Assert.Equal(0, converter.ConvertFromString("", null, null));
        }

        [Fact]
        public void ToleranceIsStrictlyBelowOneTenth()
        {
            // Values count as equal only when they differ by less than 0.1 in either direction:
            // 2.04 matches 2.0, while a gap of exactly 0.1 does not.
            Assert.True(2.0.Equals1DigitPrecision(2.04));
            Assert.False(2.0.Equals1DigitPrecision(2.3));
            Assert.False(0.0.Equals1DigitPrecision(0.1));
            Assert.False(2.3.Equals1DigitPrecision(2.0));
        }

        [Fact]
        public void DxfDataMapReplacesAnEntryAddedTwice()
        {
            var map = new DxfDataMap();
            var second = new DxfData(2, 3);
            map.Add("A", new DxfData(1, 1));
            map.Add("A", second);

            // The private field mapName2DxfData is read by reflection, so renaming it breaks this
            // test. Adding a key twice must keep one entry holding the later value.
            var entries = (Dictionary<string, DxfData>)typeof(DxfDataMap)
                .GetField("mapName2DxfData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(map);
            Assert.Single(entries);
            Assert.Same(second, entries["A"]);
        }
    }
}
