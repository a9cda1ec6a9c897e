/*
 * Exposes single settings that are packed side by side inside fixed-width text strings of Syscont,
 * each as its own string property. Every getter pads its backing string with spaces to the record
 * width (15 for the *_SPARE strings, 80 for S1 and S2) and returns a fixed slice. Every setter
 * rebuilds the whole backing string: it cuts out the slot, inserts the new value forced to the
 * slot width, and cuts the result to the record width. The slices defined here never overlap
 * within one backing string, so setting one property leaves the characters of the others in place.
 */
namespace Brarara
{
  public partial class Syscont : AbstractTable
  {
    /// <summary>
    /// Five characters at positions 1 to 5 of GL_SPARE. For example, with GL_SPARE "A12345678901",
    /// the getter pads it to "A12345678901   " and returns "12345". Setting "77" turns the stored
    /// value into "A77   678901   ". Position 0 is not mapped by any property here, and setters
    /// carry it over unchanged.
    /// </summary>
    public string GL_DEBIT_BR 
    { 
      // Padding first keeps Substring(1, 5) in range even when GL_SPARE is empty or shorter than
      // six characters, so a short value reads as trailing spaces. The padded copy is only
      // returned, never stored, so reading does not lengthen GL_SPARE. A null GL_SPARE still
      // throws, because PadRight is called on it.
      get {return GL_SPARE.PadRight(15).Substring( 1, 5);}
      // Steps traced for GL_SPARE "A12345678901" and value "77": pad to 15 characters, Remove(1,
      // 5) gives "A678901   " (10 characters), Insert(1, "77   ") restores 15 characters, and
      // Substring(0, 15) leaves it as is. A value longer than five characters is cut to its first
      // five, and an empty value writes five spaces. A null value throws before the assignment, so
      // GL_SPARE keeps its old content.
      set {GL_SPARE = GL_SPARE   .PadRight(15).Remove( 1, 5).Insert( 1, value.PadRight(5).Substring( 0, 5)).Substring(0, 15);} 
    }
    /// <summary>
    /// Positions 6 to 10 of GL_SPARE, directly after GL_DEBIT_BR. The two slices touch but do not
    /// overlap, so setting either one keeps the other's five characters.
    /// </summary>
    public string GL_CREDIT_BR 
    { 
      get {return GL_SPARE.PadRight(15).Substring( 6, 5);}
      set {GL_SPARE = GL_SPARE   .PadRight(15).Remove( 6, 5).Insert( 6, value.PadRight(5).Substring( 0, 5)).Substring(0, 15);} 
    }
    /// <summary>
    /// A one-character slot at position 11. Positions 12 to 14 of GL_SPARE are not mapped here, but
    /// setters keep them because only the slot is removed and reinserted.
    /// </summary>
    public string GL_INTER_GENERATION 
    { 
      get {return GL_SPARE.PadRight(15).Substring(11, 1);}
      // If GL_SPARE was longer than 15 characters, PadRight leaves it as is and the final
      // Substring(0, 15) drops everything past position 14. After any setter in this group runs,
      // the stored value is exactly 15 characters long.
      set {GL_SPARE = GL_SPARE   .PadRight(15).Remove(11, 1).Insert(11, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// CB_SPARE holds four one-character flags at positions 0 to 3. Setting "YES" stores only 'Y',
    /// and setting "" stores a space, because the value is padded to one character and then cut to
    /// one character.
    /// </summary>
    public string CB_DISS_TOTAL 
    { 
      get {return CB_SPARE.PadRight(15).Substring( 0, 1);}
      // Position 0 is a valid argument for Remove and Insert, so the first slot needs no special
      // case. The rest of the padded string is shifted back into place unchanged.
      set {CB_SPARE = CB_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CB_DRILLDOWN 
    { 
      get {return CB_SPARE.PadRight(15).Substring( 1, 1);}
      set {CB_SPARE = CB_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CB_ALLOW_FUTURE 
    { 
      get {return CB_SPARE.PadRight(15).Substring( 2, 1);}
      set {CB_SPARE = CB_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CB_PROMPT_FUTURE 
    { 
      get {return CB_SPARE.PadRight(15).Substring( 3, 1);}
      set {CB_SPARE = CB_SPARE   .PadRight(15).Remove( 3, 1).Insert( 3, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// DR_SPARE holds one-character flags at positions 0 to 13, one per property in this run, in
    /// the order declared. Position 14 is not mapped here and is kept as stored, or filled with a
    /// space by padding.
    /// </summary>
    public string DR_ALLOW_NON_30 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 0, 1);}
      // The setters in this group share one read-modify-write pattern on DR_SPARE. Each call reads
      // the current value, so two flags set one after the other both survive.
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_CREDIT_CHK 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 1, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_UPD_AT_PRT 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 2, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_ALLOC_JRNL 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 3, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 3, 1).Insert( 3, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_INVOICE_METHOD 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 4, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 4, 1).Insert( 4, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_NUM_AGEING 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 5, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 5, 1).Insert( 5, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_DRILLDOWN 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 6, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 6, 1).Insert( 6, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_PROMPT_FUTURE 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 7, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 7, 1).Insert( 7, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_OPEN_BALANCE 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 8, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 8, 1).Insert( 8, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_BDOTAXDETAILPOPUP 
    { 
      get {return DR_SPARE.PadRight(15).Substring( 9, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove( 9, 1).Insert( 9, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_PRINT_NAME_STAT 
    { 
      get {return DR_SPARE.PadRight(15).Substring(10, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove(10, 1).Insert(10, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_FORCE_UPD 
    { 
      get {return DR_SPARE.PadRight(15).Substring(11, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove(11, 1).Insert(11, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_TAX_BRANCH 
    { 
      get {return DR_SPARE.PadRight(15).Substring(12, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove(12, 1).Insert(12, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string DR_PRINT_HELD_DEFLT 
    { 
      get {return DR_SPARE.PadRight(15).Substring(13, 1);}
      set {DR_SPARE = DR_SPARE   .PadRight(15).Remove(13, 1).Insert(13, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// CR_SPARE flags run from position 0 to 7 here, skip position 8, and go on from 9 to 14.
    /// Whatever is stored at position 8 stays as it is when any CR_ property is set.
    /// </summary>
    public string CR_ALLOC_JRNL 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 0, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_NUM_AGEING 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 1, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_REC_SEQUENCE 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 2, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_UPD_STD_COST 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 3, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 3, 1).Insert( 3, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_DISB_ADJ 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 4, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 4, 1).Insert( 4, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_DRILLDOWN 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 5, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 5, 1).Insert( 5, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_ADVICE_CHEQUE 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 6, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 6, 1).Insert( 6, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_PROMPT_FUTURE 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 7, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 7, 1).Insert( 7, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// Position 9, the first slot after the gap at position 8. The getter still pads to 15 first,
    /// so a CR_SPARE of eight or nine characters reads this flag as a space.
    /// </summary>
    public string CR_CR_AT_ITEM_COST 
    { 
      get {return CR_SPARE.PadRight(15).Substring( 9, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove( 9, 1).Insert( 9, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_CR_START_ON_ST 
    { 
      get {return CR_SPARE.PadRight(15).Substring(10, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove(10, 1).Insert(10, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_AUTO_EOD_RP 
    { 
      get {return CR_SPARE.PadRight(15).Substring(11, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove(11, 1).Insert(11, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_BDOTAXDETAILPOPUP 
    { 
      get {return CR_SPARE.PadRight(15).Substring(12, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove(12, 1).Insert(12, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_TAX_BRANCH 
    { 
      get {return CR_SPARE.PadRight(15).Substring(13, 1);}
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove(13, 1).Insert(13, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string CR_SELF_BALANCING 
    { 
      get {return CR_SPARE.PadRight(15).Substring(14, 1);}
      // Position 14 is the last character of the 15-character record. Remove(14, 1) and Insert(14,
      // ...) act on the end of the string, and the final length is still 15.
      set {CR_SPARE = CR_SPARE   .PadRight(15).Remove(14, 1).Insert(14, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// SA_SPARE fills all 15 positions, with one-character flags. Properties with the SA_ prefix
    /// and with the NR_ prefix are mixed in the same string, at positions 0 to 2, 6 to 8, 12 to 14
    /// and 3 to 5, 9 to 11 respectively.
    /// </summary>
    public string SA_MARGIN_TYPE 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 0, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_S_TAKE_TYPE 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 1, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_COMP_PRINT 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 2, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// Although named with NR_, this reads and writes SA_SPARE at position 3, so it shares the
    /// backing string with the SA_ properties around it.
    /// </summary>
    public string NR_QTY_FIRST 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 3, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 3, 1).Insert( 3, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string NR_CASH_ROUND 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 4, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 4, 1).Insert( 4, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string NR_ITEM_SEARCH 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 5, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 5, 1).Insert( 5, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_EXP_ASSEMBLY 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 6, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 6, 1).Insert( 6, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_BY_BARCODE 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 7, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 7, 1).Insert( 7, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_MULTI_LOC 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 8, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 8, 1).Insert( 8, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string NR_DISPLAY_CHARS 
    { 
      get {return SA_SPARE.PadRight(15).Substring( 9, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove( 9, 1).Insert( 9, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string NR_RETAIN_SALES 
    { 
      get {return SA_SPARE.PadRight(15).Substring(10, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove(10, 1).Insert(10, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string NR_ACCT_TYPES 
    { 
      get {return SA_SPARE.PadRight(15).Substring(11, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove(11, 1).Insert(11, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_ALLOC_TRANSFER 
    { 
      get {return SA_SPARE.PadRight(15).Substring(12, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove(12, 1).Insert(12, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_WHT_PICK_ORDER 
    { 
      get {return SA_SPARE.PadRight(15).Substring(13, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove(13, 1).Insert(13, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SA_WHT_P_PICK 
    { 
      get {return SA_SPARE.PadRight(15).Substring(14, 1);}
      set {SA_SPARE = SA_SPARE   .PadRight(15).Remove(14, 1).Insert(14, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// SO_SPARE uses all 15 positions for one-character flags, from 0 (SO_ALLOC_SALES) to 14
    /// (SO_ST_PRC_REFRESH).
    /// </summary>
    public string SO_ALLOC_SALES 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 0, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_PICK_ORDER 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 1, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_HOLD_ORDER 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 2, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_BR_WARNING 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 3, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 3, 1).Insert( 3, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_COMBINE_ORD 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 4, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 4, 1).Insert( 4, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_GET_DEL_DATE 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 5, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 5, 1).Insert( 5, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_SKIP_COMP 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 6, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 6, 1).Insert( 6, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_INVOICE 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 7, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 7, 1).Insert( 7, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_REPRINT_PICKED 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 8, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 8, 1).Insert( 8, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_BACKORDER_YN 
    { 
      get {return SO_SPARE.PadRight(15).Substring( 9, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove( 9, 1).Insert( 9, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_CTN_CHECK 
    { 
      get {return SO_SPARE.PadRight(15).Substring(10, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove(10, 1).Insert(10, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_PRC_REFRESH 
    { 
      get {return SO_SPARE.PadRight(15).Substring(11, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove(11, 1).Insert(11, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// Position 12 of SO_SPARE. It follows the same one-character pattern even though its name has
    /// no underscore.
    /// </summary>
    public string SOCRLIMPMPT 
    { 
      get {return SO_SPARE.PadRight(15).Substring(12, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove(12, 1).Insert(12, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_SAVE_ORD_DEFLT 
    { 
      get {return SO_SPARE.PadRight(15).Substring(13, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove(13, 1).Insert(13, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string SO_ST_PRC_REFRESH 
    { 
      get {return SO_SPARE.PadRight(15).Substring(14, 1);}
      set {SO_SPARE = SO_SPARE   .PadRight(15).Remove(14, 1).Insert(14, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// PO_SPARE maps one-character flags to positions 0 to 6 only. Positions 7 to 14 are not mapped
    /// here and are carried over by every setter.
    /// </summary>
    public string PO_IN_TRANSIT 
    { 
      get {return PO_SPARE.PadRight(15).Substring( 0, 1);}
      set {PO_SPARE = PO_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PO_REPRINT 
    { 
      get {return PO_SPARE.PadRight(15).Substring( 1, 1);}
      set {PO_SPARE = PO_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PO_PRICE_DEFAULT 
    { 
      get {return PO_SPARE.PadRight(15).Substring( 2, 1);}
      set {PO_SPARE = PO_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PO_QTYBRKPRICEENQ 
    { 
      get {return PO_SPARE.PadRight(15).Substring( 3, 1);}
      set {PO_SPARE = PO_SPARE   .PadRight(15).Remove( 3, 1).Insert( 3, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PO_DIRECTPROMPT 
    { 
      get {return PO_SPARE.PadRight(15).Substring( 4, 1);}
      set {PO_SPARE = PO_SPARE   .PadRight(15).Remove( 4, 1).Insert( 4, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PO_ONE_PO_PER_WH 
    { 
      get {return PO_SPARE.PadRight(15).Substring( 5, 1);}
      set {PO_SPARE = PO_SPARE   .PadRight(15).Remove( 5, 1).Insert( 5, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PO_GET_DEL_DATE 
    { 
      get {return PO_SPARE.PadRight(15).Substring( 6, 1);}
      set {PO_SPARE = PO_SPARE   .PadRight(15).Remove( 6, 1).Insert( 6, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// JC_SPARE holds three one-character flags at positions 0 to 2, followed by a two-character
    /// slot.
    /// </summary>
    public string JC_DRILLDOWN 
    { 
      get {return JC_SPARE.PadRight(15).Substring( 0, 1);}
      set {JC_SPARE = JC_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string JC_BTD_GST_INC 
    { 
      get {return JC_SPARE.PadRight(15).Substring( 1, 1);}
      set {JC_SPARE = JC_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string JC_DISSN_SALES_BR 
    { 
      get {return JC_SPARE.PadRight(15).Substring( 2, 1);}
      set {JC_SPARE = JC_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// Two characters at positions 3 and 4. Setting "A" stores "A " and setting "ABC" stores "AB".
    /// The getter always returns two characters, so a trailing space is part of the result and not
    /// trimmed.
    /// </summary>
    public string JC_DEF_BILL_TYPE 
    { 
      get {return JC_SPARE.PadRight(15).Substring( 3, 2);}
      set {JC_SPARE = JC_SPARE   .PadRight(15).Remove( 3, 2).Insert( 3, value.PadRight(2).Substring( 0, 2)).Substring(0, 15);} 
    }
    /// <summary>
    /// PR_SPARE maps flags to positions 0 to 2.
    /// </summary>
    public string PR_GROUP_SAME 
    { 
      get {return PR_SPARE.PadRight(15).Substring( 0, 1);}
      set {PR_SPARE = PR_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PR_DRILLDOWN 
    { 
      get {return PR_SPARE.PadRight(15).Substring( 1, 1);}
      set {PR_SPARE = PR_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PR_SELF_BALANCING 
    { 
      get {return PR_SPARE.PadRight(15).Substring( 2, 1);}
      set {PR_SPARE = PR_SPARE   .PadRight(15).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// FA_SPARE maps only positions 0 and 5. Positions 1 to 4 lie between these two slots and are
    /// kept as stored when either flag is set.
    /// </summary>
    public string FA_DISS_TOTAL 
    { 
      get {return FA_SPARE.PadRight(15).Substring( 0, 1);}
      set {FA_SPARE = FA_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string FA_DRILLDOWN 
    { 
      get {return FA_SPARE.PadRight(15).Substring( 5, 1);}
      set {FA_SPARE = FA_SPARE   .PadRight(15).Remove( 5, 1).Insert( 5, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// GR_SPARE has a single mapped flag at position 0.
    /// </summary>
    public string GR_UNDERLINE 
    { 
      get {return GR_SPARE.PadRight(15).Substring( 0, 1);}
      set {GR_SPARE = GR_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// PC_SPARE holds two flags at positions 0 and 1, followed by a two-character slot at 2 and 3.
    /// </summary>
    public string PC_INTERFACE 
    { 
      get {return PC_SPARE.PadRight(15).Substring( 0, 1);}
      set {PC_SPARE = PC_SPARE   .PadRight(15).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    public string PC_DRILLDOWN 
    { 
      get {return PC_SPARE.PadRight(15).Substring( 1, 1);}
      set {PC_SPARE = PC_SPARE   .PadRight(15).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 15);} 
    }
    /// <summary>
    /// Two characters at positions 2 and 3, handled like JC_DEF_BILL_TYPE. Longer values are cut
    /// and shorter ones are padded with spaces.
    /// </summary>
    public string PC_HISTORY 
    { 
      get {return PC_SPARE.PadRight(15).Substring( 2, 2);}
      set {PC_SPARE = PC_SPARE   .PadRight(15).Remove( 2, 2).Insert( 2, value.PadRight(2).Substring( 0, 2)).Substring(0, 15);} 
    }
    /// <summary>
    /// From here on the backing strings are S1 and S2, with a record width of 80. This slot takes
    /// 15 characters at positions 16 to 30 of S1. For example, setting "12" stores "12" followed by
    /// 13 spaces, and the getter then returns all 15 characters including those spaces.
    /// </summary>
    public string COMPANY_NO 
    { 
      // Padding to 80 keeps Substring(16, 15) in range for any S1 shorter than 31 characters,
      // including an empty one.
      get {return S1.PadRight(80).Substring(16, 15);}
      // Cutting the result to 80 characters drops anything stored in S1 past position 79.
      // Positions 0 to 15 are not mapped here and are kept.
      set {S1    = S1    .PadRight(80).Remove(16, 15).Insert(16, value.PadRight(15).Substring( 0, 15)).Substring(0, 80);} 
    }
    /// <summary>
    /// Five characters at positions 38 to 42, handled as plain text with no number parsing, so a
    /// value such as "12.5" is stored as "12.5 ". Positions 31 to 37 of S1 are not mapped here.
    /// </summary>
    public string DR_120_PERCENT 
    { 
      get {return S1.PadRight(80).Substring(38, 5);}
      set {S1    = S1    .PadRight(80).Remove(38, 5).Insert(38, value.PadRight(5).Substring( 0, 5)).Substring(0, 80);} 
    }
    /// <summary>
    /// Two characters at positions 43 and 44, directly after DR_120_PERCENT and with no gap.
    /// </summary>
    public string PC_EXP_LEVELS 
    { 
      get {return S1.PadRight(80).Substring(43, 2);}
      set {S1    = S1    .PadRight(80).Remove(43, 2).Insert(43, value.PadRight(2).Substring( 0, 2)).Substring(0, 80);} 
    }
    public string DR_DEL_UNAPP_TRN 
    { 
      get {return S1.PadRight(80).Substring(45, 1);}
      set {S1    = S1    .PadRight(80).Remove(45, 1).Insert(45, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    /// <summary>
    /// Four characters at positions 46 to 49, the last slot mapped in S1. Positions 50 to 79 are
    /// kept as stored, or filled with spaces by padding.
    /// </summary>
    public string CUSTOMER_ID 
    { 
      get {return S1.PadRight(80).Substring(46, 4);}
      set {S1    = S1    .PadRight(80).Remove(46, 4).Insert(46, value.PadRight(4).Substring( 0, 4)).Substring(0, 80);} 
    }
    /// <summary>
    /// S2 maps one-character flags to positions 0 to 13, one per property in the order declared.
    /// The rest of the 80-character record is not mapped here, but setters keep it, apart from
    /// cutting anything past position 79.
    /// </summary>
    public string DO_LOCKOUT 
    { 
      get {return S2.PadRight(80).Substring( 0, 1);}
      set {S2    = S2    .PadRight(80).Remove( 0, 1).Insert( 0, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string SYSTEM_LOG 
    { 
      get {return S2.PadRight(80).Substring( 1, 1);}
      set {S2    = S2    .PadRight(80).Remove( 1, 1).Insert( 1, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string SHOW_STORED 
    { 
      get {return S2.PadRight(80).Substring( 2, 1);}
      set {S2    = S2    .PadRight(80).Remove( 2, 1).Insert( 2, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string SA_RND_MAIN_ALT 
    { 
      get {return S2.PadRight(80).Substring( 3, 1);}
      set {S2    = S2    .PadRight(80).Remove( 3, 1).Insert( 3, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string SA_RND_ALT_MAIN 
    { 
      get {return S2.PadRight(80).Substring( 4, 1);}
      set {S2    = S2    .PadRight(80).Remove( 4, 1).Insert( 4, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string SA_WHT_T_TYPE 
    { 
      get {return S2.PadRight(80).Substring( 5, 1);}
      set {S2    = S2    .PadRight(80).Remove( 5, 1).Insert( 5, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    /// <summary>
    /// One character at position 6. Like every flag here, it is read and written as text, and
    /// nothing checks what character is stored.
    /// </summary>
    public string SYS_MONEY_SIZE 
    { 
      get {return S2.PadRight(80).Substring( 6, 1);}
      set {S2    = S2    .PadRight(80).Remove( 6, 1).Insert( 6, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string PRE_POST_IMAGE 
    { 
      get {return S2.PadRight(80).Substring( 7, 1);}
      set {S2    = S2    .PadRight(80).Remove( 7, 1).Insert( 7, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string NR_FORCE_SALES 
    { 
      get {return S2.PadRight(80).Substring( 8, 1);}
      set {S2    = S2    .PadRight(80).Remove( 8, 1).Insert( 8, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string NR_ALLOW_SUMM 
    { 
      get {return S2.PadRight(80).Substring( 9, 1);}
      set {S2    = S2    .PadRight(80).Remove( 9, 1).Insert( 9, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string SA_SELECT_LOCS 
    { 
      get {return S2.PadRight(80).Substring(10, 1);}
      set {S2    = S2    .PadRight(80).Remove(10, 1).Insert(10, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string PC_USE_ALL_REQ 
    { 
      get {return S2.PadRight(80).Substring(11, 1);}
      set {S2    = S2    .PadRight(80).Remove(11, 1).Insert(11, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    public string USE_ZEROFILE 
    { 
      get {return S2.PadRight(80).Substring(12, 1);}
      set {S2    = S2    .PadRight(80).Remove(12, 1).Insert(12, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
    /// <summary>
    /// Position 13, the last mapped slot of S2. Setting "" stores a space, and any later read of
    /// this flag returns " ".
    /// </summary>
    public string LOAD_DEFAULT 
    { 
      get {return S2.PadRight(80).Substring(13, 1);}
      set {S2    = S2    .PadRight(80).Remove(13, 1).Insert(13, value.PadRight(1).Substring( 0, 1)).Substring(0, 80);} 
    }
  }
}
