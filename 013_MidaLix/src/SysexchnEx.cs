/*
 * Selects one of five numbered SELL_RATE properties inherited from Sysexchn by index; any index
 * outside 1 to 5, such as 0, returns zero.
 */
using Brarara;

namespace MidaLix
{
	/// <summary>
	/// Class extending the Sysexchn class.
	/// </summary>
	class SysexchnEx : Sysexchn
	{
		internal SysexchnEx(ref SqlInterface SQLInt)
			: base(ref SQLInt)
		{

		}

		internal decimal SELL_RATES(int iIndex)
		{
			switch (iIndex)
			{
				case 1: return SELL_RATE1;
				case 2: return SELL_RATE2;
				case 3: return SELL_RATE3;
				case 4: return SELL_RATE4;
				case 5: return SELL_RATE5;
				default: return 0;
			}
		}
	}
}
