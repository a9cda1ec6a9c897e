/*
 * Gives index-based access to the thirteen numbered PERIOD_NAME properties inherited from Syscont,
 * so a period number can be turned into its name; indexes outside 1 to 13 return an empty string.
 */
using Brarara;

namespace MidaLix
{
	/// <summary>
	/// Class extending the Syscont class.
	/// </summary>
	class SyscontEx : Syscont
	{
		internal SyscontEx(ref SqlInterface SQLInt)
			: base(ref SQLInt)
		{

		}

		internal string PERIOD_NAMES(int iIndex)
		{
			switch (iIndex)
			{
				case 1: return PERIOD_NAME_1;
				case 2: return PERIOD_NAME_2;
				case 3: return PERIOD_NAME_3;
				case 4: return PERIOD_NAME_4;
				case 5: return PERIOD_NAME_5;
				case 6: return PERIOD_NAME_6;
				case 7: return PERIOD_NAME_7;
				case 8: return PERIOD_NAME_8;
				case 9: return PERIOD_NAME_9;
				case 10: return PERIOD_NAME_10;
				case 11: return PERIOD_NAME_11;
				case 12: return PERIOD_NAME_12;
				case 13: return PERIOD_NAME_13;
				default: return string.Empty;
			}
		}
	}
}
