/*
 * Holds one tax definition together with working values for a tax calculation: rate and price-code
 * columns, cumulative links, calculation results and a block of fifteen prices. The integer
 * indexer reads and writes every field by a position from 0 to 65, converting values with
 * System.Convert on the way in and out. CompareTo orders instances by CALCORDER, so sorting a
 * collection of them puts the taxes in ascending calculation order. DeepClone builds a copy whose
 * PRICE block is filled from a supplied array rather than from this instance.
 */
using System;

namespace MireFen
{
    /// <summary>
    /// Instances compare only by CALCORDER, so two taxes with equal CALCORDER compare as 0 whatever
    /// their other fields hold, and a sort leaves them in no guaranteed relative order.
    /// </summary>
    public class IndividualTaxes : IComparable
    {
        public decimal INDEXNO;
        public string TAXID;
        public string TAXNAME;
        public string EXEMPTION;
        public string REGISTRATION;
        public string NATIONAL;
        public string PERCENTFLAT;
        public string APPLYTOPURCH;
        public string APPLYTOSALE;
        public string CUMULATIVEON;
        public decimal DEFAULTTAXCODE;
        public decimal MAXVALUE;
        public decimal RATEVAL1;
        public decimal RATEVAL2;
        public decimal RATEVAL3;
        public decimal RATEVAL4;
        public decimal RATEVAL5;
        public decimal RATEVAL6;
        public decimal RATEVAL7;
        public decimal RATEVAL8;
        public decimal RATEVAL9;
        public decimal RATEVAL10;
        public decimal PRICECODE1;
        public decimal PRICECODE2;
        public decimal PRICECODE3;
        public decimal PRICECODE4;
        public decimal PRICECODE5;
        public decimal PRICECODE6;
        public decimal PRICECODE7;
        public decimal PRICECODE8;
        public decimal PRICECODE9;
        public decimal PRICECODE10;
        public string DEFRECOVTYPE;
        public decimal RECOVVALUE;
        public decimal CUMULATIVECNT;
        public decimal CUMULATIVEIDX1;
        public decimal CUMULATIVEIDX2;
        public decimal CUMULATIVEIDX3;
        public decimal CUMULATIVEIDX4;
        public decimal CUMULATIVEIDX5;
        public decimal CUMULATIVEIDX6;
        /// <summary>
        /// Sort key used by CompareTo; lower values come first in an ascending sort.
        /// </summary>
        public decimal CALCORDER;
        public decimal TAXEXAMOUNT;
        public string AMOUNTOVERRIDE;
        public decimal RATEVALUE;
        /// <summary>
        /// The only Int32 field, so indexer slot 45 stores and returns int while the numeric slots
        /// around it use decimal.
        /// </summary>
        public Int32 PRICECODE;
        /// <summary>
        /// Declared decimal, but indexer slot 46 passes it through Convert.ToInt32 both when
        /// reading and when writing, so indexer access never yields a fractional value.
        /// </summary>
        public decimal TAXCODE;
        public decimal PERCENTAGE;
        public decimal TAXAMOUNT;
        public string STATE;
        public string SUFFIX;
        /// <summary>
        /// Each instance gets its own fifteen-element array of zeros; indexer positions 51 to 65
        /// and the copy loop in DeepClone both assume exactly this length.
        /// </summary>
        public decimal[] PRICE = new decimal[15];

        /// <summary>
        /// Returning 1 for null places every instance after null in an ascending sort, while any
        /// other argument that is not an IndividualTaxes throws ArgumentException instead of being
        /// ordered.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            // The as cast yields null for a different type, which sends control to the
            // ArgumentException branch rather than raising InvalidCastException.
            IndividualTaxes otherTaxes = obj as IndividualTaxes;
            if (otherTaxes != null)
                return this.CALCORDER.CompareTo(otherTaxes.CALCORDER);
            else
                throw new ArgumentException("Object is not an IndividualTax");
        }

        /// <summary>
        /// Positions follow the field declaration order, 0 for INDEXNO through 50 for SUFFIX, with
        /// 51 to 65 for PRICE entries, so inserting a field means renumbering both switches. The
        /// getter boxes numbers as decimal except slots 45 and 46, which box as int, and text slots
        /// return string.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    // Convert.ToDecimal on a value that is already decimal returns it unchanged;
                    // the call only keeps the boxed type uniform with the other numeric slots.
                    case 0: return Convert.ToDecimal(INDEXNO); // for var fields
                    case 1: return TAXID;
                    case 2: return TAXNAME;
                    case 3: return EXEMPTION;
                    case 4: return REGISTRATION;
                    case 5: return NATIONAL;
                    case 6: return PERCENTFLAT;
                    case 7: return APPLYTOPURCH;
                    case 8: return APPLYTOSALE;
                    case 9: return CUMULATIVEON;
                    case 10: return Convert.ToDecimal(DEFAULTTAXCODE);
                    case 11: return Convert.ToDecimal(MAXVALUE);
                    case 12: return Convert.ToDecimal(RATEVAL1);
                    case 13: return Convert.ToDecimal(RATEVAL2);
                    case 14: return Convert.ToDecimal(RATEVAL3);
                    case 15: return Convert.ToDecimal(RATEVAL4);
                    case 16: return Convert.ToDecimal(RATEVAL5);
                    case 17: return Convert.ToDecimal(RATEVAL6);
                    case 18: return Convert.ToDecimal(RATEVAL7);
                    case 19: return Convert.ToDecimal(RATEVAL8);
                    case 20: return Convert.ToDecimal(RATEVAL9);
                    case 21: return Convert.ToDecimal(RATEVAL10);
                    case 22: return Convert.ToDecimal(PRICECODE1);
                    case 23: return Convert.ToDecimal(PRICECODE2);
                    case 24: return Convert.ToDecimal(PRICECODE3);
                    case 25: return Convert.ToDecimal(PRICECODE4);
                    case 26: return Convert.ToDecimal(PRICECODE5);
                    case 27: return Convert.ToDecimal(PRICECODE6);
                    case 28: return Convert.ToDecimal(PRICECODE7);
                    case 29: return Convert.ToDecimal(PRICECODE8);
                    case 30: return Convert.ToDecimal(PRICECODE9);
                    case 31: return Convert.ToDecimal(PRICECODE10);
                    case 32: return DEFRECOVTYPE;
                    case 33: return Convert.ToDecimal(RECOVVALUE);
                    case 34: return Convert.ToDecimal(CUMULATIVECNT);
                    case 35: return Convert.ToDecimal(CUMULATIVEIDX1);
                    case 36: return Convert.ToDecimal(CUMULATIVEIDX2);
                    case 37: return Convert.ToDecimal(CUMULATIVEIDX3);
                    case 38: return Convert.ToDecimal(CUMULATIVEIDX4);
                    case 39: return Convert.ToDecimal(CUMULATIVEIDX5);
                    case 40: return Convert.ToDecimal(CUMULATIVEIDX6);
                    case 41: return Convert.ToDecimal(CALCORDER);
                                                                     // for calculated items 
                    case 42: return Convert.ToDecimal(TAXEXAMOUNT);
                    case 43: return AMOUNTOVERRIDE;
                    case 44: return Convert.ToDecimal(RATEVALUE);
                    case 45: return Convert.ToInt32(PRICECODE);
                    // A caller must unbox this slot as int; unboxing it as decimal throws
                    // InvalidCastException even though the field itself is decimal.
                    case 46: return Convert.ToInt32(TAXCODE);      // for result field
                    case 47: return Convert.ToDecimal(PERCENTAGE);
                    case 48: return Convert.ToDecimal(TAXAMOUNT);
                    case 49: return STATE;

                    case 50: return SUFFIX;
                    // for lists
                    case 51: return PRICE[0];
                    // Position p from 51 to 65 reads PRICE[p - 51]; for example position 58 reads
                    // PRICE[7].
                    case 52: return PRICE[1];
                    case 53: return PRICE[2];
                    case 54: return PRICE[3];
                    case 55: return PRICE[4];
                    case 56: return PRICE[5];
                    case 57: return PRICE[6];
                    case 58: return PRICE[7];
                    case 59: return PRICE[8];
                    case 60: return PRICE[9];
                    case 61: return PRICE[10];
                    case 62: return PRICE[11];
                    case 63: return PRICE[12];
                    case 64: return PRICE[13];
                    case 65: return PRICE[14];

                    // Any position outside 0 to 65, negatives included, returns an empty string
                    // instead of throwing, so a misnumbered read looks like an empty text field.
                    default: return String.Empty;
                }
            }
            // Unlike the getter, the setter has no default branch, so a write to a position
            // outside 0 to 65 is silently ignored.
            set
            {
                switch (index)
                {
                    // Convert.ToDecimal turns null into 0 and parses strings with the current
                    // culture, throwing FormatException for text that is not a number.
                    case 0: INDEXNO = Convert.ToDecimal(value); break;
                    // Convert.ToString turns null into an empty string, so text fields set through
                    // the indexer are never null, although direct assignment to the public field
                    // can still leave them null.
                    case 1: TAXID = Convert.ToString(value); break;
                    case 2: TAXNAME = Convert.ToString(value); break;
                    case 3: EXEMPTION = Convert.ToString(value); break;
                    case 4: REGISTRATION = Convert.ToString(value); break;
                    case 5: NATIONAL = Convert.ToString(value); break;
                    case 6: PERCENTFLAT = Convert.ToString(value); break;
                    case 7: APPLYTOPURCH = Convert.ToString(value); break;
                    case 8: APPLYTOSALE = Convert.ToString(value); break;
                    case 9: CUMULATIVEON = Convert.ToString(value); break;
                    case 10: DEFAULTTAXCODE = Convert.ToDecimal(value); break;
                    case 11: MAXVALUE = Convert.ToDecimal(value); break;
                    case 12: RATEVAL1 = Convert.ToDecimal(value); break;
                    case 13: RATEVAL2 = Convert.ToDecimal(value); break;
                    case 14: RATEVAL3 = Convert.ToDecimal(value); break;
                    case 15: RATEVAL4 = Convert.ToDecimal(value); break;
                    case 16: RATEVAL5 = Convert.ToDecimal(value); break;
                    case 17: RATEVAL6 = Convert.ToDecimal(value); break;
                    case 18: RATEVAL7 = Convert.ToDecimal(value); break;
                    case 19: RATEVAL8 = Convert.ToDecimal(value); break;
                    case 20: RATEVAL9 = Convert.ToDecimal(value); break;
                    case 21: RATEVAL10 = Convert.ToDecimal(value); break;
                    case 22: PRICECODE1 = Convert.ToDecimal(value); break;
                    case 23: PRICECODE2 = Convert.ToDecimal(value); break;
                    case 24: PRICECODE3 = Convert.ToDecimal(value); break;
                    case 25: PRICECODE4 = Convert.ToDecimal(value); break;
                    case 26: PRICECODE5 = Convert.ToDecimal(value); break;
                    case 27: PRICECODE6 = Convert.ToDecimal(value); break;
                    case 28: PRICECODE7 = Convert.ToDecimal(value); break;
                    case 29: PRICECODE8 = Convert.ToDecimal(value); break;
                    case 30: PRICECODE9 = Convert.ToDecimal(value); break;
                    case 31: PRICECODE10 = Convert.ToDecimal(value); break;
                    case 32: DEFRECOVTYPE = Convert.ToString(value); break;
                    case 33: RECOVVALUE = Convert.ToDecimal(value); break;
                    case 34: CUMULATIVECNT = Convert.ToDecimal(value); break;
                    case 35: CUMULATIVEIDX1 = Convert.ToDecimal(value); break;
                    case 36: CUMULATIVEIDX2 = Convert.ToDecimal(value); break;
                    case 37: CUMULATIVEIDX3 = Convert.ToDecimal(value); break;
                    case 38: CUMULATIVEIDX4 = Convert.ToDecimal(value); break;
                    case 39: CUMULATIVEIDX5 = Convert.ToDecimal(value); break;
                    case 40: CUMULATIVEIDX6 = Convert.ToDecimal(value); break;
                    case 41: CALCORDER = Convert.ToDecimal(value); break;

                    case 42: TAXEXAMOUNT = Convert.ToDecimal(value); break;     // for calculated items 
                    case 43: AMOUNTOVERRIDE = Convert.ToString(value); break;
                    case 44: RATEVALUE = Convert.ToDecimal(value); break;
                    // Convert.ToInt32 rounds a fraction to the nearest even integer, so 2.5 is
                    // stored as 2 and 3.5 as 4.
                    case 45: PRICECODE = Convert.ToInt32(value); break;
                    // The decimal field receives a whole number here, e.g. 7.6 becomes 8; a value
                    // beyond the Int32 range throws OverflowException.
                    case 46: TAXCODE = Convert.ToInt32(value); break;         // for result
                    case 47: PERCENTAGE = Convert.ToDecimal(value); break;
                    case 48: TAXAMOUNT = Convert.ToDecimal(value); break;
                    case 49: STATE = Convert.ToString(value); break;
                    case 50: SUFFIX = Convert.ToString(value); break;

                    // for lists
                    case 51: PRICE[0] = Convert.ToDecimal(value); break;
                    // Writes mirror the getter: position p sets PRICE[p - 51], so position 65 sets
                    // the last element, PRICE[14].
                    case 52: PRICE[1] = Convert.ToDecimal(value); break;
                    case 53: PRICE[2] = Convert.ToDecimal(value); break;
                    case 54: PRICE[3] = Convert.ToDecimal(value); break;
                    case 55: PRICE[4] = Convert.ToDecimal(value); break;
                    case 56: PRICE[5] = Convert.ToDecimal(value); break;
                    case 57: PRICE[6] = Convert.ToDecimal(value); break;
                    case 58: PRICE[7] = Convert.ToDecimal(value); break;
                    case 59: PRICE[8] = Convert.ToDecimal(value); break;
                    case 60: PRICE[9] = Convert.ToDecimal(value); break;
                    case 61: PRICE[10] = Convert.ToDecimal(value); break;
                    case 62: PRICE[11] = Convert.ToDecimal(value); break;
                    case 63: PRICE[12] = Convert.ToDecimal(value); break;
                    case 64: PRICE[13] = Convert.ToDecimal(value); break;
                    case 65: PRICE[14] = Convert.ToDecimal(value); break;
                }
            }
        }

        /// <summary>
        /// Copies every named field from this instance, then fills the clone's PRICE from
        /// samasterPrices instead of from this.PRICE. The array must hold at least fifteen
        /// elements, since a shorter one throws IndexOutOfRangeException and null throws
        /// NullReferenceException; only its first fifteen values are used.
        /// </summary>
        public IndividualTaxes DeepClone(decimal[] samasterPrices)
        {
            // The new instance already owns a fresh fifteen-element PRICE array from the field
            // initializer, which the loop below fills.
            IndividualTaxes tax = new IndividualTaxes();
            // Decimals are copied by value and strings share the same immutable instances, so a
            // later assignment to a field on either object leaves the other unchanged.
            tax.INDEXNO = this.INDEXNO;
            tax.TAXID = this.TAXID;
            tax.TAXNAME = this.TAXNAME;
            tax.EXEMPTION = this.EXEMPTION;
            tax.REGISTRATION = this.REGISTRATION;
            tax.NATIONAL = this.NATIONAL;
            tax.PERCENTFLAT = this.PERCENTFLAT;
            tax.APPLYTOPURCH = this.APPLYTOPURCH;
            tax.APPLYTOSALE = this.APPLYTOSALE;
            tax.CUMULATIVEON = this.CUMULATIVEON;
            tax.DEFAULTTAXCODE = this.DEFAULTTAXCODE;
            tax.MAXVALUE = this.MAXVALUE;
            tax.RATEVAL1 = this.RATEVAL1;
            tax.RATEVAL2 = this.RATEVAL2;
            tax.RATEVAL3 = this.RATEVAL3;
            tax.RATEVAL4 = this.RATEVAL4;
            tax.RATEVAL5 = this.RATEVAL5;
            tax.RATEVAL6 = this.RATEVAL6;
            tax.RATEVAL7 = this.RATEVAL7;
            tax.RATEVAL8 = this.RATEVAL8;
            tax.RATEVAL9 = this.RATEVAL9;
            tax.RATEVAL10 = this.RATEVAL10;
            tax.PRICECODE1 = this.PRICECODE1;
            tax.PRICECODE2 = this.PRICECODE2;
            tax.PRICECODE3 = this.PRICECODE3;
            tax.PRICECODE4 = this.PRICECODE4;
            tax.PRICECODE5 = this.PRICECODE5;
            tax.PRICECODE6 = this.PRICECODE6;
            tax.PRICECODE7 = this.PRICECODE7;
            tax.PRICECODE8 = this.PRICECODE8;
            tax.PRICECODE9 = this.PRICECODE9;
            tax.PRICECODE10 = this.PRICECODE10;
            tax.DEFRECOVTYPE = this.DEFRECOVTYPE;
            tax.RECOVVALUE = this.RECOVVALUE;
            tax.CUMULATIVECNT = this.CUMULATIVECNT;
            tax.CUMULATIVEIDX1 = this.CUMULATIVEIDX1;
            tax.CUMULATIVEIDX2 = this.CUMULATIVEIDX2;
            tax.CUMULATIVEIDX3 = this.CUMULATIVEIDX3;
            tax.CUMULATIVEIDX4 = this.CUMULATIVEIDX4;
            tax.CUMULATIVEIDX5 = this.CUMULATIVEIDX5;
            tax.CUMULATIVEIDX6 = this.CUMULATIVEIDX6;
            tax.CALCORDER = this.CALCORDER;
            tax.TAXEXAMOUNT = this.TAXEXAMOUNT;
            tax.AMOUNTOVERRIDE = this.AMOUNTOVERRIDE;
            tax.RATEVALUE = this.RATEVALUE;
            tax.PRICECODE = this.PRICECODE;
            tax.TAXCODE = this.TAXCODE;
            tax.PERCENTAGE = this.PERCENTAGE;
            tax.TAXAMOUNT = this.TAXAMOUNT;
            tax.STATE = this.STATE;
            tax.SUFFIX = this.SUFFIX;
            // Values are copied element by element into the clone's own array, so later changes to
            // samasterPrices do not reach the clone; with samasterPrices[0] equal to 12.50, the
            // clone's PRICE[0] and its indexer slot 51 both read 12.50.
            for(int i=0;i<15;i++)
                tax.PRICE[i] = samasterPrices[i];

             return tax;
        }
    }
}
