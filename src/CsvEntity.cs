/*
 * Holds one row of data for CSV and Excel: CsvHelper Name attributes bind each property to a
 * Japanese column header, Default(0) turns empty numeric cells into zero, and EpplusIgnore keeps
 * the comparison state out of EPPlus output. Two rows are compared field by field in a fixed order
 * of 42 entries. CompareObjWithDiffCount returns how many fields differ, while CompareObj stores
 * each field's result in diffrent and returns whether all of them matched. Strings go through
 * Comparison.AreEqual or ==, most doubles through Equals1DigitPrecision with a 0.1 tolerance, and
 * Length and count through exact equality.
 */
using CsvHelper.Configuration.Attributes;
using OfficeOpenXml.Attributes;
using System;
using System.ComponentModel;
using System.Linq;

namespace Dxf2Excel
{
    using System.Collections.Generic;
    using Tuple_Csv_EntityText = System.Tuple<CsvEntity, string>;
    using System.Data.SqlTypes;

    /// <summary>
    /// 1行分の情報を保持するクラス
    /// </summary>
    public class CsvEntity
    {
        /// <summary>
        /// RefKoku and RefdataName are public fields rather than properties; they start as "" and
        /// neither constructor sets them, so an entity made with the copy constructor gets ""
        /// instead of the source's values.
        /// </summary>
        public string RefKoku = "";
        public string RefdataName = "";

        /// <summary>
        /// compareResult and skipflag are per-row state kept out of EPPlus output; both
        /// constructors leave skipflag false and set compareResult to 0, and nothing in this class
        /// reads either one.
        /// </summary>
        [EpplusIgnore]
        public int compareResult;

        [EpplusIgnore]
        public bool skipflag;

        /// <summary>
        /// CompareObj fills this with one bool per field in the fixed order, true meaning the field
        /// matched: index 0 No, 1 Remarks, 2 OutputFilename, 3 OutputDateTime, then Group onward to
        /// index 41 Kumiawasei. Indexes 0, 2 and 3 are always true. It stays empty until CompareObj
        /// runs, and the copy constructor gives each copy a new empty list.
        /// </summary>
        public List<bool> diffrent = new List<bool>();
        [Name("ページNO")]
        public string No { get; set; }
        [Name("備考")]
        public string Remarks { get; set; }
        [Name("出力ファイル名")]
        public string OutputFilename{ get; set; }
        [Name("出力日付")]
        public string OutputDateTime{ get; set; }
        [Name("グループ")]
        public string Group { get; set; }
        [Name("区分")]
        public string Kuben { get; set; }
        [Name("工区")]
        public string Koku { get; set; }
        [Name("階")]
        public string Gai { get; set; }
        /// <summary>
        /// Empty cells read as 0 through Default(0); the default constructor does not set SeTsu, so
        /// it starts at the double default of 0.
        /// </summary>
        [Name("節")]
        [Default(0)]
        public double SeTsu { get; set; }
        [Name("部材名")]
        public string BuzaiName{ get; set; }
        [Name("符号名")]
        public string dataName { get; set; }
        [Name("製品符号名")]
        public string ProductName { get; set; }
        [Name("材質")]
        public string materal { get; set; }
        [Name("サイズ")]
        public string Size { get; set; }
        /// <summary>
        /// Both compare methods test Length with exact ==, unlike the other measurements, so 1000.0
        /// and 1000.05 count as different even though Equals1DigitPrecision would match them.
        /// </summary>
        [Name("全長")]
        [Default(0)]
        public double Length { get; set; }
        [Name("左継手")]
        public string LeftJoint { get; set; }
        [Name("右継手")]
        public string RightJoint { get; set; }
        [Name("分類")]
        public string Category { get; set; }
        [Name("塗装")]
        public string PaintName { get; set; }

        [Name("建方")]
        [Description("建方")]
        public string Tataketa { get; set; }

        [Name("出荷")]
        [Description("出荷")]
        public string shipTo { get; set; }
        /// <summary>
        /// Integer column; both compare methods require exact equality, and the default constructor
        /// leaves it at 0.
        /// </summary>
        [Name("数量")]
        [Default(0)]
        public int count { get; set; }

        /// <summary>
        /// The ten values from here through RightBottomRongAdd, like SeTsu and the four cut depths
        /// further down, are compared with Equals1DigitPrecision: 2.00 and 2.05 differ by 0.05 and
        /// match, while 2.0 and 2.2 differ by 0.2 and do not.
        /// </summary>
        [Name("左FLG勾配")]
        [Default(0)]
        public double LeftFlg { get; set; }
        [Name("左WEB勾配")]
        [Default(0)]
        public double Leftweb { get; set; }
        [Name("左ウェブ 追い込み")]
        [Default(0)]
        public double LeftwebAdd { get; set; }
        [Name("左上 溶接追込み")]
        [Default(0)]
        public double LeftTopRongAdd { get; set; }
        [Name("左下 溶接追込み")]
        [Default(0)]
        public double LeftBottomRongAdd { get; set; }
        [Name("右FLG勾配")]
        [Default(0)]
        public double RightFlg { get; set; }
        [Name("右WEB勾配 ")]
        [Default(0)]
        public double RightWeb { get; set; }
        [Name("右ウェブ 追い込み ")]
        [Default(0)]
        public double RightWebAdd { get; set; }
        [Name("右上 溶接追込み")]
        [Default(0)]
        public double RightTopRongAdd { get; set; }
        [Name("右下 溶接追込み")]
        [Default(0)]
        public double RightBottomRongAdd { get; set; }
        [Name("ハンチ")]
        public string Hachi { get; set; }
        [Name("アーチ")]
        public string achi { get; set; }
        [Name("通り")]
        public string Tori { get; set; }
        [Name("左端部 切り欠き")]
        public string Leftside { get; set; }
        [Name("右端部 切り欠き")]
        public string RightSide { get; set; }
        [Name("左端部上 切込み")]
        [Default(0)]
        public double LeftTopside { get; set; }
        [Name("左端部下 切込み")]
        [Default(0)]
        public double LeftBottomside { get; set; }
        [Name("右端部上 切込み")]
        [Default(0)]
        public double RightTopside { get; set; }
        [Name("右端部下 切込み")]
        [Default(0)]
        public double RightBottomside { get; set; }
        /// <summary>
        /// The default constructor sets this to "0" rather than "", so a freshly built entity and
        /// one whose Kumiawasei is "" differ on this field under the == comparison.
        /// </summary>
        [Name("鋼材組み合わせ")]
        public string Kumiawasei { get; set; }
        /// <summary>
        /// Neither compare method looks at this column.
        /// </summary>
        [Name("コピー")]
        [Description("コピー")]
        public string IsCopyData { get; set; }

        /// <summary>
        /// Gives every string property "", with Kumiawasei set to "0", so a freshly built entity
        /// has no null strings; SeTsu and count are not assigned here and keep their default 0.
        /// </summary>
        public CsvEntity()
        {
            Length = 0;
            No = "";
            Remarks = "";
            OutputFilename = "";
            OutputDateTime = "";
            Group = "";
            Kuben = "";
            Koku = "";
            Gai = "";
            BuzaiName = "";
            dataName = "";
            ProductName = "";
            materal = "";
            Size = "";
            LeftJoint = "";
            RightJoint = "";
            Category = "";
            PaintName = "";
            Tataketa = "";
            shipTo = "";
            LeftFlg = 0.0;
            Leftweb = 0.0;
            LeftwebAdd = 0.0;
            LeftTopRongAdd = 0.0;
            LeftBottomRongAdd = 0.0;
            RightFlg = 0.0;
            RightWeb = 0.0;
            RightWebAdd = 0.0;
            RightTopRongAdd = 0.0;
            RightBottomRongAdd = 0.0;
            Hachi = "";
            achi = "";
            Tori = "";
            Leftside = "";
            RightSide = "";
            LeftTopside = 0.0;
            LeftBottomside = 0.0;
            RightTopside = 0.0;
            RightBottomside = 0.0;
            Kumiawasei = "0";

            IsCopyData = "";
            compareResult = 0;
        }
        /// <summary>
        /// Copies every column value that the compare methods use from obj; RefKoku, RefdataName,
        /// skipflag and compareResult are reset instead of taken from obj, and diffrent is a new
        /// empty list, so obj's comparison results do not carry over. A null obj throws
        /// NullReferenceException.
        /// </summary>
        public CsvEntity(CsvEntity obj)
        {
            No = obj.No;
            Remarks = obj.Remarks;
            OutputFilename = obj.OutputFilename;
            OutputDateTime = obj.OutputDateTime;
            Group = obj.Group;
            Kuben = obj.Kuben;
            Koku = obj.Koku;
            Gai = obj.Gai;
            SeTsu = obj.SeTsu;
            BuzaiName = obj.BuzaiName;
            dataName = obj.dataName;
            ProductName = obj.ProductName;
            materal = obj.materal;
            Size = obj.Size;
            Length = obj.Length;
            LeftJoint = obj.LeftJoint;
            RightJoint = obj.RightJoint;
            Category = obj.Category;
            PaintName = obj.PaintName;
            Tataketa = obj.Tataketa;
            shipTo = obj.shipTo;
            count = obj.count;
            LeftFlg = obj.LeftFlg;
            Leftweb = obj.Leftweb;
            LeftwebAdd = obj.LeftwebAdd;
            LeftTopRongAdd = obj.LeftTopRongAdd;
            LeftBottomRongAdd = obj.LeftBottomRongAdd;
            RightFlg = obj.RightFlg;
            RightWeb = obj.RightWeb;
            RightWebAdd = obj.RightWebAdd;
            RightTopRongAdd = obj.RightTopRongAdd;
            RightBottomRongAdd = obj.RightBottomRongAdd;
            Hachi = obj.Hachi;
            achi = obj.achi;
            Tori = obj.Tori;
            Leftside = obj.Leftside;
            RightSide = obj.RightSide;
            LeftTopside = obj.LeftTopside;
            LeftBottomside = obj.LeftBottomside;
            RightTopside = obj.RightTopside;
            RightBottomside = obj.RightBottomside;
            Kumiawasei = obj.Kumiawasei;

            this.compareResult = 0;
        }

        /// <summary>
        /// Builds a throwaway list of per-field results and counts its false entries. Unlike
        /// CompareObj it leaves diffrent untouched, writes nothing to the console, and checks
        /// OutputFilename where CompareObj checks Remarks. Example: rows that differ only in Size
        /// and in LeftFlg, 1.0 against 1.3, give 2; with LeftFlg 1.0 against 1.05 instead, the
        /// result is 1.
        /// </summary>
        public int CompareObjWithDiffCount(CsvEntity obj)
        {
            // Measurements pass when they differ by less than 0.1; Length and count must be
            // exactly equal. Hachi through RightSide and Kumiawasei use ordinal ==, not
            // Comparison.AreEqual.
            // 0 means every compared field matched; the maximum is 42 minus the three fixed true
            // entries.
            return new List<bool>
            {
                true,/*No*/
                true,/*備考*/
                Comparison.AreEqual(OutputFilename, obj.OutputFilename),
                true,/*日付*/
                Comparison.AreEqual(Group, obj.Group),
                Comparison.AreEqual(Kuben  , obj.Kuben),
                Comparison.AreEqual(Koku  , obj.Koku),
                Comparison.AreEqual(Gai  , obj.Gai),
                SeTsu.Equals1DigitPrecision(obj.SeTsu),
                Comparison.AreEqual(BuzaiName  , obj.BuzaiName),
                Comparison.AreEqual(dataName  , obj.dataName),
                Comparison.AreEqual(ProductName  , obj.ProductName),
                Comparison.AreEqual(materal  , obj.materal),
                Comparison.AreEqual(Size  , obj.Size),
                Length  == obj.Length,
                Comparison.AreEqual(LeftJoint  , obj.LeftJoint),
                Comparison.AreEqual(RightJoint  , obj.RightJoint),
                Comparison.AreEqual(Category  , obj.Category),
                Comparison.AreEqual(PaintName  , obj.PaintName),
                Comparison.AreEqual(Tataketa  , obj.Tataketa),
                Comparison.AreEqual(shipTo  , obj.shipTo),
                count == obj.count,
                LeftFlg.Equals1DigitPrecision(obj.LeftFlg),
                Leftweb.Equals1DigitPrecision(obj.Leftweb),
                LeftwebAdd.Equals1DigitPrecision(obj.LeftwebAdd),
                LeftTopRongAdd.Equals1DigitPrecision(obj.LeftTopRongAdd),
                LeftBottomRongAdd.Equals1DigitPrecision(obj.LeftBottomRongAdd),
                RightFlg.Equals1DigitPrecision(obj.RightFlg),
                RightWeb.Equals1DigitPrecision(obj.RightWeb),
                RightWebAdd.Equals1DigitPrecision(obj.RightWebAdd),
                RightTopRongAdd.Equals1DigitPrecision(obj.RightTopRongAdd),
                RightBottomRongAdd.Equals1DigitPrecision(obj.RightBottomRongAdd),
                Hachi  == obj.Hachi ,
                achi  == obj.achi ,
                Tori  == obj.Tori ,
                Leftside  == obj.Leftside ,
                RightSide  == obj.RightSide ,
                LeftTopside.Equals1DigitPrecision(obj.LeftTopside),
                LeftBottomside.Equals1DigitPrecision(obj.LeftBottomside),
                RightTopside.Equals1DigitPrecision(obj.RightTopside),
                RightBottomside.Equals1DigitPrecision(obj.RightBottomside),
                Kumiawasei== obj.Kumiawasei,
            }.Count(x => !x);
        }
        /// <summary>
        /// Returns true only when every entry in diffrent is true. Each call clears the list and
        /// fills it with 42 fresh entries, so earlier calls do not count toward the result.
        /// </summary>
        public bool CompareObj(CsvEntity obj)
        {
            // Clearing first restarts the list at index 0, so each index keeps naming the same
            // field as in the order noted on diffrent.
            diffrent.Clear();
            diffrent.Add( true                                            );/*No*/
            // Remarks is compared here, while index 2, OutputFilename, is fixed true;
            // CompareObjWithDiffCount does the reverse.
            diffrent.Add(Comparison.AreEqual(Remarks  , obj.Remarks));/*備考*/
            diffrent.Add( true                                            );/*出力ファイル名*/
            diffrent.Add( true                                            );/*日付*/
            diffrent.Add(Comparison.AreEqual(Group, obj.Group)            ); 
            diffrent.Add(Comparison.AreEqual(Kuben  , obj.Kuben)          ); 
            diffrent.Add(Comparison.AreEqual(Koku  , obj.Koku)            ); 
            diffrent.Add(Comparison.AreEqual(Gai  , obj.Gai)              ); 
            // SeTsu uses the 0.1 tolerance, so 3.0 against 3.05 is a match.
            diffrent.Add(SeTsu.Equals1DigitPrecision(obj.SeTsu)           ); 
            diffrent.Add(Comparison.AreEqual(BuzaiName  , obj.BuzaiName)  ); 
            diffrent.Add(Comparison.AreEqual(dataName  , obj.dataName)    ); 
            diffrent.Add(Comparison.AreEqual(ProductName  , obj.ProductName)  ); 
            diffrent.Add(Comparison.AreEqual(materal  , obj.materal)      ); 
            diffrent.Add(Comparison.AreEqual(Size  , obj.Size)            ); 
            // Length alone among the doubles needs exact equality here.
            diffrent.Add(Length  == obj.Length                            ); 
            diffrent.Add(Comparison.AreEqual(LeftJoint  , obj.LeftJoint)  ); 
            diffrent.Add(Comparison.AreEqual(RightJoint  , obj.RightJoint)  ); 
            diffrent.Add(Comparison.AreEqual(Category  , obj.Category)    ); 
            diffrent.Add(Comparison.AreEqual(PaintName  , obj.PaintName)  ); 
            diffrent.Add(Comparison.AreEqual(Tataketa  , obj.Tataketa)    ); 
            diffrent.Add(Comparison.AreEqual(shipTo  , obj.shipTo)        ); 
            diffrent.Add(count == obj.count                               ); 
            diffrent.Add(LeftFlg.Equals1DigitPrecision(obj.LeftFlg)   ); 
            diffrent.Add(Leftweb.Equals1DigitPrecision(obj.Leftweb  ) ); 
            diffrent.Add(LeftwebAdd.Equals1DigitPrecision(obj.LeftwebAdd)   ); 
            diffrent.Add(LeftTopRongAdd.Equals1DigitPrecision(obj.LeftTopRongAdd)  ); 
            diffrent.Add(LeftBottomRongAdd.Equals1DigitPrecision(obj.LeftBottomRongAdd)  ); 
            diffrent.Add(RightFlg.Equals1DigitPrecision(obj.RightFlg)  ); 
            diffrent.Add(RightWeb.Equals1DigitPrecision(obj.RightWeb)  ); 
            diffrent.Add(RightWebAdd.Equals1DigitPrecision(obj.RightWebAdd)  ); 
            diffrent.Add(RightTopRongAdd.Equals1DigitPrecision(obj.RightTopRongAdd)  ); 
            diffrent.Add(RightBottomRongAdd.Equals1DigitPrecision(obj.RightBottomRongAdd)  ); 
            // These five text columns use ordinal ==, so null against "" or a difference in case
            // counts as a mismatch.
            diffrent.Add(Hachi  == obj.Hachi                              ); 
            diffrent.Add(achi  == obj.achi                                ); 
            diffrent.Add(Tori  == obj.Tori                                ); 
            diffrent.Add(Leftside  == obj.Leftside                        ); 
            diffrent.Add(RightSide  == obj.RightSide                      ); 
            diffrent.Add(LeftTopside.Equals1DigitPrecision(obj.LeftTopside)  ); 
            diffrent.Add(LeftBottomside.Equals1DigitPrecision(obj.LeftBottomside)  ); 
            diffrent.Add(RightTopside.Equals1DigitPrecision(obj.RightTopside)  ); 
            diffrent.Add(RightBottomside.Equals1DigitPrecision(obj.RightBottomside)  ); 
            diffrent.Add(Kumiawasei== obj.Kumiawasei                      ); 

            // c is the number of mismatched fields, from 0 to 39, since three entries are always
            // true.
            int c = diffrent.Count(x => !x);
            if(c > 0 )
            {
                
                // Only reports that some field differed; which ones did is recorded as false
                // entries in diffrent.
                Console.WriteLine("diff" );
            }
            if (c == 0)
            {
                return true;
            }
            return false;
        }
    }

}
