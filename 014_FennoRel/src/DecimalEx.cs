using System;
using System.Globalization;

namespace FennoRel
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

  }
}
