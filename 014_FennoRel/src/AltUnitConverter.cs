using System;
using Brarara;

namespace FennoRel
{
    /// <summary>
    /// Converts a stock item's quantities between its base unit and its alternative unit.
    /// SAMASTER.CONV_FACTOR is the number of alternative units in one base unit, as the invoice
    /// lines use it (ALT_QTY = QUANTITY * CONV_FACTOR); a zero factor means the item has no
    /// alternative unit and the quantity is returned unchanged. Results are rounded half away from
    /// zero to the decimal places of the unit they are in.
    /// </summary>
    internal static class AltUnitConverter
    {
        internal static decimal ConvertBaseToAltUnit(decimal dcBaseQuantity, Samaster SAMASTER)
        {
            if (SAMASTER.CONV_FACTOR == 0M) return dcBaseQuantity;
            return Math.Round(dcBaseQuantity * SAMASTER.CONV_FACTOR, (int)SAMASTER.ALT_DEC_PLACES, MidpointRounding.AwayFromZero);
        }

        internal static decimal ConvertAltToBaseUnit(decimal dcAltQuantity, Samaster SAMASTER)
        {
            if (SAMASTER.CONV_FACTOR == 0M) return dcAltQuantity;
            return Math.Round(dcAltQuantity / SAMASTER.CONV_FACTOR, (int)SAMASTER.DECIMAL_PLACES, MidpointRounding.AwayFromZero);
        }
    }
}
