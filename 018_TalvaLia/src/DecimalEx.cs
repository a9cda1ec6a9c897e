using System;

using Brarara;
using System.Windows.Forms;


namespace TalvaLia
{
    /// <summary>
    /// Truncate cuts toward zero: Truncate(3.4567, 2) gives 3.45, and Truncate(-3.4567, 2) gives
    /// -3.45. A negative place count returns the value unchanged. Its divider is an int equal to 10
    /// to the power of the places, e.g. 1000 for 3 places. DecimalPlaces ignores the sign and
    /// trailing zeros, so with a '.' decimal separator 12.3400 counts 2 and 5.000 counts 0.
    /// </summary>
    internal static class DecimalEx
    {
        /// <summary>
        /// Rounds a decimal using MidpointRounding.AwayFromZero.
        /// </summary>
        /// <param name="Decimal">The decimal to round, to 2 places.</param>
        /// <returns>A decimal rounded to 2 places.</returns>
        internal static decimal Round(this decimal Decimal)
        {
            // Two places is the default, and midpoints move away from zero. So 2.345 gives 2.35
            // and -2.345 gives -2.35.
            return Round(Decimal, 2);
        }
        /// <summary>
        /// Rounds a decimal using MidpointRounding.AwayFromZero.
        /// </summary>
        /// <param name="Decimal">The decimal to round.</param>
        /// <param name="DecimalPlaces">Number of decimal places to round.</param>
        /// <returns>A decimal rounded to DecimalPlaces.</returns>
        internal static decimal Round(this decimal Decimal, int DecimalPlaces)
        {
            // This function provides a simpler interface to call Math.Round to round the decimal.
            // This method uses AwayFromZero as opposed to the ToEven method to round,
            // so 3.205 rounds to 3.21 rather than 3.20.

            return Math.Round(Decimal, DecimalPlaces, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Truncates a decimal to decimal places required.
        /// </summary>
        /// <param name="Decimal">The decimal to truncate.</param>
        /// <param name="Decimal_Places">The count of decimal places required to keep.</param>
        /// <returns>Returns Decimal to Decimal_Places.</returns>
        internal static decimal Truncate(this decimal Decimal, int Decimal_Places)
        {
            // Provides value to return
            if (Decimal_Places < 0) return Decimal;
            // if the decimal_places required are 0 use the simple standard '.NET function
            if (Decimal_Places == 0) return decimal.Truncate(Decimal);
            // else we have to do some more processing to truncate to decimal places
            decimal TruncatedDecimal = decimal.Truncate(Decimal);
            // if the truncated decimal is equal to the decimal pass it as is ... no processing needed.
            if (TruncatedDecimal == Decimal) return Decimal;
            // find the difference between the source and the truncated to get the truncated fraction
            decimal TruncatedDifference = Decimal - TruncatedDecimal;
            // set the divider (rounding factor) to 10 ^ the required number of decimal places. i.e ^ 3
            // for 3 decimal places
            int Divider = (int)Math.Pow(10, Decimal_Places);
            // truncate the fractional difference to the required decimal places by applying a decimal
            // truncate to the fraction multiplied by the divider, then divide the answer by the divider.
            TruncatedDecimal = TruncatedDecimal + (decimal.Truncate(TruncatedDifference * Divider) / Divider);
            // finally return the value
            return TruncatedDecimal;
        }

        /// <summary>
        /// Count the number of Decimal Places.
        /// </summary>
        /// <param name="Decimal">The decimal to measure.</param>
        /// <returns>Returns the count of decimal places.</returns>
        internal static int DecimalPlaces(this decimal Decimal)
        {
            // Always work with an absolute value (removes - sign).
            Decimal = Math.Abs(Decimal);
            // Truncate the source so we only have the decimal fraction to work with.
            decimal DecimalPart = Decimal - decimal.Truncate(Decimal);
            // If the fraction = 0 we know we don't have any decimal places.
            if (DecimalPart == 0) return 0;
            // Else we need to get the number of places of the string representing the decimal
            // fraction so we remove all preceding zero's and any decimal point, then we trim
            // trailing zeros as they don't count as decimal places.
            string sDecimalPart = DecimalPart.ToString().TrimStart('0').TrimStart('.').TrimEnd('0');
            // Finally return the count of strings equivalent to the number of decimal places as an integer.
            return sDecimalPart.Length;
        }
    }
}
