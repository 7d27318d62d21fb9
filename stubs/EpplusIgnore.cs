// Stand-in for OfficeOpenXml.Attributes.EpplusIgnore. EPPlus 5 and newer hold this attribute but
// carry a non-commercial licence, and EPPlus 4.5.3.3, used here, lacks it. 4.5.3.3's
// LoadFromCollection writes public properties only, so the two fields marked with it
// (compareResult, skipflag) stay out of the sheet without it doing anything.
using System;

namespace OfficeOpenXml.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class EpplusIgnore : Attribute
    {
    }
}
