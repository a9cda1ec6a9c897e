using Brarara;

namespace MidaLix
{
	/// <summary>
	/// Class extending the Armaster class.
	/// </summary>
	class ArmasterEx : Armaster
	{
    /// <summary>
    /// Constructor.
    /// </summary>
    internal ArmasterEx(ref SqlInterface SQLInt)
			: base(ref SQLInt)
		{

		}

    /// <summary>
    /// Returns the TAX_EXEMPTION for a specific index.
    /// </summary>
    internal string TAX_EXEMPTIONS(int iIndex)
    {
      // Valid indexes are 1 to 6; anything else returns an empty string, the same as a blank
      // exemption.
      switch (iIndex)
      {
        case 1: return TAX_EXEMPTION1;
        case 2: return TAX_EXEMPTION2;
        case 3: return TAX_EXEMPTION3;
        case 4: return TAX_EXEMPTION4;
        case 5: return TAX_EXEMPTION5;
        case 6: return TAX_EXEMPTION6;
        default: return string.Empty;
      }
    }

    /// <summary>
    /// Returns the DELIVERY_RUN for a specific index.
    /// </summary>
    internal string DELIVERY_RUNS(int iIndex)
    {
      // Valid indexes are 1 to 7; anything else returns an empty string.
      switch (iIndex)
      {
        case 1: return DELIVERY_RUN1;
        case 2: return DELIVERY_RUN2;
        case 3: return DELIVERY_RUN3;
        case 4: return DELIVERY_RUN4;
        case 5: return DELIVERY_RUN5;
        case 6: return DELIVERY_RUN6;
        case 7: return DELIVERY_RUN7;
        default: return string.Empty;
      }
    }

    /// <summary>
    /// Returns the DROP_SEQUENCE for a specific index.
    /// </summary>
    internal decimal DROP_SEQUENCES(int iIndex)
    {
      // Valid indexes are 1 to 7; anything else returns zero, so an out-of-range index looks like
      // a zero drop sequence.
      switch (iIndex)
      {
        case 1: return DROP_SEQUENCE1;
        case 2: return DROP_SEQUENCE2;
        case 3: return DROP_SEQUENCE3;
        case 4: return DROP_SEQUENCE4;
        case 5: return DROP_SEQUENCE5;
        case 6: return DROP_SEQUENCE6;
        case 7: return DROP_SEQUENCE7;
        default: return 0;
      }
    }
	}
}
