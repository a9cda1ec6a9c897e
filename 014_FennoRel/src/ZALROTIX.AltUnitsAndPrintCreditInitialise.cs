/*
 * Provides the quantity, price and lookup helpers used when printing a credit, plus the setup and
 * teardown of the tables that printing needs. Base quantities can be split into whole alternative
 * units plus a remainder and shown as text, and prices and quantities can be converted between
 * base and customer units using 'N', 'D' or round-up rules. The helpers share table objects held
 * as fields, such as SAMASTER, SACUSSTK, SYSVARS and ARMASTER, together with the FOUND flag. A
 * lookup leaves its matched record in the table buffer, and callers then read fields from it.
 * PrintCredit_Initialise creates and opens those tables, so it must return "OK" before the lookups
 * are used, and PrintCreditCloseTables closes them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarara;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using MireFen;
using System.Xml.Schema;

namespace FennoRel
{   
	public partial class ZALROTIX
    {
        /////////////////////////////////////
        // Alternative Unit Conversion
        /////////////////////////////////////

        private decimal getAltQuantity(decimal dcBaseQuantity)
        {
            // CONV_FACTOR is compared by decimal value, so any zero factor means no alternative
            // unit and the base quantity passes through unchanged; otherwise the conversion uses
            // the current SAMASTER record, so SAMASTER must already be positioned on the stock
            // item.
            if (SAMASTER.CONV_FACTOR.Equals(new decimal(0, 0, 0, false, 2))) 
                return dcBaseQuantity;
            else
                return AltUnitConverter.ConvertBaseToAltUnit(dcBaseQuantity, SAMASTER);
        }

        /// <summary>
        ///  Formats the quantity to support the specified number of Decimal Places (strips-off extra decimal places)
        ///  i.e. FormatDecimalPlaces("24.53", 1) will return "24.5"
        ///  FormatDecimalPlaces("24.53", 3) will return "24.530"
        /// </summary>
        /// <param name="sQuantity"></param>
        /// <param name="iDecPlaces"></param>
        /// <returns></returns>
        public string FormatDecimalPlaces(string sQuantity, int iDecPlaces)
        {
            sQuantity = sQuantity.Trim();
            decimal dColQuantity;
            // Unparsable, blank or zero input becomes a plain zero padded to iDecPlaces, e.g.
            // "abc" with 3 gives "0.000"; a negative count leaves just "0" on this path.
            if (!decimal.TryParse(sQuantity, out dColQuantity) || dColQuantity == decimal.Zero)
            {
                sQuantity = "0";
                if (iDecPlaces > 0)
                    sQuantity = sQuantity + "." + "".PadRight(iDecPlaces, '0');
            }
            else
            {
                if (iDecPlaces < 0)
                    iDecPlaces = 0;

                // With zero places, truncation toward zero drops the whole fraction, so "-24.9"
                // becomes "-24".
                if (iDecPlaces == 0)
                {
                    sQuantity = decimal.Truncate(dColQuantity).ToString();
                }
                else
                {
                    // Scaling up, truncating and scaling back cuts extra digits without rounding:
                    // 24.53 at 1 place is 245.3, truncated to 245, then back to 24.5.
                    decimal dTemp = dColQuantity * (decimal)Math.Pow(10, iDecPlaces);
                    dTemp = decimal.Truncate(dTemp) / (decimal)Math.Pow(10, iDecPlaces);
                    // Only the fraction's digits are kept. For negatives the text reads like
                    // "-0.5", and taking everything after the dot drops that sign.
                    string sDecPlaces = (dTemp - decimal.Truncate(dTemp)).ToString();

                    if (sDecPlaces.IndexOf(".") >= 0)
                        sDecPlaces = sDecPlaces.Remove(0, sDecPlaces.IndexOf(".") + 1);

                    // Decimal arithmetic can lose trailing zeros (24.50 at 3 places leaves a
                    // fraction of 0.5), so the digits are padded to exactly iDecPlaces: "5"
                    // becomes "500".
                    while (sDecPlaces.Length < iDecPlaces)
                    {
                        sDecPlaces += "0";
                    }
                    // The sign comes from the parsed value and the integer part from its absolute
                    // value, because truncating -0.53 gives 0 and would lose the minus: "-0.53" at
                    // 1 place gives "-0.5".
                    sQuantity = (dColQuantity < 0 ? "-" : "") + Math.Abs(decimal.Truncate(dColQuantity)).ToString() + "." + sDecPlaces;
                }
            }
            return sQuantity;
        }

        /// <summary>
        ///  Returns True if Alternative Unit Conversion is a Multiple of the Base Unit 
        /// </summary>
        public bool IsMultOfBaseUnit(decimal dConvFactor, int iBaseDecPlaces)
        {
            if (iBaseDecPlaces < 0)
                iBaseDecPlaces = 0;

            // The factor counts as a multiple when scaling it by 10 to the power of the base
            // places gives a whole number: 0.25 with 2 places gives 25, true; 0.125 with 2 places
            // gives 12.5, false.
            int iTemp = (int)Math.Pow(10, iBaseDecPlaces);

            return (dConvFactor * iTemp == decimal.Truncate(dConvFactor * iTemp));
        }

        /// <summary>
        /// Returns the Quantity in Alternative Unit of Measure and Quantity in Base Unit of Measure
        /// </summary>
        public void getAltBaseQty(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvFactor, out int iAltQty, out decimal dBaseQty)
        {
            // The quantity is split only for a positive factor that fits the base precision;
            // otherwise everything stays in base units. For example, a total of 10.5 with factor 4
            // at 2 places gives 2 alternative units and 2.50 base.
            if (dConvFactor > 0 && IsMultOfBaseUnit(dConvFactor, iBaseDecPlaces))
            {
                // Truncation is toward zero, so -10.5 with factor 4 gives -2 units and a remainder
                // of -2.5; both parts keep the sign of the total.
                iAltQty = (int)decimal.Truncate(dBaseQtyTotal / dConvFactor);
                // The remainder goes through FormatDecimalPlaces and back to decimal, which cuts
                // it to iBaseDecPlaces without rounding.
                dBaseQty = Convert.ToDecimal(this.FormatDecimalPlaces((dBaseQtyTotal - (iAltQty * dConvFactor)).ToString(), iBaseDecPlaces));
            }
            else
            {
                iAltQty = 0;
                // In this branch dBaseQty is the whole total cut to the base precision.
                dBaseQty = Convert.ToDecimal(this.FormatDecimalPlaces(dBaseQtyTotal.ToString(), iBaseDecPlaces));
            }            
        }

        /// <summary>
        /// Returns Qty as 1+0.25 or -1+0.25 format and Sorted Base Unit starts with +/-
        /// Automatically reformat Quantity according to Decimal Places
        /// </summary>
        public string getCombinedQty_E(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvFactor, int iAltQty, decimal dBaseQty)
        {
            string sCombinedQty;

            // This uses the same test as getAltBaseQty, so the two must get the same total, places
            // and factor for the parts to match the chosen form.
            if (dConvFactor > 0 && IsMultOfBaseUnit(dConvFactor, iBaseDecPlaces))
            {
                // An int zero has no sign, so a negative total smaller than one alternative unit
                // is written with a leading "-0": -0.5 with factor 4 and 2 places gives "-0+0.50".
                if (dBaseQtyTotal < 0 && iAltQty == 0)
                    sCombinedQty = "-" + iAltQty.ToString();
                else
                    sCombinedQty = iAltQty.ToString();

                // The base part is written as an absolute value so the sign appears once, at the
                // front: -10.5 with factor 4 gives "-2+2.50".
                sCombinedQty = sCombinedQty + "+" + this.FormatDecimalPlaces(Math.Abs(dBaseQty).ToString(), iBaseDecPlaces); ;
            }
            else
            {
                // Without a usable factor there is no "+", and the base quantity keeps its own
                // sign; getExtendedQty_E relies on the "+" to tell the two forms apart.
                sCombinedQty = this.FormatDecimalPlaces(dBaseQty.ToString(), iBaseDecPlaces);
            }
            
            return sCombinedQty;
        }

        /// <summary>
        /// Returns Qty as 1+0.25 or -1+0.25 format and Sorted Base Unit starts with +/-        
        /// </summary>
        public string getCombinedQty_R(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvFactor, out int iAltQty, out decimal dBaseQty)
        {
            // Both parts are recalculated from the total and returned through the out parameters
            // as well as used for the text, so one call gives both the split and its display.
            this.getAltBaseQty(dBaseQtyTotal, iBaseDecPlaces, dConvFactor, out iAltQty, out dBaseQty);
            return getCombinedQty_E(dBaseQtyTotal, iBaseDecPlaces, dConvFactor, iAltQty, dBaseQty);
        }

        /// <summary>
        /// Returns Quantity as 1 Case + 0.25 Crates or -1 Case + 0.25 Crates format - This function DOES NOT RE-CALCULATE the Quantities
        /// </summary>
        public string getExtendedQty_E(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvfactor, int iAltQty, decimal dBaseQty)
        {
            // The unit names come from the current SAMASTER record, so SAMASTER must be positioned
            // on the stock item whose quantity is shown.
            return getExtendedQty_E(dBaseQtyTotal, iBaseDecPlaces, dConvfactor, iAltQty, dBaseQty, SAMASTER.UNITS, SAMASTER.ALT_UNITS);
        }

        public string getExtendedQty_E(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvfactor, int iAltQty, decimal dBaseQty, string sBaseUnits, string sAltUnits)
        {
            string sCombinedQty = this.getCombinedQty_E(dBaseQtyTotal, iBaseDecPlaces, dConvfactor, iAltQty, dBaseQty);
            // The first "+" marks the split; the base part never holds one, since it is formatted
            // from an absolute value.
            int iPos = sCombinedQty.IndexOf("+");

            if (iPos >= 0)
            {
                // Inserting before the "+" and then appending turns "2+2.50" into "2 CASE+2.50 EA"
                // for alternative unit CASE and base unit EA.
                sCombinedQty = sCombinedQty.Insert(iPos, " " + sAltUnits.Trim());
                sCombinedQty = sCombinedQty + " " + sBaseUnits.Trim();
            }
            else
            {
                // A plain base quantity gets only the base unit, e.g. "2.50 EA".
                sCombinedQty = sCombinedQty + " " + sBaseUnits.Trim();
            }
            return sCombinedQty;
        }

        /////////////////////////
        // Customer Stock
        /////////////////////////

        /// <summary>
        /// Will Return True if the Customer Stock Code is found in SACUSSTK for the Customer,
        /// otherwise for the Central Customer; False if not found
        /// </summary>
        public bool Find_Base_Stock_Code(string sCustomer, string sCentralCustomer, string sCustStockCode)
        {
            // Clear resets the buffer before the key fields are set, so values from an earlier
            // record do not reach the search on key 4.
            SACUSSTK.Clear();
            SACUSSTK.CUSTOMER = sCustomer.Trim();
            SACUSSTK.CUST_STOCK_CODE = sCustStockCode.Trim();
            // Find sets the shared FOUND field; on success the matched record stays in SACUSSTK
            // for the caller to read.
            SACUSSTK.Find(ref FOUND, EQ, 4);           

            if (FOUND)                
                return true;
            else
            {
                // When the central customer is the customer itself (ignoring trailing spaces), a
                // retry would repeat the first search, so the miss is final.
                if (sCentralCustomer.TrimEnd() == sCustomer.TrimEnd())
                    return false;
                else
                {
                    // The retry swaps in the central customer and keeps the same customer stock
                    // code.
                    SACUSSTK.Clear();
                    SACUSSTK.CUSTOMER = sCentralCustomer.Trim();
                    SACUSSTK.CUST_STOCK_CODE = sCustStockCode.Trim();
                    SACUSSTK.Find(ref FOUND, EQ, 4);

                    if (FOUND)
                        return true;
                    else
                        return false;
                }
            }
        }
	
		/// <summary>
        /// Finds the Rounding-Off (to Nearest Cents). 0 means no round-off
        /// </summary>
        private decimal Get_Cust_Price_Rounding_Cents()
        {
            // Reading this setting repositions SYSVARS and overwrites FOUND, so any SYSVARS record
            // a caller was using is lost.
            SYSVARS.Clear();
            SYSVARS.NAME = "SA$CUST$PRICE$ROUND";
            SYSVARS.Find(ref FOUND, EQ, 1);

            if (!FOUND)
                return 0;
            else
            {
                decimal dCents;

                // A missing record, unparsable text or a negative value all give 0, which
                // ConvtBaseToCustPrice_Private treats as no cent rounding.
                if (decimal.TryParse(SYSVARS.VALUE.Trim(), out dCents))
                    return Math.Max(dCents, 0);
                else
                    return 0;
            }     
        }

        /// <summary>
        /// Function to Round Amount to nearest dcCents
        /// Rounding basically works for other currencies too, e.g. Rounding to Euro 0.05
        /// </summary>
        public decimal RoundToNearestCents(decimal dcAmount, decimal dcCents)
        {
            // dcCents must be non-zero, since the amount is divided by it. After rounding to 2
            // places, a non-multiple goes to the nearest whole step: 1.234 with 0.05 becomes 1.23,
            // which is 24.6 steps, rounded to 25, giving 1.25.
            dcAmount = Math.Round(dcAmount, 2, MidpointRounding.AwayFromZero);  //First Round to 2 decimal places

            if ((dcAmount / dcCents) != decimal.Truncate(dcAmount / dcCents))
            {
                decimal dNearestGapTimes = Math.Round(dcAmount / dcCents, 0, MidpointRounding.AwayFromZero);
                dcAmount = dcCents * dNearestGapTimes;
            }

            return dcAmount;
        }

        /// <summary>
        /// Function to Round-Up Amount to nearest dcCents (1.99 for 2 cent, 98.40 for 20 cents, 89.70 for 50 cents)
        /// Rounding basically works for other currencies too, e.g. Rounding to Euro 0.05
        /// </summary>
        public decimal RoundUpToNearestCents(decimal dcAmount, decimal dcCents)
        {
            dcAmount = Math.Round(dcAmount, 2, MidpointRounding.AwayFromZero);  //First Round to 2 decimal places

            // dcCents must be non-zero. A non-multiple goes one step above its truncated count:
            // 98.31 with 0.20 is 491.55 steps, truncated to 491, plus one makes 492, giving 98.40.
            // An exact multiple is returned unchanged.
            if ((dcAmount / dcCents) != decimal.Truncate(dcAmount / dcCents))
            {
                dcAmount = (decimal.Truncate(dcAmount / dcCents) + 1) * dcCents;
            }
            
            return dcAmount;
        }

        /// <summary>
        /// Function to Round-Down Amount to nearest dcCents (1.99 for 2 cent, 98.40 for 20 cents, 89.70 for 50 cents)
        /// Rounding basically works for other currencies too, e.g. Rounding to Euro 0.05
        /// </summary>
        public decimal RoundDownToNearestCents(decimal dcAmount, decimal dcCents)
        {
            dcAmount = Math.Round(dcAmount, 2, MidpointRounding.AwayFromZero);  //First Round to 2 decimal places
            
            // dcCents must be non-zero. Truncation toward zero drops the partial step: 89.73 with
            // 0.50 is 179.46 steps, which becomes 179 steps, giving 89.50.
            if ((dcAmount / dcCents) != decimal.Truncate(dcAmount / dcCents))
            {
                dcAmount = decimal.Truncate(dcAmount / dcCents) * dcCents;
            }

            return dcAmount;
        }

        /// <summary>
        /// Price per customer volume becomes price per base pricing unit, rounded at
        /// iPriceDecPlaces. 10.00 for volume 3 with unit 1 at 2 places is 333.33 hundredths. 'N'
        /// and 'D' give 3.33, and any other flag rounds up to the next step, giving 3.34.
        /// </summary>
        private decimal ConvtCustToBasePrice_Private(decimal dcCustPrice, decimal dcCustVolume, decimal dcBasePricingUnit, ushort iPriceDecPlaces, char cToBasePriRnd)
        {
            // dcCustVolume must be non-zero. Scaling by 10 to the power of iPriceDecPlaces makes
            // the last kept place the units digit, so the rounding below acts at that precision
            // before the value is scaled back.
            decimal dcBasePrice = (dcCustPrice * dcBasePricingUnit) / dcCustVolume;
            dcBasePrice *= (decimal)Math.Pow(10, iPriceDecPlaces);

            // A value already whole at this precision comes through every flag unchanged.
            if (cToBasePriRnd.Equals('N'))
                dcBasePrice = Math.Round(dcBasePrice, 0, MidpointRounding.AwayFromZero);                                
            else if (cToBasePriRnd.Equals('D'))
                dcBasePrice = decimal.Truncate(dcBasePrice);
            else if (dcBasePrice != decimal.Truncate(dcBasePrice))
                dcBasePrice = decimal.Truncate(dcBasePrice) + 1;

            dcBasePrice /= (decimal)Math.Pow(10, iPriceDecPlaces);

            return dcBasePrice;
        }

        /// <summary>
        /// Public wrapper with the same arguments; the work is done in
        /// ConvtCustToBasePrice_Private.
        /// </summary>
        public decimal ConvtCustToBasePrice(decimal dcCustPrice, decimal dcCustVolume, decimal dcBasePricingUnit, ushort iPriceDecPlaces, char cToBasePriRnd)
        {
            return ConvtCustToBasePrice_Private(dcCustPrice, dcCustVolume, dcBasePricingUnit, iPriceDecPlaces, cToBasePriRnd);
        }
      
        private decimal ConvtBaseToCustPrice_Private(decimal dcBasePrice, decimal dcCustVolume, decimal dcBasePricingUnit, ushort iPriceDecPlaces, char cFrBasePriRnd)
        {
            // This reverses the base conversion, and dcBasePricingUnit must be non-zero: 3.33 with
            // unit 1 and volume 3 gives 9.99.
            decimal dcCustPrice = (dcBasePrice / dcBasePricingUnit) * dcCustVolume;

            // The cent-rounding setting is read from SYSVARS on every call, which also repositions
            // SYSVARS.
            decimal dcCustRnd = Get_Cust_Price_Rounding_Cents();

            // With no cent step set, the flag applies at iPriceDecPlaces exactly as in
            // ConvtCustToBasePrice_Private.
            if (dcCustRnd == decimal.Zero)
            {
                dcCustPrice *= (decimal)Math.Pow(10, iPriceDecPlaces);

                if (cFrBasePriRnd.Equals('N'))
                    dcCustPrice = Math.Round(dcCustPrice, 0, MidpointRounding.AwayFromZero);
                else if (cFrBasePriRnd.Equals('D'))
                    dcCustPrice = decimal.Truncate(dcCustPrice);
                else if (dcCustPrice != decimal.Truncate(dcCustPrice))
                    dcCustPrice = decimal.Truncate(dcCustPrice) + 1;

                dcCustPrice /= (decimal)Math.Pow(10, iPriceDecPlaces);
            }
            else
            {
                // With a cent step, iPriceDecPlaces is ignored and the flag picks nearest, down or
                // up to that step: 9.99 with a 0.05 step and 'N' is 199.8 steps, rounded to 200,
                // giving 10.00.
                if (cFrBasePriRnd.Equals('N'))
                    dcCustPrice = RoundToNearestCents(dcCustPrice, dcCustRnd);
                else if (cFrBasePriRnd.Equals('D'))
                    dcCustPrice = RoundDownToNearestCents(dcCustPrice, dcCustRnd);
                else
                    dcCustPrice = RoundUpToNearestCents(dcCustPrice, dcCustRnd);
            }

            return dcCustPrice;
        }

        /// <summary>
        /// Public wrapper over ConvtBaseToCustPrice_Private.
        /// </summary>
        public decimal ConvtBaseToCustPrice(decimal dcBasePrice, decimal dcCustVolume, decimal dcBasePricingUnit, ushort iPriceDecPlaces, char cFrBasePriRnd)
        {
            return ConvtBaseToCustPrice_Private(dcBasePrice, dcCustVolume, dcBasePricingUnit, iPriceDecPlaces, cFrBasePriRnd);
        }

        public ushort GetDecPlaces(decimal dcNumber)
        {
            decimal dcTemp;

            ushort iDecPlaces;
            // This finds the fewest places, from 0 to 10, at which the number is whole: 2.125
            // gives 3 and 4 gives 0. If none of them works, the loop runs out and 11 is returned.
            for (iDecPlaces = 0; iDecPlaces < 11; iDecPlaces++)
            {
                dcTemp = dcNumber * (decimal)Math.Pow(10, iDecPlaces);

                if (dcTemp == decimal.Truncate(dcTemp))
                {
                    break;
                }
            }

            return iDecPlaces;
        }

        /// <summary>
        /// Use this overload when the caller needs no multiple flag; the flag is filled into a
        /// local and discarded.
        /// </summary>
        public decimal ConvtBaseToCustQty(decimal dcBaseQuantity, decimal dcCustVolume, ushort iCustDecPlaces, char cFrBaseQtyRnd)
        {
            bool bMultOfCustUnit = false;            
            return ConvtBaseToCustQty(dcBaseQuantity, dcCustVolume, iCustDecPlaces, cFrBaseQtyRnd, ref bMultOfCustUnit);
        }

        public decimal ConvtBaseToCustQty(decimal dcBaseQuantity, decimal dcCustVolume, ushort iCustDecPlaces, char cFrBaseQtyRnd, ref bool bMultOfCustUnit)
        {
            // dcCustVolume must be non-zero. The quantity is scaled so that iCustDecPlaces become
            // whole units before testing and rounding.
            decimal dcCustQuantity = dcBaseQuantity / dcCustVolume; 
            dcCustQuantity *= (decimal)Math.Pow(10, iCustDecPlaces);

            // The multiple test uses the customer precision, so 10 base with volume 4 is a
            // multiple at 1 place (25 tenths) but not at 0 places (2.5).
            bMultOfCustUnit = dcCustQuantity == decimal.Truncate(dcCustQuantity);
            if (!bMultOfCustUnit)
            {
                // Only non-multiples are rounded: 10 base with volume 3 at 0 places is 3.333,
                // giving 3 for 'N' or 'D' and 4 for any other flag.
                if (cFrBaseQtyRnd.Equals('N'))                    
                    dcCustQuantity = Math.Round(dcCustQuantity, 0, MidpointRounding.AwayFromZero);
                                    
                else if (cFrBaseQtyRnd.Equals('D'))
                    dcCustQuantity = decimal.Truncate(dcCustQuantity);
                else
                    dcCustQuantity = decimal.Truncate(dcCustQuantity) + 1;
            }

            dcCustQuantity /= (decimal)Math.Pow(10, iCustDecPlaces);

            return dcCustQuantity;
        }

        public decimal ConvtCustToBaseQty(decimal dcCustQuantity, decimal dcCustVolume, ushort iBaseDecPlaces, char cToBaseQtyRnd)
        {
            // The customer quantity times the volume is rounded at iBaseDecPlaces when it is not
            // whole: 2.5 with volume 3 at 0 places is 7.5, giving 8 for 'N', 7 for 'D' and 8 for
            // any other flag.
            decimal dcBaseQuantity = dcCustQuantity * dcCustVolume; 
            dcBaseQuantity *= (decimal)Math.Pow(10, iBaseDecPlaces);

            if (dcBaseQuantity != decimal.Truncate(dcBaseQuantity))
            {
                if (cToBaseQtyRnd.Equals('N'))
                    dcBaseQuantity = Math.Round(dcBaseQuantity, 0, MidpointRounding.AwayFromZero);                    
                else if (cToBaseQtyRnd.Equals('D'))
                    dcBaseQuantity = decimal.Truncate(dcBaseQuantity);
                else
                    dcBaseQuantity = decimal.Truncate(dcBaseQuantity) + 1;
            }

            dcBaseQuantity /= (decimal)Math.Pow(10, iBaseDecPlaces);

            return dcBaseQuantity;
        }

            public decimal ConvtToMultOfCustQty(decimal dcBaseQuantity, decimal dcCustVolume, ushort iCustDecPlaces, ushort iBaseDecPlaces)
            {            
                // A volume of one cannot change the quantity, and a volume of zero would make
                // ConvtBaseToCustQty divide by zero, so both return the input.
                if (dcCustVolume == decimal.Zero || dcCustVolume == decimal.One)
                {
                    return dcBaseQuantity;
                }
                
                bool bMultOfCustUnit = false;

                // The quantity is rounded down to customer units and then converted back down to
                // base units. For positive input this gives the largest multiple of the volume not
                // above it: 10 with volume 3 at 0 places gives 3 units, then 9.
                decimal dcCustQuantity = ConvtBaseToCustQty(dcBaseQuantity, dcCustVolume, iCustDecPlaces, 'D', ref bMultOfCustUnit);

                // An exact multiple is returned as given, with no second conversion.
                if (bMultOfCustUnit)                
                    return dcBaseQuantity; //No Conversion required  
                else
                    return ConvtCustToBaseQty(dcCustQuantity, dcCustVolume, iBaseDecPlaces, 'D');                
            }
        
        private bool Find_Sacusstk(string sCustomer, string sStockCode)
        {
            // The search is skipped when the buffer already holds a found record whose customer
            // and stock code compare equal to the arguments, trailing spaces included, so repeated
            // calls for one item reuse it.
            if (SACUSSTK.Found())
            {
                if ((SACUSSTK.CUSTOMER.CompareTo(sCustomer) == 0) &&
                    (SACUSSTK.STOCK_CODE.CompareTo(sStockCode) == 0))
                {
                    return true;
                }
            }

            // Otherwise key 2 is searched by customer and base stock code; FOUND is set, and a
            // match is left in SACUSSTK.
            SACUSSTK.Clear();
            SACUSSTK.CUSTOMER = sCustomer;
            SACUSSTK.STOCK_CODE = sStockCode;
            SACUSSTK.Find(ref FOUND, EQ, 2);

            return FOUND;
        }

        /// <summary>
        /// The customer is tried first, then the central customer passed in; a true result leaves
        /// the matching record in SACUSSTK.
        /// </summary>
        private bool Find_Cust_Stock_Code(string sCustomer, string sCentralCustomer, string sBaseStockCode)
        {
            if (Find_Sacusstk(sCustomer, sBaseStockCode)) return true;
            if (Find_Sacusstk(sCentralCustomer, sBaseStockCode)) return true;
            return false;
        }

        /// <summary>
        /// The central customer is read from ARMASTER.CENTRAL_DEBTOR once FindArmaster succeeds for
        /// the customer; when FindArmaster returns false, no second search is made.
        /// </summary>
        private bool Find_Cust_Stock_Code(string sCustomer, string sBaseStockCode)
        {
            if (Find_Sacusstk(sCustomer, sBaseStockCode)) return true;
            if (FindArmaster(sCustomer))
            {
                if (Find_Sacusstk(ARMASTER.CENTRAL_DEBTOR.TrimEnd(), sBaseStockCode)) return true;
            }
            return false;
        }

        /// <summary>
        /// Each Get_Cust_ helper runs a lookup and reads one field from the record left in
        /// SACUSSTK, falling back to the value passed in when no customer record exists; this one
        /// gives the customer stock code or the base stock code.
        /// </summary>
        private string Get_Cust_Stock_Code(string sCustomer, string sBaseStockCode)
        {
            if (Find_Cust_Stock_Code(sCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_CODE.TrimEnd();
            }
            else
                return sBaseStockCode;
        }

        /// <summary>
        /// Same as the overload above, but with the central customer given directly.
        /// </summary>
        private string Get_Cust_Stock_Code(string sCustomer, string sCentralCustomer, string sBaseStockCode)
        {
            if (Find_Cust_Stock_Code(sCustomer, sCentralCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_CODE.TrimEnd();
            }
            else
                return sBaseStockCode;
        }

        /// <summary>
        /// Gives the customer's description for the item, or the base description when no customer
        /// record exists.
        /// </summary>
        private string Get_Cust_Stock_Desc(string sCustomer, string sBaseStockCode, string sBaseStockDesc)
        {
            if (Find_Cust_Stock_Code(sCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_DESC.TrimEnd();
            }
            else
                return sBaseStockDesc;
        }

        /// <summary>
        /// Same, with the central customer given directly.
        /// </summary>
        private string Get_Cust_Stock_Desc(string sCustomer, string sCentralCustomer, string sBaseStockCode, string sBaseStockDesc)
        {
            if (Find_Cust_Stock_Code(sCustomer, sCentralCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_DESC.TrimEnd();
            }
            else
                return sBaseStockDesc;
        }

        /// <summary>
        /// Gives the customer's unit, or the base unit when no customer record exists.
        /// </summary>
        private string Get_Cust_Unit(string sCustomer, string sBaseStockCode, string sBaseUnit)
        {
            if (Find_Cust_Stock_Code(sCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_UNIT.TrimEnd();
            }
            else
                return sBaseUnit;
        }

        /// <summary>
        /// Same, with the central customer given directly.
        /// </summary>
        private string Get_Cust_Unit(string sCustomer, string sCentralCustomer, string sBaseStockCode, string sBaseUnit)
        {
            if (Find_Cust_Stock_Code(sCustomer, sCentralCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_UNIT.TrimEnd();
            }
            else
                return sBaseUnit;           
        }

        internal decimal GetDiscountPrice(string sDebtor, string sWarehouse, string sStockCode, decimal dcQuantity, DateTime dttmDate)
        {
            string sDiscountCode = string.Empty;
            decimal dcUnitPrice = 0, dcUnitPriceIncl = 0, dcTotalVatPerc = 0,
                dcTotalDiscPerc = 0, dcDiscPerc1 = 0, dcSellingPrice = 0;

            
            // The API fills the price and discount values for debtor, warehouse, stock code,
            // quantity and date; only dcSellingPrice and dcDiscPerc1 are used afterwards.
            PriceDiscTaxAPI.GetDebtorItemExtension(sDebtor, sWarehouse, sStockCode, dcQuantity, dttmDate, ref dcUnitPrice, ref  dcUnitPriceIncl, ref sDiscountCode,
                ref  dcTotalVatPerc, ref dcTotalDiscPerc, ref  dcDiscPerc1, ref  dcSellingPrice);

            // dcQuantity must be non-zero. The difference is divided by the quantity and rounded
            // to 4 places, with ties going away from zero: selling price 100, dcDiscPerc1 0 and
            // quantity 3 give 33.3333.
            decimal dcFinalSellPrice =  System.Math.Round(((dcSellingPrice - dcDiscPerc1) / dcQuantity), 4, MidpointRounding.AwayFromZero);
            PriceDiscTaxCloseConnection();

            // Formatting as N2 and parsing back cuts the result to 2 places, so 33.3333 becomes
            // 33.33; the group separators that N2 may add are accepted by decimal.Parse's default
            // number style.
            return decimal.Parse(dcFinalSellPrice.ToString("N2"));
        }

        /// <summary>
        /// Closes every table object that PrintCredit_Initialise creates, then the price and tax
        /// connection. Those objects must exist, so this belongs after an initialise that got as
        /// far as creating them.
        /// </summary>
        internal void PrintCreditCloseTables()
        {
            SYSCONT.Close();
            SYSBRNCH.Close();
            SYSVARS.Close();

            APCHEQUE.Close();

            SYSLOGON.Close();
            SYSDEFLT.Close();
            SYSDESC.Close();
            SYSEXCHN.Close();
            SYSDTTAX.Close();
            SYSFORMS.Close();
            SYSTAGS.Close();
            SYSEXDES.Close();
            SAWHOUSE.Close();
            SAMASTER.Close();
            SACUSSTK.Close();
            SAEXTDET.Close();
            SABATCH.Close();
            SOHEADER.Close();
            ARMASTER.Close();
            ARTRANS.Close();
            ARDETAIL.Close();
            ARSALES.Close();
            ARCARIER.Close();
            ARRECODE.Close();
            ARRESCOD.Close();

            
            PriceDiscTaxCloseConnection();
        }

        /// <summary>
        /// This function will initialize all the required tables for printing Credit.
        /// </summary>
        
        public string PrintCredit_Initialise(string sXMLFilePath, string sSchemaPath, ref DataSet dsStockCredit)
        {
            dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit_Initialise - LogPoint: 50000");

            try
            {
                // TablesOpened becomes true only once every checked table has opened; the later
                // SYSCONT check can still return an error with it set.
                TablesOpened = false;

                // An empty schema path means the schema is read from the XML file folder; the
                // chosen folder is kept in the sXMLSchemaPath field.
                if (sSchemaPath.Equals(string.Empty))
                    sXMLSchemaPath = sXMLFilePath;
                else
                    sXMLSchemaPath = sSchemaPath;

                // Rows are cleared before the schema is read. If no tables result, the call
                // returns an error text before any table object is created.
                dsStockCredit.Clear();
                dsStockCredit.ReadXmlSchema(sXMLSchemaPath + @"\SACRERPT.xsd");
                if (!(dsStockCredit.Tables.Count > 0))
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit_Initialise: Error loading Schema File (Sacrerpt.xsd)");
                    return "Error loading Schema File (Sacrerpt.xsd)";
                }

                // Every table object is built on the same dataClass.sqlInterface.
                SYSCONT = new Syscont(ref dataClass.sqlInterface);
                SYSBRNCH = new Sysbrnch(ref dataClass.sqlInterface);
                SYSVARS = new Sysvars(ref dataClass.sqlInterface);

                SYSLOGON = new Syslogon(ref dataClass.sqlInterface);
                SYSDEFLT = new Sysdeflt(ref dataClass.sqlInterface);
                SYSDESC = new Sysdesc(ref dataClass.sqlInterface);
                SYSEXCHN = new Sysexchn(ref dataClass.sqlInterface);
                SYSDTTAX = new Sysdttax(ref dataClass.sqlInterface);
                SYSFORMS = new Sysforms(ref dataClass.sqlInterface);
                SYSTAGS = new Systags(ref dataClass.sqlInterface);
                SYSEXDES = new Sysexdes(ref dataClass.sqlInterface);

                SAWHOUSE = new Sawhouse(ref dataClass.sqlInterface);
                SAMASTER = new Samaster(ref dataClass.sqlInterface);
                SACUSSTK = new Sacusstk(ref dataClass.sqlInterface);
                SAEXTDET = new Saextdet(ref dataClass.sqlInterface);
                SABATCH = new Sabatch(ref dataClass.sqlInterface);
                SOHEADER = new Soheader(ref dataClass.sqlInterface);

                ARMASTER = new Armaster(ref dataClass.sqlInterface);
                ARTRANS = new Artrans(ref dataClass.sqlInterface);
                ARDETAIL = new Ardetail(ref dataClass.sqlInterface);
                ARSALES = new Arsales(ref dataClass.sqlInterface);
                ARCARIER = new Arcarier(ref dataClass.sqlInterface);
                ARRECODE = new Arrecode(ref dataClass.sqlInterface);
                ARRESCOD = new Arrescod(ref dataClass.sqlInterface);                

                APCHEQUE = new Apcheque(ref dataClass.sqlInterface);


                SYSCONT.Open();
                SYSBRNCH.Open();
                SYSVARS.Open();
                APCHEQUE.Open();

                SYSLOGON.Open();
                SYSDEFLT.Open();
                SYSDESC.Open();
                SYSEXCHN.Open();
                SYSDTTAX.Open();
                SYSFORMS.Open();
                SYSTAGS.Open();
                SYSEXDES.Open();
                SAWHOUSE.Open();
                SAMASTER.Open();
                SACUSSTK.Open();
                SAEXTDET.Open();
                SABATCH.Open();
                SOHEADER.Open();
                ARMASTER.Open();
                ARTRANS.Open();
                ARDETAIL.Open();
                ARSALES.Open();
                ARCARIER.Open();
                ARRECODE.Open();
                ARRESCOD.Open();

                // Each table in the check must report a TableNumber() of at least 1; any failure
                // gives one error text that does not name the table.
                bool bTablesOK = (
                    (SYSCONT.TableNumber() >= 1) &&
                    (SYSBRNCH.TableNumber() >= 1) &&
                    (SYSVARS.TableNumber() >= 1) &&
                    (SYSLOGON.TableNumber() >= 1) &&
                    (SYSDEFLT.TableNumber() >= 1) &&
                    (SYSDESC.TableNumber() >= 1) &&
                    (SYSEXDES.TableNumber() >= 1) &&
                    (SYSEXCHN.TableNumber() >= 1) &&
                    (SYSDTTAX.TableNumber() >= 1) &&
                    (SYSFORMS.TableNumber() >= 1) &&
                    (SYSTAGS.TableNumber() >= 1) &&     
                    (SOHEADER.TableNumber() >= 1) &&
                    (SAWHOUSE.TableNumber() >= 1) &&
                    (SAMASTER.TableNumber() >= 1) &&
                    (SACUSSTK.TableNumber() >= 1) &&
                    (SAEXTDET.TableNumber() >= 1) &&
                    (SABATCH.TableNumber() >= 1) &&
                    (ARMASTER.TableNumber() >= 1) &&
                    (ARTRANS.TableNumber() >= 1) &&
                    (ARDETAIL.TableNumber() >= 1) &&
                    (ARSALES.TableNumber() >= 1) &&
                    (ARRECODE.TableNumber() >= 1) &&
                    (ARRESCOD.TableNumber() >= 1));

                bTablesOK &= (ARCARIER.TableNumber() >= 1);

                if (!bTablesOK)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit_Initialise: Error opening Nexus Tables");
                    return "Error opening Nexus Tables";
                }

                TablesOpened = true;

                // Column ordinals are looked up by name once here and kept in fields.
                syscont_PERIOD_NAME_1_Ord = SYSCONT.Ordinal("PERIOD_NAME_1");
                samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
                armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
                armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
                armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
                artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

                // Clear and then Find with GT on key 0 load a SYSCONT record into the buffer that
                // later lines read; an empty SYSCONT returns an error.
                SYSCONT.Clear();
                SYSCONT.Find(ref FOUND, GT, 0);
                if (!FOUND)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit_Initialise: No records found in SYSCONT.");
                    return "No records found in SYSCONT.";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the steps above are logged and returned as text, so callers must
                // compare the result with "OK" rather than catch.
                dataClass.logTrace.WriteException(ex);
                return "MidaLix.Credit.PrintCredit_Initialise: Ex:" + ex.Message;
            }
            // This runs outside the try block, so from here on exceptions reach the caller instead
            // of becoming an error string.
            LoadControlFileSettings();

            // SA_PRICE_ROUND from the loaded SYSCONT record falls back to 4 when it is not an
            // integer; SO_INSTALL counts as set only for exactly "Y".
            if (!int.TryParse(SYSCONT.SA_PRICE_ROUND, out SYSCONT_SA_PRICE_ROUND)) SYSCONT_SA_PRICE_ROUND = 4;
            SYSCONT_SO_INSTALL = SYSCONT.SO_INSTALL.Equals("Y");

            // bTransCustPrice is true only when the DR_CUST_PRICE_DEF setting is found and its
            // trimmed value is exactly "T".
            if (!FindSysvars("DR_CUST_PRICE_DEF"))
                bTransCustPrice = false;
            else bTransCustPrice = SYSVARS.VALUE.Trim().Equals("T");

            dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit_Initialise - LogPoint: 59999");
            // Only this path returns "OK"; every other return is an error message.
            return "OK";
        }

        /// <summary>
        /// This function will set the parameters for printing all the credit detail reports.
        /// </summary>
        public string PrintCredit(string sTransactionNumber, ref DataSet dsStockCredit)
        {
            // Passes string.Empty as the third argument of the three-argument PrintCredit.
            return PrintCredit(sTransactionNumber, ref dsStockCredit, string.Empty);
        }
    }
}
