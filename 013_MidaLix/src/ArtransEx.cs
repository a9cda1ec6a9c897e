/*
 * Maps an index from 1 to 6 onto the matching numbered TAX_AMOUNT property inherited from Artrans,
 * so callers can loop over tax amounts; any other index yields zero.
 */
using Brarara;

namespace MidaLix
{
  /// <summary>
  /// Class extending the Artrans class.
  /// </summary>
  class ArtransEx : Artrans
  {
    internal ArtransEx(ref SqlInterface SQLInt)
      : base(ref SQLInt)
    {

    }

    internal decimal TAX_AMOUNTS(int iIndex)
    {
      switch (iIndex)
      {
        case 1: return TAX_AMOUNT1;
        case 2: return TAX_AMOUNT2;
        case 3: return TAX_AMOUNT3;
        case 4: return TAX_AMOUNT4;
        case 5: return TAX_AMOUNT5;
        case 6: return TAX_AMOUNT6;
        default: return 0.00M;
      }
    }

  }
}
