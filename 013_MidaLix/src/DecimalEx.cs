using System;
using System.Globalization;

namespace MidaLix
{
	/// <summary>
	/// Extensions of the decimal type.
	/// </summary>
	class DecimalEx
	{
    /// <summary>
    /// Rounds to two places with midpoint away from zero, so 2.345 becomes 2.35 and -2.345 becomes
    /// -2.35.
    /// </summary>
    internal decimal Round(decimal Decimal)
    {
      return (Round(Decimal, 2));
    }

    /// <summary>
    /// Round the decimal value to the given number of decimal placess.
    /// </summary>
    /// <param name="Decimal">The existing decimal value.</param>
    /// <param name="DecimalPlaces">The number of decimal places to round to.</param>
    /// <returns>The rounded decimal value.</returns>
    internal decimal Round(decimal Decimal, int DecimalPlaces)
    {
      // AwayFromZero is stated because Math.Round otherwise rounds to even, which would turn 2.345
      // into 2.34.
      return Math.Round(Decimal, DecimalPlaces, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Truncate the decimal value by the given number of decimal places;
    /// The decimal value is truncated without rounding.
    /// </summary>
    /// <param name="Decimal">The existing decimal value.</param>
    /// <param name="Decimal_Places">The number of decimal places to truncate by.</param>
    /// <returns>The truncated decimal value.</returns>
    internal decimal Truncate(decimal Decimal, int Decimal_Places)
    {
      decimal iLarge;
      decimal dLarge;
      decimal dSmall;
      int Places;

      // A negative place count leaves the value unchanged.
      if (Decimal_Places < 0)
      {
        return (Decimal);
      }
      if (Decimal_Places == 0)
      {
        return (decimal.Truncate(Decimal));
      }

      iLarge = decimal.Truncate(Decimal);
      // A whole number has nothing to cut, so it is returned as is.
      if (iLarge == Decimal)
      {
        return (Decimal);
      }

      dLarge = Decimal - iLarge;

      // 10 to the power of the place count, e.g. 2 places gives 100. It is held in an int, so the
      // place count must stay small enough for the power to fit.
      Places = (int)(Math.Pow(10, Decimal_Places));

      // Cuts the fraction toward zero: 3.14159 with 2 places gives 0.14159 * 100 = 14.159,
      // truncated to 14, divided by 100 = 0.14, and the result is 3.14. A negative value such as
      // -3.149 gives -3.14.
      dSmall = decimal.Truncate(dLarge * Places) / Places;

      return (iLarge + dSmall);
    }

    /// <summary>
    /// Determine the number of decimal places in this value, excluding trailing zeros.
    /// </summary>
    /// <param name="Decimal">the decimal value.</param>
    /// <returns>The number of decimal places in this value, excluding trailing zeros.</returns>
    internal int DecimalPlaces(decimal Decimal)
    {
      decimal decPositiveVal;
      decimal decTruncated;
      String dtString;

      // Works on the absolute value so a minus sign never reaches the string count below.
      decPositiveVal = Math.Abs(Decimal);

      decTruncated = decPositiveVal - decimal.Truncate(decPositiveVal);
      if (decTruncated == 0)
      {
        return (0);
      }

      // For 12.3400 the fraction prints as "0.3400"; stripping the leading zero, the point and the
      // trailing zeros leaves "34", so the result is 2.
      dtString = decTruncated.ToString(CultureInfo.InvariantCulture).TrimStart(new char[] { '0' }).TrimStart(new char[] { '.' }).TrimEnd(new char[] { '0' });

      return (dtString.Length);
    }
  }
}
