/*
 * Exposes the fifteen numbered PRICE properties inherited from Samaster through one index-based
 * lookup, letting callers select a price by number; the constructor hands the SqlInterface
 * reference straight to the base class.
 */
using Brarara;

namespace MidaLix
{
	/// <summary>
	/// Class extending the Samaster class.
	/// </summary>
	class SamasterEx : Samaster
	{
		internal SamasterEx(ref SqlInterface SQLInt)
			: base(ref SQLInt)
		{

		}

    internal decimal PRICES(int iIndex)
    {
      switch (iIndex)
      {
        case 1: return PRICE1;
        case 2: return PRICE2;
        case 3: return PRICE3;
        case 4: return PRICE4;
        case 5: return PRICE5;
        case 6: return PRICE6;
        case 7: return PRICE7;
        case 8: return PRICE8;
        case 9: return PRICE9;
        case 10: return PRICE10;
        case 11: return PRICE11;
        case 12: return PRICE12;
        case 13: return PRICE13;
        case 14: return PRICE14;
        case 15: return PRICE15;
        // Out-of-range indexes, including 0, give 0.0000M rather than an exception.
        default: return 0.0000M;
      }
    }
	}
}
