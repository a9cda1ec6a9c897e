/*
 * Holds six parallel tax slots, each with exemption text, tax amount, NR amount and an applicable
 * value, plus TaxTotal, TaxNRTotal and a DelState string. Each slot is reachable two ways: through
 * named properties and through one integer indexer over a flat layout of positions 0–26. The
 * offset properties give the first position of each block in that layout. Both routes read and
 * write the same arrays, so a value set through one is seen through the other.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace MireFen
{
	public class TaxHeaderData
	{
		/// <summary>
		/// Entries start as empty strings, not null, so an exemption that was never set reads back
		/// as "".
		/// </summary>
		internal string[] _TaxExemption = new string[]{"","","","","",""};
		/// <summary>
		/// The decimal and short arrays start at zero in every slot.
		/// </summary>
		internal decimal[] _TaxAmount = new decimal[6];
		internal decimal[] _TaxNRAmount = new decimal[6];
		internal short[] _Applicable = new short[6];
		internal decimal _TaxTotal;
		internal decimal _TaxNRTotal;
		internal string _DelState = string.Empty;
		/// <summary>
		/// Exemption1–6, TaxAmount1–6, TaxNRAmount1–6 and Applicable1–6 each map suffix n to array
		/// slot n−1.
		/// </summary>
		public string Exemption1
		{
			get
			{
				return _TaxExemption[0];
			}
			set
			{
				_TaxExemption[0] = value;
			}
		}
		public string Exemption2
		{
			get
			{
				return _TaxExemption[1];
			}
			set
			{
				_TaxExemption[1] = value;
			}
		}
		public string Exemption3
		{
			get
			{
				return _TaxExemption[2];
			}
			set
			{
				_TaxExemption[2] = value;
			}
		}
		public string Exemption4
		{
			get
			{
				return _TaxExemption[3];
			}
			set
			{
				_TaxExemption[3] = value;
			}
		}
		public string Exemption5
		{
			get
			{
				return _TaxExemption[4];
			}
			set
			{
				_TaxExemption[4] = value;
			}
		}
		public string Exemption6
		{
			get
			{
				return _TaxExemption[5];
			}
			set
			{
				_TaxExemption[5] = value;
			}
		}
		public decimal TaxAmount1
		{
			get
			{
				return _TaxAmount[0];
			}
			set
			{
				_TaxAmount[0] = value;
			}
		}
		public decimal TaxAmount2
		{
			get
			{
				return _TaxAmount[1];
			}
			set
			{
				_TaxAmount[1] = value;
			}
		}
		public decimal TaxAmount3
		{
			get
			{
				return _TaxAmount[2];
			}
			set
			{
				_TaxAmount[2] = value;
			}
		}
		public decimal TaxAmount4
		{
			get
			{
				return _TaxAmount[3];
			}
			set
			{
				_TaxAmount[3] = value;
			}
		}
		public decimal TaxAmount5
		{
			get
			{
				return _TaxAmount[4];
			}
			set
			{
				_TaxAmount[4] = value;
			}
		}
		public decimal TaxAmount6
		{
			get
			{
				return _TaxAmount[5];
			}
			set
			{
				_TaxAmount[5] = value;
			}
		}
		public decimal TaxNRAmount1
		{
			get
			{
				return _TaxNRAmount[0];
			}
			set
			{
				_TaxNRAmount[0] = value;
			}
		}
		public decimal TaxNRAmount2
		{
			get
			{
				return _TaxNRAmount[1];
			}
			set
			{
				_TaxNRAmount[1] = value;
			}
		}
		public decimal TaxNRAmount3
		{
			get
			{
				return _TaxNRAmount[2];
			}
			set
			{
				_TaxNRAmount[2] = value;
			}
		}
		public decimal TaxNRAmount4
		{
			get
			{
				return _TaxNRAmount[3];
			}
			set
			{
				_TaxNRAmount[3] = value;
			}
		}
		public decimal TaxNRAmount5
		{
			get
			{
				return _TaxNRAmount[4];
			}
			set
			{
				_TaxNRAmount[4] = value;
			}
		}
		public decimal TaxNRAmount6
		{
			get
			{
				return _TaxNRAmount[5];
			}
			set
			{
				_TaxNRAmount[5] = value;
			}
		}
		public short Applicable1
		{
			get
			{
				return _Applicable[0];
			}
			set
			{
				_Applicable[0] = value;
			}
		}
		public short Applicable2
		{
			get
			{
				return _Applicable[1];
			}
			set
			{
				_Applicable[1] = value;
			}
		}
		public short Applicable3
		{
			get
			{
				return _Applicable[2];
			}
			set
			{
				_Applicable[2] = value;
			}
		}
		public short Applicable4
		{
			get
			{
				return _Applicable[3];
			}
			set
			{
				_Applicable[3] = value;
			}
		}
		public short Applicable5
		{
			get
			{
				return _Applicable[4];
			}
			set
			{
				_Applicable[4] = value;
			}
		}
		public short Applicable6
		{
			get
			{
				return _Applicable[5];
			}
			set
			{
				_Applicable[5] = value;
			}
		}
		public decimal TaxTotal
		{
			get
			{
				return _TaxTotal;
			}
			set
			{
				_TaxTotal = value;
			}
		}
		public decimal TaxNRTotal
		{
			get
			{
				return _TaxNRTotal;
			}
			set
			{
				_TaxNRTotal = value;
			}
		}
		public string DelState
		{
			get
			{
				return _DelState;
			}
			set
			{
				_DelState = value;
			}
		}
		/// <summary>
		/// The four offsets (0, 6, 12, 18) are the block starts the indexer tests against. Position
		/// = offset + slot index, so TaxNRAmount3 is 12 + 2 = 14.
		/// </summary>
		public int taxHeaderDataOffset_Exemption
		{
			get
			{
				return 0;
			}
		}
		public int taxHeaderDataOffset_TaxAmount
		{
			get
			{
				return 6;
			}
		}
		public int taxHeaderDataOffset_TaxNRAmount
		{
			get
			{
				return 12;
			}
		}
		public int taxHeaderDataOffset_Applicable
		{
			get
			{
				return 18;
			}
		}
		/// <summary>
		/// Returns the stored value boxed as object: a string, decimal or short depending on the
		/// block.
		/// </summary>
		public object this[int Index]
		{
			get
			{
				// Block ranges are checked in ascending order. For example, Index 14 misses 0–5
				// and 6–11, then falls in 12–17 and reads _TaxNRAmount[14 − 12], which is
				// _TaxNRAmount[2].
				if (Index >= 0 && Index <= 5)
				{
					return _TaxExemption[Index];
				}
				if (Index >= 6 && Index <= 11)
				{
					return _TaxAmount[Index - 6];
				}
				if (Index >= 12 && Index <= 17)
				{
					return _TaxNRAmount[Index - 12];
				}
				if (Index >= 18 && Index <= 23)
				{
					return _Applicable[Index - 18];
				}
				switch (Index)
				{
				case 24:
					return _TaxTotal;
				case 25:
					return _TaxNRTotal;
				case 26:
					return _DelState;
				default:
					// Any other index, including negatives, yields "" rather than throwing. That
					// result looks the same as an unset exemption or DelState.
					return string.Empty;
				}
			}
			set
			{
				if (Index >= 0 && Index <= 5)
				{
					// Convert.ToString turns a null object into an empty string, so nulls written
					// here are stored as "".
					_TaxExemption[Index] = System.Convert.ToString(value);
					return;
				}
				if (Index >= 6 && Index <= 11)
				{
					// Convert.ToDecimal maps null to 0, parses strings with the current culture,
					// and throws FormatException on unparseable text.
					_TaxAmount[Index - 6] = System.Convert.ToDecimal(value);
					return;
				}
				if (Index >= 12 && Index <= 17)
				{
					_TaxNRAmount[Index - 12] = System.Convert.ToDecimal(value);
					return;
				}
				if (Index >= 18 && Index <= 23)
				{
					// Convert.ToInt16 throws OverflowException outside −32768..32767; for example,
					// writing 40000 here fails and the slot keeps its old value.
					_Applicable[Index - 18] = System.Convert.ToInt16(value);
					return;
				}
				switch (Index)
				{
				case 24:
					_TaxTotal = System.Convert.ToDecimal(value);
					return;
				case 25:
					_TaxNRTotal = System.Convert.ToDecimal(value);
					return;
				case 26:
					_DelState = System.Convert.ToString(value);
					return;
				default:
					// A write to an unknown index is silently dropped, so nothing signals a wrong
					// position.
					return;
				}
			}
		}
	}
}
