/*
 * Compares two strings, treating null and empty as equal; otherwise it uses ordinal equality, so
 * "a" and "A" differ.
 */
using System;

namespace Dxf2Excel
{
    internal static class Comparison
    {
        public static bool AreEqual(this String a,string b)
        {
            if (String.IsNullOrEmpty(a) == true)
            {
                return String.IsNullOrEmpty(b);
            }

            return String.Equals(a, b);
        }
    }
}
