/*
 * String helpers written as extension methods, several using 1-based positions in the style of
 * Left, Right and Mid. Each one returns a new string and leaves its input as it is. Most return an
 * empty string or the input itself for zero, negative or out-of-range lengths and positions
 * instead of throwing.
 */
using System;

namespace TalvaLia
{
    static class StringEx
    {
        /// <summary>
        /// A string holding only whitespace counts as blank, because Trim removes all leading and
        /// trailing white space before the comparison.
        /// </summary>
        internal static bool IsBlank(this string String)
        {
            return String.Trim().Equals(string.Empty);
        }

        /// <summary>
        /// A string already within Length comes back untouched, trailing spaces included. A longer
        /// one is trimmed at both ends first and cut only if it is still too long. For example, '
        /// AB  ' with Length 4 returns 'AB', and 'ABCDEF' with Length 4 returns 'ABCD'.
        /// </summary>
        internal static string Truncate(this string String, int Length)
        {
            // if the supplied string is shorter than the maximum, return it
            if (String.Length <= Length) return String;

            // trim the string of trailing spaces
            String = String.Trim();

            // return the smaller string
            if (String.Length > Length) return String.Substring(0, Length);

            return String;
        }

        internal static string Pad(this string String, int Length)
        {
            return Pad(String, Length, ' ');
        }

        /// <summary>
        /// Length 0 gives an empty string and a negative Length returns the input. A positive
        /// Length pads on the right but never shortens a longer string, since PadRight returns such
        /// input unchanged.
        /// </summary>
        internal static string Pad(this string String, int Length, char Character)
        {
            if (Length == 0) return string.Empty;
            if (Length > 0) return String.PadRight(Length, Character);
            return String;
        }

        /// <summary>
        /// Returns false early when SubString is longer than Length, then applies the plain
        /// containment test.
        /// </summary>
        internal static bool In(this string SubString, int Length, string String)
        {
            if (SubString.Length > Length) return false;
            return In(SubString, String);
        }

        internal static bool In(this string SubString, string String)
        {
            // An empty SubString is found only in an empty String, unlike IndexOf, which would
            // match an empty search string anywhere.
            if (SubString.Equals(string.Empty) && !String.Equals(string.Empty)) return false;
            if (SubString.Equals(string.Empty) && String.Equals(string.Empty)) return true;
            return (String.IndexOf(SubString) >= 0);
        }

        internal static string Left(this string String, int Length)
        {
            if (Length <= 0) return string.Empty;
            if (String.Equals(string.Empty)) return string.Empty;
            if (Length > String.Length) return String;
            return String.Substring(0, Length);
        }

        internal static string Right(this string String, int Length)
        {
            if (Length <= 0) return string.Empty;
            if (String.Equals(string.Empty)) return string.Empty;
            if (Length > String.Length) return String;
            // Position is 1-based. For 'ABCDE' with Length 2 it is 4, and Substring(3, 2) yields
            // 'DE'.
            int Position = String.Length - Length + 1;
            return String.Substring(Position - 1, Length);
        }

        internal static string Mid(this string String, int Length, int Position)
        {
            if (Length <= 0) return string.Empty;
            if (Position <= 0) return string.Empty;
            if (String.Equals(string.Empty)) return string.Empty;
            if (Position > String.Length) return string.Empty;
            // Length is clipped at the end of the string. For 'ABCDE' with Length 3 and Position
            // 4, MidLength 6 is clipped to 5, Length becomes 2 and the result is 'DE'.
            int MidLength = Position + Length - 1;
            if (MidLength > String.Length) MidLength = String.Length;
            Length = (ushort)(MidLength - Position + 1);
            return String.Substring(Position - 1, Length);
        }

        /// <summary>
        /// Inserts String into Target at a 1-based Position, then cuts the result to TargetLength.
        /// When Position lies past the end of Target, Target is first space-padded to Position - 1:
        /// 'AB' into 'XY' at Position 5 gives 'XY  AB', while at Position 2 it gives 'XABY'. An
        /// empty String returns Target as it is.
        /// </summary>
        internal static string Insert(this string String, string Target, int Position, int TargetLength)
        {
            if (String.Equals(string.Empty)) return Target;
            if (Position <= 0) return String;
            if (TargetLength <= 0) return String;
            if (Position > Target.Length)
                Target = Target.PadRight(Position - 1, ' ') + String;
            else
                Target = Target.Substring(0, Position - 1) + String + Target.Substring(Position - 1);
            if (Target.Length <= TargetLength)
                return Target;

            return Target.Substring(0, TargetLength);
        }
    }
}
