/*
 * Pairs two CSV records for side-by-side display. CopyToLeft fills the plain properties from one
 * CsvEntity, and CopyToRight fills the Right_ properties from another, field for field.
 * UpdateDataList then rebuilds listLeftData and listRightData as strings. It uses the same
 * 42-field order as the headers the constructor puts into listTitle, so index i of all three lists
 * describes one field. The lists are snapshots: property changes made after UpdateDataList do not
 * appear in them until it is called again. compareResult and dummyData sit outside this flow,
 * because no method here reads or writes them.
 */
using CsvHelper.Configuration.Attributes;
using System.Collections.Generic;

namespace Dxf2Excel
{
    public class CompareObj
    {
        /// <summary>
        /// No method in this class sets or reads compareResult, and it is not part of the three
        /// lists, so it stays null until a caller assigns it.
        /// </summary>
        public string compareResult { get; set; }

        /// <summary>
        /// The properties from No through Kumiawasei hold the left record. CopyToLeft assigns each
        /// of them from a CsvEntity, and UpdateDataList emits them in this declaration order.
        /// </summary>
        public string No { get; set; }

        public string Remarks { get; set; }

        public string OutputFilename { get; set; }

        public string OutputDateTime { get; set; }

        public string Group { get; set; }

        public string Kuben { get; set; }

        public string Koku { get; set; }

        public string Gai { get; set; }

        /// <summary>
        /// The constructor does not assign SeTsu, but it starts at 0 as the double default.
        /// UpdateDataList writes it with one decimal and the current culture's separator, so 3
        /// becomes "3.0", or "3,0" under a comma-decimal culture.
        /// </summary>
        public double SeTsu { get; set; }

        public string BuzaiName { get; set; }

        public string dataName { get; set; }

        public string ProductName { get; set; }

        public string materal { get; set; }

        public string Size { get; set; }

        /// <summary>
        /// Length is written at index 14 of listLeftData, under the 全長 header at index 14 of
        /// listTitle; a value of 1234.56 formats as "1234.6".
        /// </summary>
        public double Length { get; set; }

        public string LeftJoint { get; set; }

        public string RightJoint { get; set; }

        public string Category { get; set; }

        public string PaintName { get; set; }

        public string Tataketa { get; set; }

        public string shipTo { get; set; }

        /// <summary>
        /// count is an int and is written with plain ToString, so unlike the double fields it has
        /// no decimal part.
        /// </summary>
        public int count { get; set; }

        public double LeftFlg { get; set; }

        public double Leftweb { get; set; }

        public double LeftwebAdd { get; set; }

        public double LeftTopRongAdd { get; set; }

        public double LeftBottomRongAdd { get; set; }

        public double RightFlg { get; set; }

        public double RightWeb { get; set; }

        public double RightWebAdd { get; set; }

        public double RightTopRongAdd { get; set; }

        public double RightBottomRongAdd { get; set; }

        public string Hachi { get; set; }

        public string achi { get; set; }

        public string Tori { get; set; }

        public string Leftside  { get; set; }

        public string RightSide { get; set; }

        public double LeftTopside { get; set; }

        public double LeftBottomside { get; set; }

        public double RightTopside { get; set; }

        public double RightBottomside { get; set; }

        public string Kumiawasei { get; set; }

        /// <summary>
        /// This class never copies, resets or emits dummyData, so it takes no part in the header
        /// and data lists.
        /// </summary>
        public double dummyData { get; set; }

        //右データ

        public string Right_No { get; set; }

        /// <summary>
        /// From Right_No down to Right_Kumiawasei, each Right_ property mirrors the left property
        /// with the same base name. CopyToRight fills them, and UpdateDataList emits them into
        /// listRightData in the same order as the left side.
        /// </summary>
        public string Right_Remarks { get; set; }

        public string Right_OutputFilename { get; set; }

        public string Right_OutputDateTime { get; set; }

        public string Right_Group { get; set; }

        public string Right_Kuben { get; set; }

        public string Right_Koku { get; set; }

        public string Right_Gai { get; set; }

        public double Right_SeTsu { get; set; }

        public string Right_BuzaiName { get; set; }

        public string Right_dataName { get; set; }

        public string Right_ProductName { get; set; }

        public string Right_materal { get; set; }

        public string Right_Size { get; set; }

        public double Right_Length { get; set; }

        public string Right_LeftJoint { get; set; }

        public string Right_RightJoint { get; set; }

        public string Right_Category { get; set; }

        public string Right_PaintName { get; set; }

        public string Right_Tataketa { get; set; }

        public string Right_shipTo { get; set; }

        /// <summary>
        /// CsvHelper's Default attribute makes Right_count read as 0 when its CSV field is empty
        /// while reading; count and the other Right_ properties carry no such default.
        /// </summary>
        [Default(0)]
        public int Right_count { get; set; }

        public double Right_LeftFlg { get; set; }

        public double Right_Leftweb { get; set; }

        public double Right_LeftwebAdd { get; set; }

        public double Right_LeftTopRongAdd { get; set; }

        public double Right_LeftBottomRongAdd { get; set; }

        public double Right_RightFlg { get; set; }

        public double Right_RightWeb { get; set; }

        public double Right_RightWebAdd { get; set; }

        public double Right_RightTopRongAdd { get; set; }

        public double Right_RightBottomRongAdd { get; set; }

        public string Right_Hachi { get; set; }

        public string Right_achi { get; set; }

        public string Right_Tori { get; set; }

        public string Right_Leftside { get; set; }

        public string Right_RightSide { get; set; }

        public double Right_LeftTopside { get; set; }

        public double Right_LeftBottomside { get; set; }

        public double Right_RightTopside { get; set; }

        public double Right_RightBottomside { get; set; }

        public string Right_Kumiawasei { get; set; }

        /// <summary>
        /// listTitle holds the 42 column headers and is filled once by the constructor. Its order
        /// is the contract that listLeftData and listRightData follow, position by position.
        /// </summary>
        public List<string> listTitle = new List<string>();
        /// <summary>
        /// listLeftData and listRightData stay empty until UpdateDataList is first called, and each
        /// call rebuilds them from scratch.
        /// </summary>
        public List<string> listLeftData = new List<string>();
        public List<string> listRightData = new List<string>();

        /// <summary>
        /// The constructor gives every string that UpdateDataList emits an empty value and every
        /// such number zero. A side that CopyToLeft or CopyToRight never fills therefore still
        /// yields 42 values, each blank or zero.
        /// </summary>
        public CompareObj()
        {
            this.Length = 0;
            this.No = "";
            this.Remarks = "";
            this.OutputFilename = "";
            this.OutputDateTime = "";
            this.Group = "";
            this.Kuben = "";
            this.Koku = "";
            this.Gai = "";
            this.BuzaiName = "";
            this.dataName = "";
            this.ProductName = "";
            this.materal = "";
            this.Size = "";
            this.LeftJoint = "";
            this.RightJoint = "";
            this.Category = "";
            this.PaintName = "";
            this.Tataketa = "";
            this.shipTo = "";
            this.LeftFlg = 0;
            this.Leftweb = 0;
            this.LeftwebAdd = 0;
            this.LeftTopRongAdd = 0;
            this.LeftBottomRongAdd = 0;
            this.RightFlg = 0;
            this.RightWeb = 0;
            this.RightWebAdd = 0;
            this.RightTopRongAdd = 0;
            this.RightBottomRongAdd = 0;
            this.Hachi = "";
            this.achi = "";
            this.Tori = "";
            this.Leftside = "";
            this.RightSide = "";
            this.LeftTopside = 0;
            this.LeftBottomside = 0;
            this.RightTopside = 0;
            this.RightBottomside = 0;
            this.Kumiawasei = "";

            // The Right_ side is reset the same way as the left, so a row with only one side
            // copied shows blanks and zeros on the other side.
            this.Right_Length = 0;
            this.Right_No = "";
            this.Right_Remarks = "";
            this.Right_OutputFilename = "";
            this.Right_OutputDateTime = "";
            this.Right_Group = "";
            this.Right_Kuben = "";
            this.Right_Koku = "";
            this.Right_Gai = "";
            this.Right_BuzaiName = "";
            this.Right_dataName = "";
            this.Right_ProductName = "";
            this.Right_materal = "";
            this.Right_Size = "";
            this.Right_LeftJoint = "";
            this.Right_RightJoint = "";
            this.Right_Category = "";
            this.Right_PaintName = "";
            this.Right_Tataketa = "";
            this.Right_shipTo = "";
            this.Right_LeftFlg = 0;
            this.Right_Leftweb = 0;
            this.Right_LeftwebAdd = 0;
            this.Right_LeftTopRongAdd = 0;
            this.Right_LeftBottomRongAdd = 0;
            this.Right_RightFlg = 0;
            this.Right_RightWeb = 0;
            this.Right_RightWebAdd = 0;
            this.Right_RightTopRongAdd = 0;
            this.Right_RightBottomRongAdd = 0;
            this.Right_Hachi = "";
            this.Right_achi = "";
            this.Right_Tori = "";
            this.Right_Leftside = "";
            this.Right_RightSide = "";
            this.Right_LeftTopside = 0;
            this.Right_LeftBottomside = 0;
            this.Right_RightTopside = 0;
            this.Right_RightBottomside = 0;
            this.Right_Kumiawasei = "";

            // Headers are added in the exact order that UpdateDataList adds values. A new field
            // needs its header here and its value at the same position in both data lists;
            // otherwise every later column shifts under the wrong header.
            this.listTitle.Add("ページNo");
            this.listTitle.Add("備考");
            this.listTitle.Add("出力ファイル名");
            this.listTitle.Add("出力日付");
            this.listTitle.Add("グループ");
            this.listTitle.Add("区分");
            this.listTitle.Add("工区");
            this.listTitle.Add("階");
            this.listTitle.Add("節");
            this.listTitle.Add("部材名");
            this.listTitle.Add("符号名");
            this.listTitle.Add("製品符号名");
            this.listTitle.Add("材質");
            this.listTitle.Add("サイズ");
            this.listTitle.Add("全長");
            this.listTitle.Add("左継手");
            this.listTitle.Add("右継手");
            this.listTitle.Add("分類");
            this.listTitle.Add("塗装");
            this.listTitle.Add("建方");
            this.listTitle.Add("出荷");
            this.listTitle.Add("数量");
            this.listTitle.Add("左FLG勾配");
            this.listTitle.Add("左WEB勾配");
            this.listTitle.Add("左ウェブ 追い込み");
            this.listTitle.Add("左上 溶接追込み");
            this.listTitle.Add("左下 溶接追込み");
            this.listTitle.Add("右FLG勾配");
            this.listTitle.Add("右WEB勾配");
            this.listTitle.Add("右ウェブ 追い込み");
            this.listTitle.Add("右上 溶接追込み");
            this.listTitle.Add("右下 溶接追込み");
            this.listTitle.Add("ハンチ");
            this.listTitle.Add("アーチ");
            this.listTitle.Add("通り");
            this.listTitle.Add("左端部 切り欠き");
            this.listTitle.Add("右端部 切り欠き");
            this.listTitle.Add("左端部上 切込み");
            this.listTitle.Add("左端部下 切込み");
            this.listTitle.Add("右端部上 切込み");
            this.listTitle.Add("右端部下 切込み");
            this.listTitle.Add("鋼材組み合わせ");
        }

        /// <summary>
        /// Converts both sides to strings, replacing null strings with empty ones and formatting
        /// doubles to one decimal place. Each list ends with 42 non-null entries that line up with
        /// listTitle.
        /// </summary>
        public void UpdateDataList()
        {
            // Clearing first keeps a repeated call from appending a second set of 42 values after
            // the first.
            this.listLeftData.Clear();
            this.listRightData.Clear();

            // The null checks cover strings that CopyToLeft or a caller set to null after the
            // constructor's empty defaults, so no list entry is ever null.
            this.listLeftData.Add(No == null ? "" : No);
            this.listLeftData.Add(Remarks == null ? "" : Remarks);
            this.listLeftData.Add(OutputFilename == null ? "" : OutputFilename);
            this.listLeftData.Add(OutputDateTime == null ? "" : OutputDateTime);
            this.listLeftData.Add(Group == null ? "" : Group);
            this.listLeftData.Add(Kuben == null ? "" : Kuben);
            this.listLeftData.Add(Koku == null ? "" : Koku);
            this.listLeftData.Add(Gai == null ? "" : Gai);
            // F1 rounds to one decimal using the current culture, so 12.34 appears as "12.3", or
            // "12,3" under a comma-decimal culture.
            this.listLeftData.Add(SeTsu.ToString("F1"));
            this.listLeftData.Add(BuzaiName == null ? "" : BuzaiName);
            this.listLeftData.Add(dataName == null ? "" : dataName);
            this.listLeftData.Add(ProductName == null ? "" : ProductName);
            this.listLeftData.Add(materal == null ? "" : materal);
            this.listLeftData.Add(Size == null ? "" : Size);
            this.listLeftData.Add(Length.ToString("F1"));
            this.listLeftData.Add(LeftJoint == null ? "" : LeftJoint);
            this.listLeftData.Add(RightJoint == null ? "" : RightJoint);
            this.listLeftData.Add(Category == null ? "" : Category);
            this.listLeftData.Add(PaintName == null ? "" : PaintName);
            this.listLeftData.Add(Tataketa == null ? "" : Tataketa);
            this.listLeftData.Add(shipTo == null ? "" : shipTo);
            this.listLeftData.Add(count.ToString());
            this.listLeftData.Add(LeftFlg.ToString("F1"));
            this.listLeftData.Add(Leftweb.ToString("F1"));
            this.listLeftData.Add(LeftwebAdd.ToString("F1"));
            this.listLeftData.Add(LeftTopRongAdd.ToString("F1"));
            this.listLeftData.Add(LeftBottomRongAdd.ToString("F1"));
            this.listLeftData.Add(RightFlg.ToString("F1"));
            this.listLeftData.Add(RightWeb.ToString("F1"));
            this.listLeftData.Add(RightWebAdd.ToString("F1"));
            this.listLeftData.Add(RightTopRongAdd.ToString("F1"));
            this.listLeftData.Add(RightBottomRongAdd.ToString("F1"));
            this.listLeftData.Add(Hachi == null ? "" : Hachi);
            this.listLeftData.Add(achi == null ? "" : achi);
            this.listLeftData.Add(Tori == null ? "" : Tori);
            this.listLeftData.Add(Leftside == null ? "" : Leftside);
            this.listLeftData.Add(RightSide == null ? "" : RightSide);
            this.listLeftData.Add(LeftTopside.ToString("F1"));
            this.listLeftData.Add(LeftBottomside.ToString("F1"));
            this.listLeftData.Add(RightTopside.ToString("F1"));
            this.listLeftData.Add(RightBottomside.ToString("F1"));
            this.listLeftData.Add(Kumiawasei == null ? "" : Kumiawasei);

            // The right list repeats the left sequence field for field, so listLeftData[i] and
            // listRightData[i] always hold the same field from the two records.
            this.listRightData.Add(Right_No == null ? "" : Right_No);
            this.listRightData.Add(Right_Remarks == null ? "" : Right_Remarks);
            this.listRightData.Add(Right_OutputFilename == null ? "" : Right_OutputFilename);
            this.listRightData.Add(Right_OutputDateTime == null ? "" : Right_OutputDateTime);
            this.listRightData.Add(Right_Group == null ? "" : Right_Group);
            this.listRightData.Add(Right_Kuben == null ? "" : Right_Kuben);
            this.listRightData.Add(Right_Koku == null ? "" : Right_Koku);
            this.listRightData.Add(Right_Gai == null ? "" : Right_Gai);
            this.listRightData.Add(Right_SeTsu.ToString("F1"));
            this.listRightData.Add(Right_BuzaiName == null ? "" : Right_BuzaiName);
            this.listRightData.Add(Right_dataName == null ? "" : Right_dataName);
            this.listRightData.Add(Right_ProductName == null ? "" : Right_ProductName);
            this.listRightData.Add(Right_materal == null ? "" : Right_materal);
            this.listRightData.Add(Right_Size == null ? "" : Right_Size);
            this.listRightData.Add(Right_Length.ToString("F1"));
            this.listRightData.Add(Right_LeftJoint == null ? "" : Right_LeftJoint);
            this.listRightData.Add(Right_RightJoint == null ? "" : Right_RightJoint);
            this.listRightData.Add(Right_Category == null ? "" : Right_Category);
            this.listRightData.Add(Right_PaintName == null ? "" : Right_PaintName);
            this.listRightData.Add(Right_Tataketa == null ? "" : Right_Tataketa);
            this.listRightData.Add(Right_shipTo == null ? "" : Right_shipTo);
            // Right_count is written as an integer, matching the left count column at index 21.
            this.listRightData.Add(Right_count.ToString());
            this.listRightData.Add(Right_LeftFlg.ToString("F1"));
            this.listRightData.Add(Right_Leftweb.ToString("F1"));
            this.listRightData.Add(Right_LeftwebAdd.ToString("F1"));
            this.listRightData.Add(Right_LeftTopRongAdd.ToString("F1"));
            this.listRightData.Add(Right_LeftBottomRongAdd.ToString("F1"));
            this.listRightData.Add(Right_RightFlg.ToString("F1"));
            this.listRightData.Add(Right_RightWeb.ToString("F1"));
            this.listRightData.Add(Right_RightWebAdd.ToString("F1"));
            this.listRightData.Add(Right_RightTopRongAdd.ToString("F1"));
            this.listRightData.Add(Right_RightBottomRongAdd.ToString("F1"));
            this.listRightData.Add(Right_Hachi == null ? "" : Right_Hachi);
            this.listRightData.Add(Right_achi == null ? "" : Right_achi);
            this.listRightData.Add(Right_Tori == null ? "" : Right_Tori);
            this.listRightData.Add(Right_Leftside == null ? "" : Right_Leftside);
            this.listRightData.Add(Right_RightSide == null ? "" : Right_RightSide);
            this.listRightData.Add(Right_LeftTopside.ToString("F1"));
            this.listRightData.Add(Right_LeftBottomside.ToString("F1"));
            this.listRightData.Add(Right_RightTopside.ToString("F1"));
            this.listRightData.Add(Right_RightBottomside.ToString("F1"));
            this.listRightData.Add(Right_Kumiawasei == null ? "" : Right_Kumiawasei);
        }

        /// <summary>
        /// Overwrites every left property that UpdateDataList emits with the matching property of
        /// obj. It does not rebuild the lists, so UpdateDataList must run afterward for the change
        /// to show; a null obj throws NullReferenceException on the first read.
        /// </summary>
        public void CopyToLeft(CsvEntity obj)
        {
            this.No = obj.No;
            this.Remarks = obj.Remarks;
            this.OutputFilename = obj.OutputFilename;
            this.OutputDateTime = obj.OutputDateTime;
            this.Group= obj.Group;
            this.Kuben = obj.Kuben;
            this.Koku = obj.Koku;
            this.Gai = obj.Gai;
            this.SeTsu = obj.SeTsu;
            this.BuzaiName = obj.BuzaiName;
            this.dataName= obj.dataName;
            this.ProductName = obj.ProductName;
            this.materal = obj.materal;
            this.Size = obj.Size;
            this.Length = obj.Length;
            this.LeftJoint = obj.LeftJoint;
            this.RightJoint = obj.RightJoint;
            this.Category = obj.Category;
            this.PaintName = obj.PaintName;
            this.Tataketa = obj.Tataketa;
            this.shipTo = obj.shipTo;
            // count is copied as-is; if CopyToLeft is never called, it keeps the int default of 0.
            this.count = obj.count;
            this.LeftFlg = obj.LeftFlg;
            this.Leftweb = obj.Leftweb;
            this.LeftwebAdd = obj.LeftwebAdd;
            this.LeftTopRongAdd = obj.LeftTopRongAdd;
            this.LeftBottomRongAdd = obj.LeftBottomRongAdd;
            this.RightFlg = obj.RightFlg;
            this.RightWeb = obj.RightWeb;
            this.RightWebAdd = obj.RightWebAdd;
            this.RightTopRongAdd = obj.RightTopRongAdd;
            this.RightBottomRongAdd = obj.RightBottomRongAdd;
            this.Hachi = obj.Hachi;
            this.achi = obj.achi;
            this.Tori = obj.Tori;
            this.Leftside = obj.Leftside;
            this.RightSide = obj.RightSide;
            this.LeftTopside = obj.LeftTopside;
            this.LeftBottomside = obj.LeftBottomside;
            this.RightTopside = obj.RightTopside;
            this.RightBottomside = obj.RightBottomside;
            this.Kumiawasei = obj.Kumiawasei;
        }

        /// <summary>
        /// Reads the same CsvEntity properties as CopyToLeft but writes their Right_ counterparts
        /// and leaves the left side untouched, so the two calls can run in either order.
        /// </summary>
        public void CopyToRight(CsvEntity obj)
        {
            this.Right_No = obj.No;
            this.Right_Remarks = obj.Remarks;
            this.Right_OutputFilename = obj.OutputFilename;
            this.Right_OutputDateTime = obj.OutputDateTime;
            this.Right_Group = obj.Group;
            this.Right_Kuben = obj.Kuben;
            this.Right_Koku = obj.Koku;
            this.Right_Gai = obj.Gai;
            this.Right_SeTsu = obj.SeTsu;
            this.Right_BuzaiName = obj.BuzaiName;
            this.Right_dataName = obj.dataName;
            this.Right_ProductName = obj.ProductName;
            this.Right_materal = obj.materal;
            this.Right_Size = obj.Size;
            this.Right_Length = obj.Length;
            this.Right_LeftJoint = obj.LeftJoint;
            this.Right_RightJoint = obj.RightJoint;
            this.Right_Category = obj.Category;
            this.Right_PaintName = obj.PaintName;
            this.Right_Tataketa = obj.Tataketa;
            this.Right_shipTo = obj.shipTo;
            // obj.count is assigned directly to Right_count; the Default attribute on Right_count
            // only affects CsvHelper reading, not this plain assignment.
            this.Right_count = obj.count;
            this.Right_LeftFlg = obj.LeftFlg;
            this.Right_Leftweb = obj.Leftweb;
            this.Right_LeftwebAdd = obj.LeftwebAdd;
            this.Right_LeftTopRongAdd = obj.LeftTopRongAdd;
            this.Right_LeftBottomRongAdd = obj.LeftBottomRongAdd;
            this.Right_RightFlg = obj.RightFlg;
            this.Right_RightWeb = obj.RightWeb;
            this.Right_RightWebAdd = obj.RightWebAdd;
            this.Right_RightTopRongAdd = obj.RightTopRongAdd;
            this.Right_RightBottomRongAdd = obj.RightBottomRongAdd;
            this.Right_Hachi = obj.Hachi;
            this.Right_achi = obj.achi;
            this.Right_Tori = obj.Tori;
            this.Right_Leftside = obj.Leftside;
            this.Right_RightSide = obj.RightSide;
            this.Right_LeftTopside = obj.LeftTopside;
            this.Right_LeftBottomside = obj.LeftBottomside;
            this.Right_RightTopside = obj.RightTopside;
            this.Right_RightBottomside = obj.RightBottomside;
            this.Right_Kumiawasei = obj.Kumiawasei;
        }
    }
}
