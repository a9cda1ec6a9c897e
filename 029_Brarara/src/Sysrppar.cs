/*
 * Holds one row of the sysrppar table in memory as an array of 101 SqlParameter objects and passes
 * that array to SqlInterface to read, write, delete and reread rows. The constructor fixes each
 * column's slot, name, SQL type and size, and every typed property, the integer indexer and Clear
 * address the same slots by number. Open must run before the database calls, because it is the
 * only place that sets _tableNumber, which every SqlInterface call and the Contains and Ordinal
 * lookups use. The flags _found and _status record whether the buffer matches a row; Find, Save,
 * Reread, Delete, Clear, Close and ZeroFile update them, and _openStatus moves between 0, 1 and 3.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
	/// <summary>
	/// Each instance owns its own parameter buffer but shares the SqlInterface it was built with.
	/// Two instances therefore can hold different rows of the same table at once.
	/// </summary>
	public class Sysrppar : AbstractTable
	{
		/// <summary>
		/// SQLInt is taken by ref, but only its reference is stored, so later reassigning the
		/// caller's variable does not affect this object.
		/// </summary>
		public Sysrppar(ref SqlInterface SQLInt)
		{
			// Stored before anything else because every database method and the Contains and
			// Ordinal lookups go through this reference.
			SqlInterface = SQLInt;
			// The array position of each parameter is the column number used everywhere else in
			// the class. RECNUM is slot 0, the integer the RECNUM property and indexer case 0
			// convert with Convert.ToInt32.
			paramSQLsysrppar[0] = new SqlParameter("@RECNUM",SqlDbType.Int);
			paramSQLsysrppar[1] = new SqlParameter("@TYPE",SqlDbType.VarChar,1);
			paramSQLsysrppar[2] = new SqlParameter("@PROGRAM",SqlDbType.VarChar,8);
			// String columns carry a size with their VarChar type; DESCRIPTION, for example, is
			// declared with 30, and MaxLength reads these sizes back from the array.
			paramSQLsysrppar[3] = new SqlParameter("@DESCRIPTION",SqlDbType.VarChar,30);
			paramSQLsysrppar[4] = new SqlParameter("@DEFAULT_REPORT",SqlDbType.VarChar,1);
			paramSQLsysrppar[5] = new SqlParameter("@USER_DEFAULT",SqlDbType.VarChar,10);
			// The three Decimal columns (slots 6, 7 and 13) are declared without size, precision
			// or scale, so Precision and Scale report whatever the SqlParameter holds for them.
			paramSQLsysrppar[6] = new SqlParameter("@FIRST_WINDOW",SqlDbType.Decimal);
			paramSQLsysrppar[7] = new SqlParameter("@LAST_WINDOW",SqlDbType.Decimal);
			paramSQLsysrppar[8] = new SqlParameter("@DESTINATION",SqlDbType.VarChar,1);
			paramSQLsysrppar[9] = new SqlParameter("@RESET_STATUS",SqlDbType.VarChar,1);
			paramSQLsysrppar[10] = new SqlParameter("@PRINTER",SqlDbType.VarChar,60);
			paramSQLsysrppar[11] = new SqlParameter("@FILE_NAME",SqlDbType.VarChar,60);
			paramSQLsysrppar[12] = new SqlParameter("@FILE_EXISTS",SqlDbType.VarChar,1);
			paramSQLsysrppar[13] = new SqlParameter("@NUM_COPIES",SqlDbType.Decimal);
			paramSQLsysrppar[14] = new SqlParameter("@MONEY_SIZE",SqlDbType.VarChar,1);
			paramSQLsysrppar[15] = new SqlParameter("@OUT_SELECT",SqlDbType.VarChar,1);
			paramSQLsysrppar[16] = new SqlParameter("@INC_PG_BRKS",SqlDbType.VarChar,1);
			// VALUE_1 to VALUE_80 fill slots 17 to 96 in order, so VALUE_n lives at slot n + 16;
			// VALUE_40, for example, is slot 56.
			paramSQLsysrppar[17] = new SqlParameter("@VALUE_1",SqlDbType.VarChar,60);
			paramSQLsysrppar[18] = new SqlParameter("@VALUE_2",SqlDbType.VarChar,60);
			paramSQLsysrppar[19] = new SqlParameter("@VALUE_3",SqlDbType.VarChar,60);
			paramSQLsysrppar[20] = new SqlParameter("@VALUE_4",SqlDbType.VarChar,60);
			paramSQLsysrppar[21] = new SqlParameter("@VALUE_5",SqlDbType.VarChar,60);
			paramSQLsysrppar[22] = new SqlParameter("@VALUE_6",SqlDbType.VarChar,60);
			paramSQLsysrppar[23] = new SqlParameter("@VALUE_7",SqlDbType.VarChar,60);
			paramSQLsysrppar[24] = new SqlParameter("@VALUE_8",SqlDbType.VarChar,60);
			paramSQLsysrppar[25] = new SqlParameter("@VALUE_9",SqlDbType.VarChar,60);
			paramSQLsysrppar[26] = new SqlParameter("@VALUE_10",SqlDbType.VarChar,60);
			paramSQLsysrppar[27] = new SqlParameter("@VALUE_11",SqlDbType.VarChar,60);
			paramSQLsysrppar[28] = new SqlParameter("@VALUE_12",SqlDbType.VarChar,60);
			paramSQLsysrppar[29] = new SqlParameter("@VALUE_13",SqlDbType.VarChar,60);
			paramSQLsysrppar[30] = new SqlParameter("@VALUE_14",SqlDbType.VarChar,60);
			paramSQLsysrppar[31] = new SqlParameter("@VALUE_15",SqlDbType.VarChar,60);
			paramSQLsysrppar[32] = new SqlParameter("@VALUE_16",SqlDbType.VarChar,60);
			paramSQLsysrppar[33] = new SqlParameter("@VALUE_17",SqlDbType.VarChar,60);
			paramSQLsysrppar[34] = new SqlParameter("@VALUE_18",SqlDbType.VarChar,60);
			paramSQLsysrppar[35] = new SqlParameter("@VALUE_19",SqlDbType.VarChar,60);
			paramSQLsysrppar[36] = new SqlParameter("@VALUE_20",SqlDbType.VarChar,60);
			paramSQLsysrppar[37] = new SqlParameter("@VALUE_21",SqlDbType.VarChar,60);
			paramSQLsysrppar[38] = new SqlParameter("@VALUE_22",SqlDbType.VarChar,60);
			paramSQLsysrppar[39] = new SqlParameter("@VALUE_23",SqlDbType.VarChar,60);
			paramSQLsysrppar[40] = new SqlParameter("@VALUE_24",SqlDbType.VarChar,60);
			paramSQLsysrppar[41] = new SqlParameter("@VALUE_25",SqlDbType.VarChar,60);
			paramSQLsysrppar[42] = new SqlParameter("@VALUE_26",SqlDbType.VarChar,60);
			paramSQLsysrppar[43] = new SqlParameter("@VALUE_27",SqlDbType.VarChar,60);
			paramSQLsysrppar[44] = new SqlParameter("@VALUE_28",SqlDbType.VarChar,60);
			paramSQLsysrppar[45] = new SqlParameter("@VALUE_29",SqlDbType.VarChar,60);
			paramSQLsysrppar[46] = new SqlParameter("@VALUE_30",SqlDbType.VarChar,60);
			paramSQLsysrppar[47] = new SqlParameter("@VALUE_31",SqlDbType.VarChar,60);
			paramSQLsysrppar[48] = new SqlParameter("@VALUE_32",SqlDbType.VarChar,60);
			paramSQLsysrppar[49] = new SqlParameter("@VALUE_33",SqlDbType.VarChar,60);
			paramSQLsysrppar[50] = new SqlParameter("@VALUE_34",SqlDbType.VarChar,60);
			paramSQLsysrppar[51] = new SqlParameter("@VALUE_35",SqlDbType.VarChar,60);
			paramSQLsysrppar[52] = new SqlParameter("@VALUE_36",SqlDbType.VarChar,60);
			paramSQLsysrppar[53] = new SqlParameter("@VALUE_37",SqlDbType.VarChar,60);
			paramSQLsysrppar[54] = new SqlParameter("@VALUE_38",SqlDbType.VarChar,60);
			paramSQLsysrppar[55] = new SqlParameter("@VALUE_39",SqlDbType.VarChar,60);
			paramSQLsysrppar[56] = new SqlParameter("@VALUE_40",SqlDbType.VarChar,60);
			paramSQLsysrppar[57] = new SqlParameter("@VALUE_41",SqlDbType.VarChar,60);
			paramSQLsysrppar[58] = new SqlParameter("@VALUE_42",SqlDbType.VarChar,60);
			paramSQLsysrppar[59] = new SqlParameter("@VALUE_43",SqlDbType.VarChar,60);
			paramSQLsysrppar[60] = new SqlParameter("@VALUE_44",SqlDbType.VarChar,60);
			paramSQLsysrppar[61] = new SqlParameter("@VALUE_45",SqlDbType.VarChar,60);
			paramSQLsysrppar[62] = new SqlParameter("@VALUE_46",SqlDbType.VarChar,60);
			paramSQLsysrppar[63] = new SqlParameter("@VALUE_47",SqlDbType.VarChar,60);
			paramSQLsysrppar[64] = new SqlParameter("@VALUE_48",SqlDbType.VarChar,60);
			paramSQLsysrppar[65] = new SqlParameter("@VALUE_49",SqlDbType.VarChar,60);
			paramSQLsysrppar[66] = new SqlParameter("@VALUE_50",SqlDbType.VarChar,60);
			paramSQLsysrppar[67] = new SqlParameter("@VALUE_51",SqlDbType.VarChar,60);
			paramSQLsysrppar[68] = new SqlParameter("@VALUE_52",SqlDbType.VarChar,60);
			paramSQLsysrppar[69] = new SqlParameter("@VALUE_53",SqlDbType.VarChar,60);
			paramSQLsysrppar[70] = new SqlParameter("@VALUE_54",SqlDbType.VarChar,60);
			paramSQLsysrppar[71] = new SqlParameter("@VALUE_55",SqlDbType.VarChar,60);
			paramSQLsysrppar[72] = new SqlParameter("@VALUE_56",SqlDbType.VarChar,60);
			paramSQLsysrppar[73] = new SqlParameter("@VALUE_57",SqlDbType.VarChar,60);
			paramSQLsysrppar[74] = new SqlParameter("@VALUE_58",SqlDbType.VarChar,60);
			paramSQLsysrppar[75] = new SqlParameter("@VALUE_59",SqlDbType.VarChar,60);
			paramSQLsysrppar[76] = new SqlParameter("@VALUE_60",SqlDbType.VarChar,60);
			paramSQLsysrppar[77] = new SqlParameter("@VALUE_61",SqlDbType.VarChar,60);
			paramSQLsysrppar[78] = new SqlParameter("@VALUE_62",SqlDbType.VarChar,60);
			paramSQLsysrppar[79] = new SqlParameter("@VALUE_63",SqlDbType.VarChar,60);
			paramSQLsysrppar[80] = new SqlParameter("@VALUE_64",SqlDbType.VarChar,60);
			paramSQLsysrppar[81] = new SqlParameter("@VALUE_65",SqlDbType.VarChar,60);
			paramSQLsysrppar[82] = new SqlParameter("@VALUE_66",SqlDbType.VarChar,60);
			paramSQLsysrppar[83] = new SqlParameter("@VALUE_67",SqlDbType.VarChar,60);
			paramSQLsysrppar[84] = new SqlParameter("@VALUE_68",SqlDbType.VarChar,60);
			paramSQLsysrppar[85] = new SqlParameter("@VALUE_69",SqlDbType.VarChar,60);
			paramSQLsysrppar[86] = new SqlParameter("@VALUE_70",SqlDbType.VarChar,60);
			paramSQLsysrppar[87] = new SqlParameter("@VALUE_71",SqlDbType.VarChar,60);
			paramSQLsysrppar[88] = new SqlParameter("@VALUE_72",SqlDbType.VarChar,60);
			paramSQLsysrppar[89] = new SqlParameter("@VALUE_73",SqlDbType.VarChar,60);
			paramSQLsysrppar[90] = new SqlParameter("@VALUE_74",SqlDbType.VarChar,60);
			paramSQLsysrppar[91] = new SqlParameter("@VALUE_75",SqlDbType.VarChar,60);
			paramSQLsysrppar[92] = new SqlParameter("@VALUE_76",SqlDbType.VarChar,60);
			paramSQLsysrppar[93] = new SqlParameter("@VALUE_77",SqlDbType.VarChar,60);
			paramSQLsysrppar[94] = new SqlParameter("@VALUE_78",SqlDbType.VarChar,60);
			paramSQLsysrppar[95] = new SqlParameter("@VALUE_79",SqlDbType.VarChar,60);
			paramSQLsysrppar[96] = new SqlParameter("@VALUE_80",SqlDbType.VarChar,60);
			// The last four columns follow the VALUE run at slots 97 to 100, ending at index 100,
			// the last valid index of the 101-element array.
			paramSQLsysrppar[97] = new SqlParameter("@FILE_TYPE",SqlDbType.VarChar,20);
			paramSQLsysrppar[98] = new SqlParameter("@PARAMETERS",SqlDbType.VarChar,255);
			paramSQLsysrppar[99] = new SqlParameter("@OVER_WRITE_FLAG",SqlDbType.VarChar,1);
			paramSQLsysrppar[100] = new SqlParameter("@SPARE_STR",SqlDbType.VarChar,81);
			// Clear runs last so that every parameter has a non-null Value before any getter runs;
			// the string getters call Value.ToString(), which would throw a NullReferenceException
			// on a null Value.
			Clear();
		}

		#region Functions

      /// <summary>
      /// Hands dt and the current parameter buffer to Utilities.AddCurrentRowToTable; no state flag
      /// is read or changed here.
      /// </summary>
      public void AddCurrentRowToTable (ref DataTable dt)
		{
         Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysrppar);
      }

      /// <summary>
      /// Lookup goes through SqlInterface.NexusFieldNames keyed by _tableNumber, so it depends on
      /// Open having run. The count passed is 101 parameters plus 0 overlap fields, giving 101.
      /// </summary>
      public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysrppar.Length + overlapFieldNumbers.Length);
		}

		/// <summary>
		/// Uses _fileName, not the table number, so this works even before Open is called.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLsysrppar);
		}

		/// <summary>
		/// True only after a successful Find, Save or Reread; Clear, Delete, Close and ZeroFile all
		/// reset it to false.
		/// </summary>
		public bool Found()
		{
			return _found;
		}

		/// <summary>
		/// Answered from the parameter array alone, so it reflects the sizes set in the constructor
		/// rather than anything fetched from the database.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLsysrppar);
      }

		/// <summary>
		/// Same lookup path and column count (101) as Contains, so it also needs _tableNumber set
		/// by Open.
		/// </summary>
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysrppar.Length + overlapFieldNumbers.Length);
      }

		/// <summary>
		/// Like Scale, this reads only the local parameter definitions and needs no open table.
		/// </summary>
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsysrppar);
		}

      public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsysrppar);
      }

		/// <summary>
		/// Returns the value SqlOpenTable gave in Open; before Open it is the default 0.
		/// </summary>
		public int TableNumber()
		{
			return _tableNumber;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The record number sits in slot 0 and is the only Int-typed column.
		/// </summary>
		public int RECNUM
		{
			get
			{
				// Clear stores the int 0 here, so a freshly cleared buffer reads back as 0.
				return Convert.ToInt32(paramSQLsysrppar[0].Value);
			}
			set
			{
				paramSQLsysrppar[0].Value = value;
			}
		}

		/// <summary>
		/// String getters all follow this pattern: the stored value is turned into text and
		/// trailing white space is removed. Setting "A  " reads back as "A".
		/// </summary>
		public string TYPE
		{
			get
			{
				// TrimEnd(null) trims every trailing white-space character, so padded values
				// fetched from the database come back without their padding.
				return paramSQLsysrppar[1].Value.ToString().TrimEnd(null);
			}
			set
			{
				// The setter stores the value untrimmed; only reads are trimmed, so the database
				// receives exactly what was assigned.
				paramSQLsysrppar[1].Value = value;
			}
		}

		public string PROGRAM
		{
			get
			{
				return paramSQLsysrppar[2].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[2].Value = value;
			}
		}

		public string DESCRIPTION
		{
			get
			{
				return paramSQLsysrppar[3].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[3].Value = value;
			}
		}

		public string DEFAULT_REPORT
		{
			get
			{
				return paramSQLsysrppar[4].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[4].Value = value;
			}
		}

		public string USER_DEFAULT
		{
			get
			{
				return paramSQLsysrppar[5].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[5].Value = value;
			}
		}

		/// <summary>
		/// Decimal properties read with Convert.ToDecimal; after Clear the slot holds the int 0,
		/// which converts to 0m.
		/// </summary>
		public decimal FIRST_WINDOW
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysrppar[6].Value);
			}
			set
			{
				// The decimal is stored as-is, replacing the int placed there by Clear.
				paramSQLsysrppar[6].Value = value;
			}
		}

		public decimal LAST_WINDOW
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysrppar[7].Value);
			}
			set
			{
				paramSQLsysrppar[7].Value = value;
			}
		}

		public string DESTINATION
		{
			get
			{
				return paramSQLsysrppar[8].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[8].Value = value;
			}
		}

		public string RESET_STATUS
		{
			get
			{
				return paramSQLsysrppar[9].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[9].Value = value;
			}
		}

		public string PRINTER
		{
			get
			{
				return paramSQLsysrppar[10].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[10].Value = value;
			}
		}

		public string FILE_NAME
		{
			get
			{
				return paramSQLsysrppar[11].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[11].Value = value;
			}
		}

		public string FILE_EXISTS
		{
			get
			{
				return paramSQLsysrppar[12].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[12].Value = value;
			}
		}

		/// <summary>
		/// Slot 13, the third and last Decimal column; it behaves like FIRST_WINDOW and
		/// LAST_WINDOW.
		/// </summary>
		public decimal NUM_COPIES
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysrppar[13].Value);
			}
			set
			{
				paramSQLsysrppar[13].Value = value;
			}
		}

		public string MONEY_SIZE
		{
			get
			{
				return paramSQLsysrppar[14].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[14].Value = value;
			}
		}

		public string OUT_SELECT
		{
			get
			{
				return paramSQLsysrppar[15].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[15].Value = value;
			}
		}

		public string INC_PG_BRKS
		{
			get
			{
				return paramSQLsysrppar[16].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[16].Value = value;
			}
		}

		/// <summary>
		/// First of eighty identical string accessors; VALUE_1 maps to slot 17 by the n + 16 rule.
		/// </summary>
		public string VALUE_1
		{
			get
			{
				return paramSQLsysrppar[17].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[17].Value = value;
			}
		}

		public string VALUE_2
		{
			get
			{
				return paramSQLsysrppar[18].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[18].Value = value;
			}
		}

		public string VALUE_3
		{
			get
			{
				return paramSQLsysrppar[19].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[19].Value = value;
			}
		}

		public string VALUE_4
		{
			get
			{
				return paramSQLsysrppar[20].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[20].Value = value;
			}
		}

		public string VALUE_5
		{
			get
			{
				return paramSQLsysrppar[21].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[21].Value = value;
			}
		}

		public string VALUE_6
		{
			get
			{
				return paramSQLsysrppar[22].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[22].Value = value;
			}
		}

		public string VALUE_7
		{
			get
			{
				return paramSQLsysrppar[23].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[23].Value = value;
			}
		}

		public string VALUE_8
		{
			get
			{
				return paramSQLsysrppar[24].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[24].Value = value;
			}
		}

		public string VALUE_9
		{
			get
			{
				return paramSQLsysrppar[25].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[25].Value = value;
			}
		}

		public string VALUE_10
		{
			get
			{
				return paramSQLsysrppar[26].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[26].Value = value;
			}
		}

		public string VALUE_11
		{
			get
			{
				return paramSQLsysrppar[27].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[27].Value = value;
			}
		}

		public string VALUE_12
		{
			get
			{
				return paramSQLsysrppar[28].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[28].Value = value;
			}
		}

		public string VALUE_13
		{
			get
			{
				return paramSQLsysrppar[29].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[29].Value = value;
			}
		}

		public string VALUE_14
		{
			get
			{
				return paramSQLsysrppar[30].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[30].Value = value;
			}
		}

		public string VALUE_15
		{
			get
			{
				return paramSQLsysrppar[31].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[31].Value = value;
			}
		}

		public string VALUE_16
		{
			get
			{
				return paramSQLsysrppar[32].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[32].Value = value;
			}
		}

		public string VALUE_17
		{
			get
			{
				return paramSQLsysrppar[33].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[33].Value = value;
			}
		}

		public string VALUE_18
		{
			get
			{
				return paramSQLsysrppar[34].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[34].Value = value;
			}
		}

		public string VALUE_19
		{
			get
			{
				return paramSQLsysrppar[35].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[35].Value = value;
			}
		}

		public string VALUE_20
		{
			get
			{
				return paramSQLsysrppar[36].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[36].Value = value;
			}
		}

		public string VALUE_21
		{
			get
			{
				return paramSQLsysrppar[37].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[37].Value = value;
			}
		}

		public string VALUE_22
		{
			get
			{
				return paramSQLsysrppar[38].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[38].Value = value;
			}
		}

		public string VALUE_23
		{
			get
			{
				return paramSQLsysrppar[39].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[39].Value = value;
			}
		}

		public string VALUE_24
		{
			get
			{
				return paramSQLsysrppar[40].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[40].Value = value;
			}
		}

		public string VALUE_25
		{
			get
			{
				return paramSQLsysrppar[41].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[41].Value = value;
			}
		}

		public string VALUE_26
		{
			get
			{
				return paramSQLsysrppar[42].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[42].Value = value;
			}
		}

		public string VALUE_27
		{
			get
			{
				return paramSQLsysrppar[43].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[43].Value = value;
			}
		}

		public string VALUE_28
		{
			get
			{
				return paramSQLsysrppar[44].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[44].Value = value;
			}
		}

		public string VALUE_29
		{
			get
			{
				return paramSQLsysrppar[45].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[45].Value = value;
			}
		}

		public string VALUE_30
		{
			get
			{
				return paramSQLsysrppar[46].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[46].Value = value;
			}
		}

		public string VALUE_31
		{
			get
			{
				return paramSQLsysrppar[47].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[47].Value = value;
			}
		}

		public string VALUE_32
		{
			get
			{
				return paramSQLsysrppar[48].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[48].Value = value;
			}
		}

		public string VALUE_33
		{
			get
			{
				return paramSQLsysrppar[49].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[49].Value = value;
			}
		}

		public string VALUE_34
		{
			get
			{
				return paramSQLsysrppar[50].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[50].Value = value;
			}
		}

		public string VALUE_35
		{
			get
			{
				return paramSQLsysrppar[51].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[51].Value = value;
			}
		}

		public string VALUE_36
		{
			get
			{
				return paramSQLsysrppar[52].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[52].Value = value;
			}
		}

		public string VALUE_37
		{
			get
			{
				return paramSQLsysrppar[53].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[53].Value = value;
			}
		}

		public string VALUE_38
		{
			get
			{
				return paramSQLsysrppar[54].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[54].Value = value;
			}
		}

		public string VALUE_39
		{
			get
			{
				return paramSQLsysrppar[55].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[55].Value = value;
			}
		}

		public string VALUE_40
		{
			get
			{
				return paramSQLsysrppar[56].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[56].Value = value;
			}
		}

		public string VALUE_41
		{
			get
			{
				return paramSQLsysrppar[57].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[57].Value = value;
			}
		}

		public string VALUE_42
		{
			get
			{
				return paramSQLsysrppar[58].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[58].Value = value;
			}
		}

		public string VALUE_43
		{
			get
			{
				return paramSQLsysrppar[59].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[59].Value = value;
			}
		}

		public string VALUE_44
		{
			get
			{
				return paramSQLsysrppar[60].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[60].Value = value;
			}
		}

		public string VALUE_45
		{
			get
			{
				return paramSQLsysrppar[61].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[61].Value = value;
			}
		}

		public string VALUE_46
		{
			get
			{
				return paramSQLsysrppar[62].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[62].Value = value;
			}
		}

		public string VALUE_47
		{
			get
			{
				return paramSQLsysrppar[63].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[63].Value = value;
			}
		}

		public string VALUE_48
		{
			get
			{
				return paramSQLsysrppar[64].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[64].Value = value;
			}
		}

		public string VALUE_49
		{
			get
			{
				return paramSQLsysrppar[65].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[65].Value = value;
			}
		}

		public string VALUE_50
		{
			get
			{
				return paramSQLsysrppar[66].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[66].Value = value;
			}
		}

		public string VALUE_51
		{
			get
			{
				return paramSQLsysrppar[67].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[67].Value = value;
			}
		}

		public string VALUE_52
		{
			get
			{
				return paramSQLsysrppar[68].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[68].Value = value;
			}
		}

		public string VALUE_53
		{
			get
			{
				return paramSQLsysrppar[69].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[69].Value = value;
			}
		}

		public string VALUE_54
		{
			get
			{
				return paramSQLsysrppar[70].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[70].Value = value;
			}
		}

		public string VALUE_55
		{
			get
			{
				return paramSQLsysrppar[71].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[71].Value = value;
			}
		}

		public string VALUE_56
		{
			get
			{
				return paramSQLsysrppar[72].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[72].Value = value;
			}
		}

		public string VALUE_57
		{
			get
			{
				return paramSQLsysrppar[73].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[73].Value = value;
			}
		}

		public string VALUE_58
		{
			get
			{
				return paramSQLsysrppar[74].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[74].Value = value;
			}
		}

		public string VALUE_59
		{
			get
			{
				return paramSQLsysrppar[75].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[75].Value = value;
			}
		}

		public string VALUE_60
		{
			get
			{
				return paramSQLsysrppar[76].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[76].Value = value;
			}
		}

		public string VALUE_61
		{
			get
			{
				return paramSQLsysrppar[77].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[77].Value = value;
			}
		}

		public string VALUE_62
		{
			get
			{
				return paramSQLsysrppar[78].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[78].Value = value;
			}
		}

		public string VALUE_63
		{
			get
			{
				return paramSQLsysrppar[79].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[79].Value = value;
			}
		}

		public string VALUE_64
		{
			get
			{
				return paramSQLsysrppar[80].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[80].Value = value;
			}
		}

		public string VALUE_65
		{
			get
			{
				return paramSQLsysrppar[81].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[81].Value = value;
			}
		}

		public string VALUE_66
		{
			get
			{
				return paramSQLsysrppar[82].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[82].Value = value;
			}
		}

		public string VALUE_67
		{
			get
			{
				return paramSQLsysrppar[83].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[83].Value = value;
			}
		}

		public string VALUE_68
		{
			get
			{
				return paramSQLsysrppar[84].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[84].Value = value;
			}
		}

		public string VALUE_69
		{
			get
			{
				return paramSQLsysrppar[85].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[85].Value = value;
			}
		}

		public string VALUE_70
		{
			get
			{
				return paramSQLsysrppar[86].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[86].Value = value;
			}
		}

		public string VALUE_71
		{
			get
			{
				return paramSQLsysrppar[87].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[87].Value = value;
			}
		}

		public string VALUE_72
		{
			get
			{
				return paramSQLsysrppar[88].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[88].Value = value;
			}
		}

		public string VALUE_73
		{
			get
			{
				return paramSQLsysrppar[89].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[89].Value = value;
			}
		}

		public string VALUE_74
		{
			get
			{
				return paramSQLsysrppar[90].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[90].Value = value;
			}
		}

		public string VALUE_75
		{
			get
			{
				return paramSQLsysrppar[91].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[91].Value = value;
			}
		}

		public string VALUE_76
		{
			get
			{
				return paramSQLsysrppar[92].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[92].Value = value;
			}
		}

		public string VALUE_77
		{
			get
			{
				return paramSQLsysrppar[93].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[93].Value = value;
			}
		}

		public string VALUE_78
		{
			get
			{
				return paramSQLsysrppar[94].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[94].Value = value;
			}
		}

		public string VALUE_79
		{
			get
			{
				return paramSQLsysrppar[95].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[95].Value = value;
			}
		}

		/// <summary>
		/// Last of the VALUE run at slot 96; the next slot, 97, belongs to FILE_TYPE.
		/// </summary>
		public string VALUE_80
		{
			get
			{
				return paramSQLsysrppar[96].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[96].Value = value;
			}
		}

		public string FILE_TYPE
		{
			get
			{
				return paramSQLsysrppar[97].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[97].Value = value;
			}
		}

		/// <summary>
		/// Slot 98 is the widest column, declared VarChar of size 255.
		/// </summary>
		public string PARAMETERS
		{
			get
			{
				return paramSQLsysrppar[98].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[98].Value = value;
			}
		}

		public string OVER_WRITE_FLAG
		{
			get
			{
				return paramSQLsysrppar[99].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[99].Value = value;
			}
		}

		/// <summary>
		/// Slot 100 is the final entry of the 101-element array.
		/// </summary>
		public string SPARE_STR
		{
			get
			{
				return paramSQLsysrppar[100].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLsysrppar[100].Value = value;
			}
		}

		/// <summary>
		/// Gives numeric access to the same 101 slots as the named properties, returning them as
		/// object with the same conversions: Int32 for 0, decimal for 6, 7 and 13, trimmed string
		/// for every other slot.
		/// </summary>
		public object this[int index]
		{
			get
			{
				// Each case mirrors the matching property getter, so changing a column's type
				// means updating both the property and its case here.
				switch(index)
				{
					case 0:
						// Converts whatever is stored; a value of "5" placed here through the
						// setter reads back as the integer 5.
						return Convert.ToInt32(paramSQLsysrppar[0].Value);
					case 1:
						return paramSQLsysrppar[1].Value.ToString().TrimEnd(null);
					case 2:
						return paramSQLsysrppar[2].Value.ToString().TrimEnd(null);
					case 3:
						return paramSQLsysrppar[3].Value.ToString().TrimEnd(null);
					case 4:
						return paramSQLsysrppar[4].Value.ToString().TrimEnd(null);
					case 5:
						return paramSQLsysrppar[5].Value.ToString().TrimEnd(null);
					case 6:
						// Slots 6, 7 and 13 are the only cases returning decimal; boxed as object,
						// a caller must unbox them as decimal, not int.
						return Convert.ToDecimal(paramSQLsysrppar[6].Value);
					case 7:
						return Convert.ToDecimal(paramSQLsysrppar[7].Value);
					case 8:
						return paramSQLsysrppar[8].Value.ToString().TrimEnd(null);
					case 9:
						return paramSQLsysrppar[9].Value.ToString().TrimEnd(null);
					case 10:
						return paramSQLsysrppar[10].Value.ToString().TrimEnd(null);
					case 11:
						return paramSQLsysrppar[11].Value.ToString().TrimEnd(null);
					case 12:
						return paramSQLsysrppar[12].Value.ToString().TrimEnd(null);
					case 13:
						return Convert.ToDecimal(paramSQLsysrppar[13].Value);
					case 14:
						return paramSQLsysrppar[14].Value.ToString().TrimEnd(null);
					case 15:
						return paramSQLsysrppar[15].Value.ToString().TrimEnd(null);
					case 16:
						return paramSQLsysrppar[16].Value.ToString().TrimEnd(null);
					case 17:
						// From slot 17 to 100 every case is the same trimmed-string read, matching
						// VALUE_1 onward and the last four columns.
						return paramSQLsysrppar[17].Value.ToString().TrimEnd(null);
					case 18:
						return paramSQLsysrppar[18].Value.ToString().TrimEnd(null);
					case 19:
						return paramSQLsysrppar[19].Value.ToString().TrimEnd(null);
					case 20:
						return paramSQLsysrppar[20].Value.ToString().TrimEnd(null);
					case 21:
						return paramSQLsysrppar[21].Value.ToString().TrimEnd(null);
					case 22:
						return paramSQLsysrppar[22].Value.ToString().TrimEnd(null);
					case 23:
						return paramSQLsysrppar[23].Value.ToString().TrimEnd(null);
					case 24:
						return paramSQLsysrppar[24].Value.ToString().TrimEnd(null);
					case 25:
						return paramSQLsysrppar[25].Value.ToString().TrimEnd(null);
					case 26:
						return paramSQLsysrppar[26].Value.ToString().TrimEnd(null);
					case 27:
						return paramSQLsysrppar[27].Value.ToString().TrimEnd(null);
					case 28:
						return paramSQLsysrppar[28].Value.ToString().TrimEnd(null);
					case 29:
						return paramSQLsysrppar[29].Value.ToString().TrimEnd(null);
					case 30:
						return paramSQLsysrppar[30].Value.ToString().TrimEnd(null);
					case 31:
						return paramSQLsysrppar[31].Value.ToString().TrimEnd(null);
					case 32:
						return paramSQLsysrppar[32].Value.ToString().TrimEnd(null);
					case 33:
						return paramSQLsysrppar[33].Value.ToString().TrimEnd(null);
					case 34:
						return paramSQLsysrppar[34].Value.ToString().TrimEnd(null);
					case 35:
						return paramSQLsysrppar[35].Value.ToString().TrimEnd(null);
					case 36:
						return paramSQLsysrppar[36].Value.ToString().TrimEnd(null);
					case 37:
						return paramSQLsysrppar[37].Value.ToString().TrimEnd(null);
					case 38:
						return paramSQLsysrppar[38].Value.ToString().TrimEnd(null);
					case 39:
						return paramSQLsysrppar[39].Value.ToString().TrimEnd(null);
					case 40:
						return paramSQLsysrppar[40].Value.ToString().TrimEnd(null);
					case 41:
						return paramSQLsysrppar[41].Value.ToString().TrimEnd(null);
					case 42:
						return paramSQLsysrppar[42].Value.ToString().TrimEnd(null);
					case 43:
						return paramSQLsysrppar[43].Value.ToString().TrimEnd(null);
					case 44:
						return paramSQLsysrppar[44].Value.ToString().TrimEnd(null);
					case 45:
						return paramSQLsysrppar[45].Value.ToString().TrimEnd(null);
					case 46:
						return paramSQLsysrppar[46].Value.ToString().TrimEnd(null);
					case 47:
						return paramSQLsysrppar[47].Value.ToString().TrimEnd(null);
					case 48:
						return paramSQLsysrppar[48].Value.ToString().TrimEnd(null);
					case 49:
						return paramSQLsysrppar[49].Value.ToString().TrimEnd(null);
					case 50:
						return paramSQLsysrppar[50].Value.ToString().TrimEnd(null);
					case 51:
						return paramSQLsysrppar[51].Value.ToString().TrimEnd(null);
					case 52:
						return paramSQLsysrppar[52].Value.ToString().TrimEnd(null);
					case 53:
						return paramSQLsysrppar[53].Value.ToString().TrimEnd(null);
					case 54:
						return paramSQLsysrppar[54].Value.ToString().TrimEnd(null);
					case 55:
						return paramSQLsysrppar[55].Value.ToString().TrimEnd(null);
					case 56:
						return paramSQLsysrppar[56].Value.ToString().TrimEnd(null);
					case 57:
						return paramSQLsysrppar[57].Value.ToString().TrimEnd(null);
					case 58:
						return paramSQLsysrppar[58].Value.ToString().TrimEnd(null);
					case 59:
						return paramSQLsysrppar[59].Value.ToString().TrimEnd(null);
					case 60:
						return paramSQLsysrppar[60].Value.ToString().TrimEnd(null);
					case 61:
						return paramSQLsysrppar[61].Value.ToString().TrimEnd(null);
					case 62:
						return paramSQLsysrppar[62].Value.ToString().TrimEnd(null);
					case 63:
						return paramSQLsysrppar[63].Value.ToString().TrimEnd(null);
					case 64:
						return paramSQLsysrppar[64].Value.ToString().TrimEnd(null);
					case 65:
						return paramSQLsysrppar[65].Value.ToString().TrimEnd(null);
					case 66:
						return paramSQLsysrppar[66].Value.ToString().TrimEnd(null);
					case 67:
						return paramSQLsysrppar[67].Value.ToString().TrimEnd(null);
					case 68:
						return paramSQLsysrppar[68].Value.ToString().TrimEnd(null);
					case 69:
						return paramSQLsysrppar[69].Value.ToString().TrimEnd(null);
					case 70:
						return paramSQLsysrppar[70].Value.ToString().TrimEnd(null);
					case 71:
						return paramSQLsysrppar[71].Value.ToString().TrimEnd(null);
					case 72:
						return paramSQLsysrppar[72].Value.ToString().TrimEnd(null);
					case 73:
						return paramSQLsysrppar[73].Value.ToString().TrimEnd(null);
					case 74:
						return paramSQLsysrppar[74].Value.ToString().TrimEnd(null);
					case 75:
						return paramSQLsysrppar[75].Value.ToString().TrimEnd(null);
					case 76:
						return paramSQLsysrppar[76].Value.ToString().TrimEnd(null);
					case 77:
						return paramSQLsysrppar[77].Value.ToString().TrimEnd(null);
					case 78:
						return paramSQLsysrppar[78].Value.ToString().TrimEnd(null);
					case 79:
						return paramSQLsysrppar[79].Value.ToString().TrimEnd(null);
					case 80:
						return paramSQLsysrppar[80].Value.ToString().TrimEnd(null);
					case 81:
						return paramSQLsysrppar[81].Value.ToString().TrimEnd(null);
					case 82:
						return paramSQLsysrppar[82].Value.ToString().TrimEnd(null);
					case 83:
						return paramSQLsysrppar[83].Value.ToString().TrimEnd(null);
					case 84:
						return paramSQLsysrppar[84].Value.ToString().TrimEnd(null);
					case 85:
						return paramSQLsysrppar[85].Value.ToString().TrimEnd(null);
					case 86:
						return paramSQLsysrppar[86].Value.ToString().TrimEnd(null);
					case 87:
						return paramSQLsysrppar[87].Value.ToString().TrimEnd(null);
					case 88:
						return paramSQLsysrppar[88].Value.ToString().TrimEnd(null);
					case 89:
						return paramSQLsysrppar[89].Value.ToString().TrimEnd(null);
					case 90:
						return paramSQLsysrppar[90].Value.ToString().TrimEnd(null);
					case 91:
						return paramSQLsysrppar[91].Value.ToString().TrimEnd(null);
					case 92:
						return paramSQLsysrppar[92].Value.ToString().TrimEnd(null);
					case 93:
						return paramSQLsysrppar[93].Value.ToString().TrimEnd(null);
					case 94:
						return paramSQLsysrppar[94].Value.ToString().TrimEnd(null);
					case 95:
						return paramSQLsysrppar[95].Value.ToString().TrimEnd(null);
					case 96:
						return paramSQLsysrppar[96].Value.ToString().TrimEnd(null);
					case 97:
						return paramSQLsysrppar[97].Value.ToString().TrimEnd(null);
					case 98:
						return paramSQLsysrppar[98].Value.ToString().TrimEnd(null);
					case 99:
						return paramSQLsysrppar[99].Value.ToString().TrimEnd(null);
					case 100:
						return paramSQLsysrppar[100].Value.ToString().TrimEnd(null);
					// Any index outside 0 to 100, including negative ones, returns an empty string
					// instead of throwing.
					default:
						return String.Empty;
				}
			}
			// Unlike the typed properties, this accepts any object and stores it without
			// conversion; the type only matters when it is read back or sent to the database.
			set 
			{
				switch(index)
				{
					case 0:
						// Storing a string here is allowed; the RECNUM getter then converts it
						// with Convert.ToInt32 on every read.
						paramSQLsysrppar[0].Value = value;
						break;
					case 1:
						paramSQLsysrppar[1].Value = value;
						break;
					case 2:
						paramSQLsysrppar[2].Value = value;
						break;
					case 3:
						paramSQLsysrppar[3].Value = value;
						break;
					case 4:
						paramSQLsysrppar[4].Value = value;
						break;
					case 5:
						paramSQLsysrppar[5].Value = value;
						break;
					case 6:
						// Slots 6, 7 and 13 take any object too, so a non-numeric value stored
						// here only shows up as an error when a getter converts it.
						paramSQLsysrppar[6].Value = value;
						break;
					case 7:
						paramSQLsysrppar[7].Value = value;
						break;
					case 8:
						paramSQLsysrppar[8].Value = value;
						break;
					case 9:
						paramSQLsysrppar[9].Value = value;
						break;
					case 10:
						paramSQLsysrppar[10].Value = value;
						break;
					case 11:
						paramSQLsysrppar[11].Value = value;
						break;
					case 12:
						paramSQLsysrppar[12].Value = value;
						break;
					case 13:
						paramSQLsysrppar[13].Value = value;
						break;
					case 14:
						paramSQLsysrppar[14].Value = value;
						break;
					case 15:
						paramSQLsysrppar[15].Value = value;
						break;
					case 16:
						paramSQLsysrppar[16].Value = value;
						break;
					case 17:
						paramSQLsysrppar[17].Value = value;
						break;
					case 18:
						paramSQLsysrppar[18].Value = value;
						break;
					case 19:
						paramSQLsysrppar[19].Value = value;
						break;
					case 20:
						paramSQLsysrppar[20].Value = value;
						break;
					case 21:
						paramSQLsysrppar[21].Value = value;
						break;
					case 22:
						paramSQLsysrppar[22].Value = value;
						break;
					case 23:
						paramSQLsysrppar[23].Value = value;
						break;
					case 24:
						paramSQLsysrppar[24].Value = value;
						break;
					case 25:
						paramSQLsysrppar[25].Value = value;
						break;
					case 26:
						paramSQLsysrppar[26].Value = value;
						break;
					case 27:
						paramSQLsysrppar[27].Value = value;
						break;
					case 28:
						paramSQLsysrppar[28].Value = value;
						break;
					case 29:
						paramSQLsysrppar[29].Value = value;
						break;
					case 30:
						paramSQLsysrppar[30].Value = value;
						break;
					case 31:
						paramSQLsysrppar[31].Value = value;
						break;
					case 32:
						paramSQLsysrppar[32].Value = value;
						break;
					case 33:
						paramSQLsysrppar[33].Value = value;
						break;
					case 34:
						paramSQLsysrppar[34].Value = value;
						break;
					case 35:
						paramSQLsysrppar[35].Value = value;
						break;
					case 36:
						paramSQLsysrppar[36].Value = value;
						break;
					case 37:
						paramSQLsysrppar[37].Value = value;
						break;
					case 38:
						paramSQLsysrppar[38].Value = value;
						break;
					case 39:
						paramSQLsysrppar[39].Value = value;
						break;
					case 40:
						paramSQLsysrppar[40].Value = value;
						break;
					case 41:
						paramSQLsysrppar[41].Value = value;
						break;
					case 42:
						paramSQLsysrppar[42].Value = value;
						break;
					case 43:
						paramSQLsysrppar[43].Value = value;
						break;
					case 44:
						paramSQLsysrppar[44].Value = value;
						break;
					case 45:
						paramSQLsysrppar[45].Value = value;
						break;
					case 46:
						paramSQLsysrppar[46].Value = value;
						break;
					case 47:
						paramSQLsysrppar[47].Value = value;
						break;
					case 48:
						paramSQLsysrppar[48].Value = value;
						break;
					case 49:
						paramSQLsysrppar[49].Value = value;
						break;
					case 50:
						paramSQLsysrppar[50].Value = value;
						break;
					case 51:
						paramSQLsysrppar[51].Value = value;
						break;
					case 52:
						paramSQLsysrppar[52].Value = value;
						break;
					case 53:
						paramSQLsysrppar[53].Value = value;
						break;
					case 54:
						paramSQLsysrppar[54].Value = value;
						break;
					case 55:
						paramSQLsysrppar[55].Value = value;
						break;
					case 56:
						paramSQLsysrppar[56].Value = value;
						break;
					case 57:
						paramSQLsysrppar[57].Value = value;
						break;
					case 58:
						paramSQLsysrppar[58].Value = value;
						break;
					case 59:
						paramSQLsysrppar[59].Value = value;
						break;
					case 60:
						paramSQLsysrppar[60].Value = value;
						break;
					case 61:
						paramSQLsysrppar[61].Value = value;
						break;
					case 62:
						paramSQLsysrppar[62].Value = value;
						break;
					case 63:
						paramSQLsysrppar[63].Value = value;
						break;
					case 64:
						paramSQLsysrppar[64].Value = value;
						break;
					case 65:
						paramSQLsysrppar[65].Value = value;
						break;
					case 66:
						paramSQLsysrppar[66].Value = value;
						break;
					case 67:
						paramSQLsysrppar[67].Value = value;
						break;
					case 68:
						paramSQLsysrppar[68].Value = value;
						break;
					case 69:
						paramSQLsysrppar[69].Value = value;
						break;
					case 70:
						paramSQLsysrppar[70].Value = value;
						break;
					case 71:
						paramSQLsysrppar[71].Value = value;
						break;
					case 72:
						paramSQLsysrppar[72].Value = value;
						break;
					case 73:
						paramSQLsysrppar[73].Value = value;
						break;
					case 74:
						paramSQLsysrppar[74].Value = value;
						break;
					case 75:
						paramSQLsysrppar[75].Value = value;
						break;
					case 76:
						paramSQLsysrppar[76].Value = value;
						break;
					case 77:
						paramSQLsysrppar[77].Value = value;
						break;
					case 78:
						paramSQLsysrppar[78].Value = value;
						break;
					case 79:
						paramSQLsysrppar[79].Value = value;
						break;
					case 80:
						paramSQLsysrppar[80].Value = value;
						break;
					case 81:
						paramSQLsysrppar[81].Value = value;
						break;
					case 82:
						paramSQLsysrppar[82].Value = value;
						break;
					case 83:
						paramSQLsysrppar[83].Value = value;
						break;
					case 84:
						paramSQLsysrppar[84].Value = value;
						break;
					case 85:
						paramSQLsysrppar[85].Value = value;
						break;
					case 86:
						paramSQLsysrppar[86].Value = value;
						break;
					case 87:
						paramSQLsysrppar[87].Value = value;
						break;
					case 88:
						paramSQLsysrppar[88].Value = value;
						break;
					case 89:
						paramSQLsysrppar[89].Value = value;
						break;
					case 90:
						paramSQLsysrppar[90].Value = value;
						break;
					case 91:
						paramSQLsysrppar[91].Value = value;
						break;
					case 92:
						paramSQLsysrppar[92].Value = value;
						break;
					case 93:
						paramSQLsysrppar[93].Value = value;
						break;
					case 94:
						paramSQLsysrppar[94].Value = value;
						break;
					case 95:
						paramSQLsysrppar[95].Value = value;
						break;
					case 96:
						paramSQLsysrppar[96].Value = value;
						break;
					case 97:
						paramSQLsysrppar[97].Value = value;
						break;
					case 98:
						paramSQLsysrppar[98].Value = value;
						break;
					case 99:
						paramSQLsysrppar[99].Value = value;
						break;
					case 100:
						// There is no default case, so an index outside 0 to 100 changes nothing
						// and raises no error.
						paramSQLsysrppar[100].Value = value;
						break;
				}
			}
		}

      #endregion

      #region Methods

      /// <summary>
      /// Resets the buffer and the two record flags but leaves _fileIsOpen, _openStatus and
      /// _tableNumber alone, so the table stays open after a clear.
      /// </summary>
      public override void Clear()
		{
			// Numeric slots get the int 0 and string slots the empty string; this gives every
			// getter a non-null value to convert.
			paramSQLsysrppar[0].Value = 0;
			paramSQLsysrppar[1].Value = String.Empty;
			paramSQLsysrppar[2].Value = String.Empty;
			paramSQLsysrppar[3].Value = String.Empty;
			paramSQLsysrppar[4].Value = String.Empty;
			paramSQLsysrppar[5].Value = String.Empty;
			// Slots 6, 7 and 13 are the Decimal columns; they get 0 like RECNUM, not an empty
			// string.
			paramSQLsysrppar[6].Value = 0;
			paramSQLsysrppar[7].Value = 0;
			paramSQLsysrppar[8].Value = String.Empty;
			paramSQLsysrppar[9].Value = String.Empty;
			paramSQLsysrppar[10].Value = String.Empty;
			paramSQLsysrppar[11].Value = String.Empty;
			paramSQLsysrppar[12].Value = String.Empty;
			paramSQLsysrppar[13].Value = 0;
			paramSQLsysrppar[14].Value = String.Empty;
			paramSQLsysrppar[15].Value = String.Empty;
			paramSQLsysrppar[16].Value = String.Empty;
			paramSQLsysrppar[17].Value = String.Empty;
			paramSQLsysrppar[18].Value = String.Empty;
			paramSQLsysrppar[19].Value = String.Empty;
			paramSQLsysrppar[20].Value = String.Empty;
			paramSQLsysrppar[21].Value = String.Empty;
			paramSQLsysrppar[22].Value = String.Empty;
			paramSQLsysrppar[23].Value = String.Empty;
			paramSQLsysrppar[24].Value = String.Empty;
			paramSQLsysrppar[25].Value = String.Empty;
			paramSQLsysrppar[26].Value = String.Empty;
			paramSQLsysrppar[27].Value = String.Empty;
			paramSQLsysrppar[28].Value = String.Empty;
			paramSQLsysrppar[29].Value = String.Empty;
			paramSQLsysrppar[30].Value = String.Empty;
			paramSQLsysrppar[31].Value = String.Empty;
			paramSQLsysrppar[32].Value = String.Empty;
			paramSQLsysrppar[33].Value = String.Empty;
			paramSQLsysrppar[34].Value = String.Empty;
			paramSQLsysrppar[35].Value = String.Empty;
			paramSQLsysrppar[36].Value = String.Empty;
			paramSQLsysrppar[37].Value = String.Empty;
			paramSQLsysrppar[38].Value = String.Empty;
			paramSQLsysrppar[39].Value = String.Empty;
			paramSQLsysrppar[40].Value = String.Empty;
			paramSQLsysrppar[41].Value = String.Empty;
			paramSQLsysrppar[42].Value = String.Empty;
			paramSQLsysrppar[43].Value = String.Empty;
			paramSQLsysrppar[44].Value = String.Empty;
			paramSQLsysrppar[45].Value = String.Empty;
			paramSQLsysrppar[46].Value = String.Empty;
			paramSQLsysrppar[47].Value = String.Empty;
			paramSQLsysrppar[48].Value = String.Empty;
			paramSQLsysrppar[49].Value = String.Empty;
			paramSQLsysrppar[50].Value = String.Empty;
			paramSQLsysrppar[51].Value = String.Empty;
			paramSQLsysrppar[52].Value = String.Empty;
			paramSQLsysrppar[53].Value = String.Empty;
			paramSQLsysrppar[54].Value = String.Empty;
			paramSQLsysrppar[55].Value = String.Empty;
			paramSQLsysrppar[56].Value = String.Empty;
			paramSQLsysrppar[57].Value = String.Empty;
			paramSQLsysrppar[58].Value = String.Empty;
			paramSQLsysrppar[59].Value = String.Empty;
			paramSQLsysrppar[60].Value = String.Empty;
			paramSQLsysrppar[61].Value = String.Empty;
			paramSQLsysrppar[62].Value = String.Empty;
			paramSQLsysrppar[63].Value = String.Empty;
			paramSQLsysrppar[64].Value = String.Empty;
			paramSQLsysrppar[65].Value = String.Empty;
			paramSQLsysrppar[66].Value = String.Empty;
			paramSQLsysrppar[67].Value = String.Empty;
			paramSQLsysrppar[68].Value = String.Empty;
			paramSQLsysrppar[69].Value = String.Empty;
			paramSQLsysrppar[70].Value = String.Empty;
			paramSQLsysrppar[71].Value = String.Empty;
			paramSQLsysrppar[72].Value = String.Empty;
			paramSQLsysrppar[73].Value = String.Empty;
			paramSQLsysrppar[74].Value = String.Empty;
			paramSQLsysrppar[75].Value = String.Empty;
			paramSQLsysrppar[76].Value = String.Empty;
			paramSQLsysrppar[77].Value = String.Empty;
			paramSQLsysrppar[78].Value = String.Empty;
			paramSQLsysrppar[79].Value = String.Empty;
			paramSQLsysrppar[80].Value = String.Empty;
			paramSQLsysrppar[81].Value = String.Empty;
			paramSQLsysrppar[82].Value = String.Empty;
			paramSQLsysrppar[83].Value = String.Empty;
			paramSQLsysrppar[84].Value = String.Empty;
			paramSQLsysrppar[85].Value = String.Empty;
			paramSQLsysrppar[86].Value = String.Empty;
			paramSQLsysrppar[87].Value = String.Empty;
			paramSQLsysrppar[88].Value = String.Empty;
			paramSQLsysrppar[89].Value = String.Empty;
			paramSQLsysrppar[90].Value = String.Empty;
			paramSQLsysrppar[91].Value = String.Empty;
			paramSQLsysrppar[92].Value = String.Empty;
			paramSQLsysrppar[93].Value = String.Empty;
			paramSQLsysrppar[94].Value = String.Empty;
			paramSQLsysrppar[95].Value = String.Empty;
			paramSQLsysrppar[96].Value = String.Empty;
			paramSQLsysrppar[97].Value = String.Empty;
			paramSQLsysrppar[98].Value = String.Empty;
			paramSQLsysrppar[99].Value = String.Empty;
			paramSQLsysrppar[100].Value = String.Empty;
			// After Clear, Reread will not query the database because _status is false.
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only local flags are reset; SqlInterface is not called and _tableNumber is kept, so the
		/// values buffered stay as they were.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			// 0 is the same _openStatus an instance has before Open, as reported by FileStat.
			_openStatus = 0;
		}

		/// <summary>
		/// Sends the whole parameter buffer and the table number to SqlDeleteRecord, then marks the
		/// buffer as not matching any row.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsysrppar, _tableNumber);
			// Both flags are cleared regardless of the delete's outcome, since SqlDeleteRecord
			// returns nothing here.
			_status = false;
			_found = false;
		}

      /// <summary>
      /// Each shorter FileDef overload supplies local variables for the outputs it does not expose
      /// and calls the seven-argument version; those extra results are discarded.
      /// </summary>
      public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;
			// The locals start at 0 and empty only so they can be passed by ref; the full overload
			// overwrites them.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed values set here; only the row counts,
		/// column count and row length come from SqlGetTableStats.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
		{
			Flags = 0;
			// Always reported as 1, whatever the table's stored state.
			FileVersion = 1;
			CompressionTable = String.Empty;
			// Needs the _tableNumber set by Open; the four ref arguments are filled by
			// SqlInterface.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Forwards to the three-argument form and drops the file mode.
		/// </summary>
		public override void FileStat(ref String Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Reports only stored fields and never calls the database; Filename is _fileName, and
		/// OpenStatus is 0, 1 or 3 depending on the last Close, Open or ZeroFile, or successful
		/// Find.
		/// </summary>
		public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

      /// <summary>
      /// relativeOperator and index are passed straight to SqlGetRecord with the parameter buffer,
      /// which supplies the key values and receives the fetched row.
      /// </summary>
      public override void Find(ref bool FOUND, int relativeOperator, int index)
      {
         // _found and _status take the same result, so a successful Find also enables a later
         // Reread.
         _found = SqlInterface.SqlGetRecord(ref paramSQLsysrppar, _tableNumber, relativeOperator, index);
         _status = _found;
         // A successful Find raises _openStatus to 3; a failed one leaves it at its previous
         // value, such as 1 after Open.
         if(_found)_openStatus = 3;
         // The caller's FOUND is set last, after the internal state, so both agree.
         FOUND = _found;
      }

      /// <summary>
      /// The table name is the literal "sysrppar" here, not _fileName, so changing _fileName alone
      /// does not change which table is opened.
      /// </summary>
      public override void Open()
		{
			// The returned table number is the handle that Find, Save, Delete, Reread, FileDef,
			// ZeroFile, Contains and Ordinal all depend on.
			_tableNumber = SqlInterface.SqlOpenTable("sysrppar");
			_fileIsOpen = true;
			// _found is not reset here, so a Found() value from before the call survives Open.
			_status = false;
			_openStatus = 1;
		}

		/// <summary>
		/// The body is empty, so calling it has no effect.
		/// </summary>
		public override void Relate()
		{
		}

		/// <summary>
		/// Refreshes the buffer from the database only when the buffer was marked as matching a row
		/// by Find, Save or an earlier Reread.
		/// </summary>
		public override void Reread()
		{
			if(_status)
			{
				// The result replaces _found; if the row can no longer be read, both flags end up
				// false.
				_found = SqlInterface.SqlReread(ref paramSQLsysrppar, _tableNumber);
			}
			// When _status was false this copies the old _found into _status; after Clear or
			// Delete both are false, so nothing changes.
			_status = _found;
		}

		/// <summary>
		/// SqlPutRecord writes the whole 101-parameter buffer; its result sets both flags, so a
		/// failed save also makes Reread skip the database.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLsysrppar, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// SqlUnlock takes no table number, so the call is not limited to this table's table
		/// number.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the whole table, then puts the instance back into the state it has right after
		/// Open with a cleared buffer.
		/// </summary>
		public override void ZeroFile()
		{
			// The truncate result is written to _found but replaced two lines later, so callers
			// cannot see it.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			// Back to 1, the same value Open sets, since the table is still open.
			_openStatus = 1;
			// Runs last so the buffer holds no values from a row that no longer exists.
			Clear();
		}

		#endregion

		#region Fields

		/// <summary>
		/// Set once in the constructor; every instance built from the same SqlInterface shares its
		/// connection state and field-name lists.
		/// </summary>
		internal SqlInterface SqlInterface;
      internal bool _fileIsOpen;
      /// <summary>
      /// True when the buffer is known to match a row, as reported by Found().
      /// </summary>
      internal bool _found;
      /// <summary>
      /// Controls whether Reread queries the database; it is set together with _found by Find and
      /// Save.
      /// </summary>
      internal bool _status;
      /// <summary>
      /// Stays 0 until Open assigns the handle from SqlOpenTable.
      /// </summary>
      internal int _tableNumber;
      internal int _fileMode;
      /// <summary>
      /// Holds 0 before Open and after Close, 1 after Open or ZeroFile, and 3 after a successful
      /// Find.
      /// </summary>
      internal int _openStatus;
      /// <summary>
      /// A separate helper instance per object; every column-metadata query goes through it.
      /// </summary>
      internal Utilities Utilities = new Utilities();
      /// <summary>
      /// Size 101 matches slots 0 to 100 used by the constructor, properties, indexer and Clear;
      /// all must change together if a column is added.
      /// </summary>
      internal SqlParameter [] paramSQLsysrppar = new SqlParameter[101];


		internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

		/// <summary>
		/// Used by CreateDataTable and FileStat; Open uses its own literal instead.
		/// </summary>
		internal String _fileName = "sysrppar";

		/// <summary>
		/// Empty, so it adds 0 to the column count Contains and Ordinal pass, keeping it at 101.
		/// </summary>
		internal Int32[] overlapFieldNumbers = new Int32[0];

		#endregion
	}
}
