using System;

namespace FennoRel
{
	/// <summary>
	/// Extensions to the string type.
	/// </summary>
	class StringEx
	{
    /// <summary>
    /// Test whether a string is blank.
    /// </summary>
    internal bool IsBlank(string String)
    {
      // Whitespace-only strings count as blank. A null string throws here.
      return (String.Trim().Equals(string.Empty));
    }

    /// <summary>
    /// Determine whether a character string is contained in another, with consideration of the maximum length to search in.
    /// </summary>
    /// <param name="SubString">The substring you are seeking in the main string.</param>
    /// <param name="SubStringLength">The maximum length of the target substring.</param>
    /// <param name="String">The main string to search within.</param>
    internal bool In(string SubString, int SubStringLength, string String)
    {
      // A substring longer than the allowed maximum is treated as not found, even if it occurs in
      // the main string.
      if (SubString.Length > SubStringLength)
      {
        return (false);
      }
      return (In(SubString, String));
    }

    /// <summary>
    /// Determine whether a character string is contained in another.
    /// </summary>
    /// <param name="SubString">The substring you are seeking in the main string.</param>
    /// <param name="String">The main string to search within.</param>
    internal bool In(string SubString, string String)
    {
      // An empty substring counts as contained only in an empty string. This departs from IndexOf,
      // which would report an empty substring as found in any string.
      if(SubString.Equals(string.Empty)&&(!String.Equals(string.Empty)))
      {
        return(false);
      }
      if (SubString.Equals(string.Empty) && String.Equals(string.Empty))
      {
        return (true);
      }
      // IndexOf with a string argument uses a culture-sensitive comparison.
      return (String.IndexOf(SubString) >= 0);
    }

    /// <summary>
    /// Take the specfied number of characters, starting at the given position, from the specified string.
    /// </summary>
    /// <param name="String">The string to take the characters from.</param>
    /// <param name="Length">The number of character to take.</param>
    /// <param name="Position">The position to start taking from.</param>
    internal string Mid(string String, int Length, int Position)
    {
      // Position is 1-based. A result that would run past the end is cut at the end of the string:
      // "ABCDE" with length 10 from position 4 gives "DE".
      int End;

      if (!(Length > 0))
      {
        return (string.Empty);
      }
      if (!(Position > 0))
      {
        return (string.Empty);
      }
      if (String.Equals(string.Empty))
      {
        return (string.Empty);
      }

      if (Position > String.Length)
      {
        return (string.Empty);
      }

      End = Position + Length - 1;

      if (End > String.Length)
      {
        End = String.Length;
      }

      // Clamped length is End - Position + 1, e.g. position 4 with end 5 gives 2. The ushort cast
      // wraps values above 65535.
      Length = (ushort)(End - Position + 1);

      return (String.Substring(Position - 1, Length));
    }
	}
}
