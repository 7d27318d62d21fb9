/*
 * Compares doubles with a fixed tolerance, treating values less than 0.1 apart as equal.
 */
using System;

namespace Dxf2Excel
{
    public static class DoubleExtension
    {
        public static bool Equals1DigitPrecision(this double left, double right)
        {
            return Math.Abs(left - right) < 0.1;
        }
    }
}
