/*
 * Holds one row of the prnztaxt table as 64 SqlParameter objects whose Value slots act both as the
 * in-memory record, read and written by typed properties and an integer indexer, and as the
 * parameter set handed by reference to SqlInterface for finding, saving, rereading and deleting
 * rows. Open must come first, because it obtains the table number that every later SqlInterface
 * call receives. After that a caller uses Find, Save, Reread or Delete, and Close resets the
 * flags. _found and _status record whether the last operation located or stored a row, and
 * _openStatus moves between 0, 1 and 3 as the table is closed, opened and read. Column-metadata
 * questions and DataTable work go to a Utilities instance together with the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
	public class Prnztaxt:AbstractTable
	{
		/// <summary>
		/// Own helper instance; every column-metadata and DataTable method near the end of the
		/// class forwards to it together with paramSQLprnztaxt.
		/// </summary>
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Shared data-access object assigned once in the constructor; Open, Find, Save, Reread,
		/// Delete, ZeroFile, FileDef and Unlock all go through it, and Contains and Ordinal also
		/// read its NexusFieldNames list.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Record buffer and parameter list in one: slot i holds column i in the same order as the
		/// typed properties and the indexer cases, so positions 0 to 63 must stay in step across
		/// the constructor, Clear, the properties and both indexer switches.
		/// </summary>
		internal SqlParameter[] paramSQLprnztaxt = new SqlParameter[64];
		
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Name reported by FileStat and passed to CreateDataTable; Open passes the same literal
		/// text when it asks for the table number, so the two must change together.
		/// </summary>
		internal String _fileName = "prnztaxt";
		
		/// <summary>
		/// Within this class only Open sets it true and only Close sets it false.
		/// </summary>
		internal Boolean _fileIsOpen;
		/// <summary>
		/// Result of the last lookup or write, returned by Found(); Clear, Close, Delete and
		/// ZeroFile force it false.
		/// </summary>
		internal Boolean _found;
		/// <summary>
		/// Whether the buffer holds a row that Reread may refresh; Find, Save and Reread set it
		/// equal to _found, while Open, Clear, Close, Delete and ZeroFile force it false.
		/// </summary>
		internal Boolean _status;
		/// <summary>
		/// Handle returned by SqlOpenTable in Open and passed to each later SqlInterface call that
		/// takes a table number; it holds 0 until Open runs, which is why Open has to come first.
		/// </summary>
		internal Int32 _tableNumber;
		/// <summary>
		/// Only FileStat reads it and no member of this class assigns it, so FileStat reports the
		/// default 0 unless other code sets it.
		/// </summary>
		internal Int32 _fileMode;
		/// <summary>
		/// 0 by default and after Close, 1 after Open or ZeroFile, 3 after a Find that located a
		/// row; a Find that fails leaves it unchanged.
		/// </summary>
		internal Int32 _openStatus;
		/// <summary>
		/// Empty, so the column count that Contains and Ordinal pass on works out to 64 + 0 = 64.
		/// </summary>
		internal Int32 []overlapFieldNumbers = new Int32[0];

		/// <summary>
		/// Builds the 64 typed parameters with each column's name, SQL type and, for VarChar,
		/// maximum size, then calls Clear so every Value is non-null before any property is read;
		/// the argument is only read, so the stored SqlInterface is the object the caller's
		/// variable refers to at this moment.
		/// </summary>
		public Prnztaxt(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLprnztaxt[0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
			// For VarChar columns the third argument sets SqlParameter.Size, here 10 characters;
			// MaxLength later passes these objects to Utilities to answer size questions.
			paramSQLprnztaxt[1] = new SqlParameter("@NZ_TAX_CODE",System.Data.SqlDbType.VarChar,10);
			paramSQLprnztaxt[2] = new SqlParameter("@DESCRIPTION",System.Data.SqlDbType.VarChar,30);
			paramSQLprnztaxt[3] = new SqlParameter("@TYPE",System.Data.SqlDbType.VarChar,1);
			paramSQLprnztaxt[4] = new SqlParameter("@STUDENT_LOAN",System.Data.SqlDbType.VarChar,1);
			// Decimal parameters get no precision or scale here; Precision and Scale hand these
			// objects to Utilities to answer.
			paramSQLprnztaxt[5] = new SqlParameter("@STUDENT_THRESH",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[6] = new SqlParameter("@STUDENT_RATE",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[7] = new SqlParameter("@INCOME1",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[8] = new SqlParameter("@INCOME2",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[9] = new SqlParameter("@INCOME3",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[10] = new SqlParameter("@INCOME4",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[11] = new SqlParameter("@INCOME5",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[12] = new SqlParameter("@INCOME6",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[13] = new SqlParameter("@INCOME7",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[14] = new SqlParameter("@INCOME8",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[15] = new SqlParameter("@INCOME9",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[16] = new SqlParameter("@INCOME10",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[17] = new SqlParameter("@PERCENT1",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[18] = new SqlParameter("@PERCENT2",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[19] = new SqlParameter("@PERCENT3",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[20] = new SqlParameter("@PERCENT4",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[21] = new SqlParameter("@PERCENT5",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[22] = new SqlParameter("@PERCENT6",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[23] = new SqlParameter("@PERCENT7",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[24] = new SqlParameter("@PERCENT8",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[25] = new SqlParameter("@PERCENT9",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[26] = new SqlParameter("@PERCENT10",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[27] = new SqlParameter("@REP_TAX_CODE",System.Data.SqlDbType.VarChar,5);
			paramSQLprnztaxt[28] = new SqlParameter("@REBATE_USED",System.Data.SqlDbType.VarChar,1);
			paramSQLprnztaxt[29] = new SqlParameter("@REBATE_INCOME1",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[30] = new SqlParameter("@REBATE_INCOME2",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[31] = new SqlParameter("@REBATE_INCOME3",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[32] = new SqlParameter("@REBATE_INCOME4",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[33] = new SqlParameter("@REBATE_INCOME5",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[34] = new SqlParameter("@REBATE_INCOME6",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[35] = new SqlParameter("@REBATE_INCOME7",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[36] = new SqlParameter("@REBATE_INCOME8",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[37] = new SqlParameter("@REBATE_INCOME9",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[38] = new SqlParameter("@REBATE_INCOME10",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[39] = new SqlParameter("@REBATE_RATE1",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[40] = new SqlParameter("@REBATE_RATE2",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[41] = new SqlParameter("@REBATE_RATE3",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[42] = new SqlParameter("@REBATE_RATE4",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[43] = new SqlParameter("@REBATE_RATE5",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[44] = new SqlParameter("@REBATE_RATE6",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[45] = new SqlParameter("@REBATE_RATE7",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[46] = new SqlParameter("@REBATE_RATE8",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[47] = new SqlParameter("@REBATE_RATE9",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[48] = new SqlParameter("@REBATE_RATE10",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[49] = new SqlParameter("@REBATE_OFFSET1",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[50] = new SqlParameter("@REBATE_OFFSET2",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[51] = new SqlParameter("@REBATE_OFFSET3",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[52] = new SqlParameter("@REBATE_OFFSET4",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[53] = new SqlParameter("@REBATE_OFFSET5",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[54] = new SqlParameter("@REBATE_OFFSET6",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[55] = new SqlParameter("@REBATE_OFFSET7",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[56] = new SqlParameter("@REBATE_OFFSET8",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[57] = new SqlParameter("@REBATE_OFFSET9",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[58] = new SqlParameter("@REBATE_OFFSET10",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[59] = new SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[60] = new SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[61] = new SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[62] = new SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal);
			paramSQLprnztaxt[63] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,50);
			// Clear runs last because it writes into the Value of every slot, which needs each
			// SqlParameter above to exist already.
			Clear();
		}
		/// <summary>
		/// Read through Convert.ToInt32, so the boxed Int32 left by Clear or any numeric value
		/// stored through the indexer converts; a Decimal 5m in the slot comes back as 5.
		/// </summary>
		public Int32 RECNUM {get { return Convert.ToInt32(paramSQLprnztaxt[0].Value);} set { paramSQLprnztaxt[0].Value = value;}}
		/// <summary>
		/// Text getters call ToString and then TrimEnd, so a value padded as "AB        " returns
		/// "AB"; setters store the caller's string unchanged, so trimming happens only on read.
		/// </summary>
		public String NZ_TAX_CODE {get { return paramSQLprnztaxt[1].Value.ToString().TrimEnd();} set { paramSQLprnztaxt[1].Value = value;}}
		public String DESCRIPTION {get { return paramSQLprnztaxt[2].Value.ToString().TrimEnd();} set { paramSQLprnztaxt[2].Value = value;}}
		public String TYPE {get { return paramSQLprnztaxt[3].Value.ToString().TrimEnd();} set { paramSQLprnztaxt[3].Value = value;}}
		public String STUDENT_LOAN {get { return paramSQLprnztaxt[4].Value.ToString().TrimEnd();} set { paramSQLprnztaxt[4].Value = value;}}
		/// <summary>
		/// Decimal getters use Convert.ToDecimal because Clear stores boxed Int32 zeros in these
		/// slots; the 0 converts to 0m, and a Decimal written through a setter comes back
		/// unchanged.
		/// </summary>
		public Decimal STUDENT_THRESH {get { return Convert.ToDecimal(paramSQLprnztaxt[5].Value);} set { paramSQLprnztaxt[5].Value = value;}}
		public Decimal STUDENT_RATE {get { return Convert.ToDecimal(paramSQLprnztaxt[6].Value);} set { paramSQLprnztaxt[6].Value = value;}}
		/// <summary>
		/// INCOME1 to INCOME10 occupy slots 7 to 16 and PERCENT1 to PERCENT10 slots 17 to 26; this
		/// class treats each as an independent value and enforces no ordering between them.
		/// </summary>
		public Decimal INCOME1 {get { return Convert.ToDecimal(paramSQLprnztaxt[7].Value);} set { paramSQLprnztaxt[7].Value = value;}}
		public Decimal INCOME2 {get { return Convert.ToDecimal(paramSQLprnztaxt[8].Value);} set { paramSQLprnztaxt[8].Value = value;}}
		public Decimal INCOME3 {get { return Convert.ToDecimal(paramSQLprnztaxt[9].Value);} set { paramSQLprnztaxt[9].Value = value;}}
		public Decimal INCOME4 {get { return Convert.ToDecimal(paramSQLprnztaxt[10].Value);} set { paramSQLprnztaxt[10].Value = value;}}
		public Decimal INCOME5 {get { return Convert.ToDecimal(paramSQLprnztaxt[11].Value);} set { paramSQLprnztaxt[11].Value = value;}}
		public Decimal INCOME6 {get { return Convert.ToDecimal(paramSQLprnztaxt[12].Value);} set { paramSQLprnztaxt[12].Value = value;}}
		public Decimal INCOME7 {get { return Convert.ToDecimal(paramSQLprnztaxt[13].Value);} set { paramSQLprnztaxt[13].Value = value;}}
		public Decimal INCOME8 {get { return Convert.ToDecimal(paramSQLprnztaxt[14].Value);} set { paramSQLprnztaxt[14].Value = value;}}
		public Decimal INCOME9 {get { return Convert.ToDecimal(paramSQLprnztaxt[15].Value);} set { paramSQLprnztaxt[15].Value = value;}}
		public Decimal INCOME10 {get { return Convert.ToDecimal(paramSQLprnztaxt[16].Value);} set { paramSQLprnztaxt[16].Value = value;}}
		public Decimal PERCENT1 {get { return Convert.ToDecimal(paramSQLprnztaxt[17].Value);} set { paramSQLprnztaxt[17].Value = value;}}
		public Decimal PERCENT2 {get { return Convert.ToDecimal(paramSQLprnztaxt[18].Value);} set { paramSQLprnztaxt[18].Value = value;}}
		public Decimal PERCENT3 {get { return Convert.ToDecimal(paramSQLprnztaxt[19].Value);} set { paramSQLprnztaxt[19].Value = value;}}
		public Decimal PERCENT4 {get { return Convert.ToDecimal(paramSQLprnztaxt[20].Value);} set { paramSQLprnztaxt[20].Value = value;}}
		public Decimal PERCENT5 {get { return Convert.ToDecimal(paramSQLprnztaxt[21].Value);} set { paramSQLprnztaxt[21].Value = value;}}
		public Decimal PERCENT6 {get { return Convert.ToDecimal(paramSQLprnztaxt[22].Value);} set { paramSQLprnztaxt[22].Value = value;}}
		public Decimal PERCENT7 {get { return Convert.ToDecimal(paramSQLprnztaxt[23].Value);} set { paramSQLprnztaxt[23].Value = value;}}
		public Decimal PERCENT8 {get { return Convert.ToDecimal(paramSQLprnztaxt[24].Value);} set { paramSQLprnztaxt[24].Value = value;}}
		public Decimal PERCENT9 {get { return Convert.ToDecimal(paramSQLprnztaxt[25].Value);} set { paramSQLprnztaxt[25].Value = value;}}
		public Decimal PERCENT10 {get { return Convert.ToDecimal(paramSQLprnztaxt[26].Value);} set { paramSQLprnztaxt[26].Value = value;}}
		public String REP_TAX_CODE {get { return paramSQLprnztaxt[27].Value.ToString().TrimEnd();} set { paramSQLprnztaxt[27].Value = value;}}
		public String REBATE_USED {get { return paramSQLprnztaxt[28].Value.ToString().TrimEnd();} set { paramSQLprnztaxt[28].Value = value;}}
		/// <summary>
		/// The rebate columns form three blocks of ten, so REBATE_INCOMEn sits at slot 28 + n,
		/// REBATE_RATEn at 38 + n and REBATE_OFFSETn at 48 + n; REBATE_RATE1, for example, is slot
		/// 39.
		/// </summary>
		public Decimal REBATE_INCOME1 {get { return Convert.ToDecimal(paramSQLprnztaxt[29].Value);} set { paramSQLprnztaxt[29].Value = value;}}
		public Decimal REBATE_INCOME2 {get { return Convert.ToDecimal(paramSQLprnztaxt[30].Value);} set { paramSQLprnztaxt[30].Value = value;}}
		public Decimal REBATE_INCOME3 {get { return Convert.ToDecimal(paramSQLprnztaxt[31].Value);} set { paramSQLprnztaxt[31].Value = value;}}
		public Decimal REBATE_INCOME4 {get { return Convert.ToDecimal(paramSQLprnztaxt[32].Value);} set { paramSQLprnztaxt[32].Value = value;}}
		public Decimal REBATE_INCOME5 {get { return Convert.ToDecimal(paramSQLprnztaxt[33].Value);} set { paramSQLprnztaxt[33].Value = value;}}
		public Decimal REBATE_INCOME6 {get { return Convert.ToDecimal(paramSQLprnztaxt[34].Value);} set { paramSQLprnztaxt[34].Value = value;}}
		public Decimal REBATE_INCOME7 {get { return Convert.ToDecimal(paramSQLprnztaxt[35].Value);} set { paramSQLprnztaxt[35].Value = value;}}
		public Decimal REBATE_INCOME8 {get { return Convert.ToDecimal(paramSQLprnztaxt[36].Value);} set { paramSQLprnztaxt[36].Value = value;}}
		public Decimal REBATE_INCOME9 {get { return Convert.ToDecimal(paramSQLprnztaxt[37].Value);} set { paramSQLprnztaxt[37].Value = value;}}
		public Decimal REBATE_INCOME10 {get { return Convert.ToDecimal(paramSQLprnztaxt[38].Value);} set { paramSQLprnztaxt[38].Value = value;}}
		public Decimal REBATE_RATE1 {get { return Convert.ToDecimal(paramSQLprnztaxt[39].Value);} set { paramSQLprnztaxt[39].Value = value;}}
		public Decimal REBATE_RATE2 {get { return Convert.ToDecimal(paramSQLprnztaxt[40].Value);} set { paramSQLprnztaxt[40].Value = value;}}
		public Decimal REBATE_RATE3 {get { return Convert.ToDecimal(paramSQLprnztaxt[41].Value);} set { paramSQLprnztaxt[41].Value = value;}}
		public Decimal REBATE_RATE4 {get { return Convert.ToDecimal(paramSQLprnztaxt[42].Value);} set { paramSQLprnztaxt[42].Value = value;}}
		public Decimal REBATE_RATE5 {get { return Convert.ToDecimal(paramSQLprnztaxt[43].Value);} set { paramSQLprnztaxt[43].Value = value;}}
		public Decimal REBATE_RATE6 {get { return Convert.ToDecimal(paramSQLprnztaxt[44].Value);} set { paramSQLprnztaxt[44].Value = value;}}
		public Decimal REBATE_RATE7 {get { return Convert.ToDecimal(paramSQLprnztaxt[45].Value);} set { paramSQLprnztaxt[45].Value = value;}}
		public Decimal REBATE_RATE8 {get { return Convert.ToDecimal(paramSQLprnztaxt[46].Value);} set { paramSQLprnztaxt[46].Value = value;}}
		public Decimal REBATE_RATE9 {get { return Convert.ToDecimal(paramSQLprnztaxt[47].Value);} set { paramSQLprnztaxt[47].Value = value;}}
		public Decimal REBATE_RATE10 {get { return Convert.ToDecimal(paramSQLprnztaxt[48].Value);} set { paramSQLprnztaxt[48].Value = value;}}
		public Decimal REBATE_OFFSET1 {get { return Convert.ToDecimal(paramSQLprnztaxt[49].Value);} set { paramSQLprnztaxt[49].Value = value;}}
		public Decimal REBATE_OFFSET2 {get { return Convert.ToDecimal(paramSQLprnztaxt[50].Value);} set { paramSQLprnztaxt[50].Value = value;}}
		public Decimal REBATE_OFFSET3 {get { return Convert.ToDecimal(paramSQLprnztaxt[51].Value);} set { paramSQLprnztaxt[51].Value = value;}}
		public Decimal REBATE_OFFSET4 {get { return Convert.ToDecimal(paramSQLprnztaxt[52].Value);} set { paramSQLprnztaxt[52].Value = value;}}
		public Decimal REBATE_OFFSET5 {get { return Convert.ToDecimal(paramSQLprnztaxt[53].Value);} set { paramSQLprnztaxt[53].Value = value;}}
		public Decimal REBATE_OFFSET6 {get { return Convert.ToDecimal(paramSQLprnztaxt[54].Value);} set { paramSQLprnztaxt[54].Value = value;}}
		public Decimal REBATE_OFFSET7 {get { return Convert.ToDecimal(paramSQLprnztaxt[55].Value);} set { paramSQLprnztaxt[55].Value = value;}}
		public Decimal REBATE_OFFSET8 {get { return Convert.ToDecimal(paramSQLprnztaxt[56].Value);} set { paramSQLprnztaxt[56].Value = value;}}
		public Decimal REBATE_OFFSET9 {get { return Convert.ToDecimal(paramSQLprnztaxt[57].Value);} set { paramSQLprnztaxt[57].Value = value;}}
		public Decimal REBATE_OFFSET10 {get { return Convert.ToDecimal(paramSQLprnztaxt[58].Value);} set { paramSQLprnztaxt[58].Value = value;}}
		/// <summary>
		/// Handled like the spare numbers: this class touches it only through this property, the
		/// indexer and Clear.
		/// </summary>
		public Decimal EDIT_STATUS {get { return Convert.ToDecimal(paramSQLprnztaxt[59].Value);} set { paramSQLprnztaxt[59].Value = value;}}
		public Decimal SPARE_NUM_1 {get { return Convert.ToDecimal(paramSQLprnztaxt[60].Value);} set { paramSQLprnztaxt[60].Value = value;}}
		public Decimal SPARE_NUM_2 {get { return Convert.ToDecimal(paramSQLprnztaxt[61].Value);} set { paramSQLprnztaxt[61].Value = value;}}
		public Decimal SPARE_NUM_3 {get { return Convert.ToDecimal(paramSQLprnztaxt[62].Value);} set { paramSQLprnztaxt[62].Value = value;}}
		public String SPARE_STR {get { return paramSQLprnztaxt[63].Value.ToString().TrimEnd();} set { paramSQLprnztaxt[63].Value = value;}}
		/// <summary>
		/// Gives access by column position with the same conversions as the named properties,
		/// returning a boxed Int32, Decimal or trimmed String; positions outside 0 to 63 return
		/// String.Empty rather than throwing, so a caller cannot tell an unknown index from an
		/// empty text column.
		/// </summary>
		public Object this[Int32 index]
		{
			get
			{
				// Each case repeats the conversion of the matching property; adding a column means
				// a new case here, in the setter, in Clear and in the constructor, plus a larger
				// array.
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLprnztaxt[0].Value);
					case 1:
						return paramSQLprnztaxt[1].Value.ToString().TrimEnd();
					case 2:
						return paramSQLprnztaxt[2].Value.ToString().TrimEnd();
					case 3:
						return paramSQLprnztaxt[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLprnztaxt[4].Value.ToString().TrimEnd();
					case 5:
						return Convert.ToDecimal(paramSQLprnztaxt[5].Value);
					case 6:
						return Convert.ToDecimal(paramSQLprnztaxt[6].Value);
					case 7:
						return Convert.ToDecimal(paramSQLprnztaxt[7].Value);
					case 8:
						return Convert.ToDecimal(paramSQLprnztaxt[8].Value);
					case 9:
						return Convert.ToDecimal(paramSQLprnztaxt[9].Value);
					case 10:
						return Convert.ToDecimal(paramSQLprnztaxt[10].Value);
					case 11:
						return Convert.ToDecimal(paramSQLprnztaxt[11].Value);
					case 12:
						return Convert.ToDecimal(paramSQLprnztaxt[12].Value);
					case 13:
						return Convert.ToDecimal(paramSQLprnztaxt[13].Value);
					case 14:
						return Convert.ToDecimal(paramSQLprnztaxt[14].Value);
					case 15:
						return Convert.ToDecimal(paramSQLprnztaxt[15].Value);
					case 16:
						return Convert.ToDecimal(paramSQLprnztaxt[16].Value);
					case 17:
						return Convert.ToDecimal(paramSQLprnztaxt[17].Value);
					case 18:
						return Convert.ToDecimal(paramSQLprnztaxt[18].Value);
					case 19:
						return Convert.ToDecimal(paramSQLprnztaxt[19].Value);
					case 20:
						return Convert.ToDecimal(paramSQLprnztaxt[20].Value);
					case 21:
						return Convert.ToDecimal(paramSQLprnztaxt[21].Value);
					case 22:
						return Convert.ToDecimal(paramSQLprnztaxt[22].Value);
					case 23:
						return Convert.ToDecimal(paramSQLprnztaxt[23].Value);
					case 24:
						return Convert.ToDecimal(paramSQLprnztaxt[24].Value);
					case 25:
						return Convert.ToDecimal(paramSQLprnztaxt[25].Value);
					case 26:
						return Convert.ToDecimal(paramSQLprnztaxt[26].Value);
					case 27:
						return paramSQLprnztaxt[27].Value.ToString().TrimEnd();
					case 28:
						return paramSQLprnztaxt[28].Value.ToString().TrimEnd();
					case 29:
						return Convert.ToDecimal(paramSQLprnztaxt[29].Value);
					case 30:
						return Convert.ToDecimal(paramSQLprnztaxt[30].Value);
					case 31:
						return Convert.ToDecimal(paramSQLprnztaxt[31].Value);
					case 32:
						return Convert.ToDecimal(paramSQLprnztaxt[32].Value);
					case 33:
						return Convert.ToDecimal(paramSQLprnztaxt[33].Value);
					case 34:
						return Convert.ToDecimal(paramSQLprnztaxt[34].Value);
					case 35:
						return Convert.ToDecimal(paramSQLprnztaxt[35].Value);
					case 36:
						return Convert.ToDecimal(paramSQLprnztaxt[36].Value);
					case 37:
						return Convert.ToDecimal(paramSQLprnztaxt[37].Value);
					case 38:
						return Convert.ToDecimal(paramSQLprnztaxt[38].Value);
					case 39:
						return Convert.ToDecimal(paramSQLprnztaxt[39].Value);
					case 40:
						return Convert.ToDecimal(paramSQLprnztaxt[40].Value);
					case 41:
						return Convert.ToDecimal(paramSQLprnztaxt[41].Value);
					case 42:
						return Convert.ToDecimal(paramSQLprnztaxt[42].Value);
					case 43:
						return Convert.ToDecimal(paramSQLprnztaxt[43].Value);
					case 44:
						return Convert.ToDecimal(paramSQLprnztaxt[44].Value);
					case 45:
						return Convert.ToDecimal(paramSQLprnztaxt[45].Value);
					case 46:
						return Convert.ToDecimal(paramSQLprnztaxt[46].Value);
					case 47:
						return Convert.ToDecimal(paramSQLprnztaxt[47].Value);
					case 48:
						return Convert.ToDecimal(paramSQLprnztaxt[48].Value);
					case 49:
						return Convert.ToDecimal(paramSQLprnztaxt[49].Value);
					case 50:
						return Convert.ToDecimal(paramSQLprnztaxt[50].Value);
					case 51:
						return Convert.ToDecimal(paramSQLprnztaxt[51].Value);
					case 52:
						return Convert.ToDecimal(paramSQLprnztaxt[52].Value);
					case 53:
						return Convert.ToDecimal(paramSQLprnztaxt[53].Value);
					case 54:
						return Convert.ToDecimal(paramSQLprnztaxt[54].Value);
					case 55:
						return Convert.ToDecimal(paramSQLprnztaxt[55].Value);
					case 56:
						return Convert.ToDecimal(paramSQLprnztaxt[56].Value);
					case 57:
						return Convert.ToDecimal(paramSQLprnztaxt[57].Value);
					case 58:
						return Convert.ToDecimal(paramSQLprnztaxt[58].Value);
					case 59:
						return Convert.ToDecimal(paramSQLprnztaxt[59].Value);
					case 60:
						return Convert.ToDecimal(paramSQLprnztaxt[60].Value);
					case 61:
						return Convert.ToDecimal(paramSQLprnztaxt[61].Value);
					case 62:
						return Convert.ToDecimal(paramSQLprnztaxt[62].Value);
					case 63:
						return paramSQLprnztaxt[63].Value.ToString().TrimEnd();
					// Reached for negative or too-large positions; this[64], for example, yields
					// String.Empty.
					default:
						return String.Empty;
				}
			}
			// Stores the object exactly as given, with no conversion, so this[5] = 2 leaves a
			// boxed Int32 in a Decimal slot, and the getter then returns 2m through
			// Convert.ToDecimal.
			set
			{
				switch(index)
				{
					case 0:
						paramSQLprnztaxt[0].Value = value;
						break;
					case 1:
						paramSQLprnztaxt[1].Value = value;
						break;
					case 2:
						paramSQLprnztaxt[2].Value = value;
						break;
					case 3:
						paramSQLprnztaxt[3].Value = value;
						break;
					case 4:
						paramSQLprnztaxt[4].Value = value;
						break;
					case 5:
						paramSQLprnztaxt[5].Value = value;
						break;
					case 6:
						paramSQLprnztaxt[6].Value = value;
						break;
					case 7:
						paramSQLprnztaxt[7].Value = value;
						break;
					case 8:
						paramSQLprnztaxt[8].Value = value;
						break;
					case 9:
						paramSQLprnztaxt[9].Value = value;
						break;
					case 10:
						paramSQLprnztaxt[10].Value = value;
						break;
					case 11:
						paramSQLprnztaxt[11].Value = value;
						break;
					case 12:
						paramSQLprnztaxt[12].Value = value;
						break;
					case 13:
						paramSQLprnztaxt[13].Value = value;
						break;
					case 14:
						paramSQLprnztaxt[14].Value = value;
						break;
					case 15:
						paramSQLprnztaxt[15].Value = value;
						break;
					case 16:
						paramSQLprnztaxt[16].Value = value;
						break;
					case 17:
						paramSQLprnztaxt[17].Value = value;
						break;
					case 18:
						paramSQLprnztaxt[18].Value = value;
						break;
					case 19:
						paramSQLprnztaxt[19].Value = value;
						break;
					case 20:
						paramSQLprnztaxt[20].Value = value;
						break;
					case 21:
						paramSQLprnztaxt[21].Value = value;
						break;
					case 22:
						paramSQLprnztaxt[22].Value = value;
						break;
					case 23:
						paramSQLprnztaxt[23].Value = value;
						break;
					case 24:
						paramSQLprnztaxt[24].Value = value;
						break;
					case 25:
						paramSQLprnztaxt[25].Value = value;
						break;
					case 26:
						paramSQLprnztaxt[26].Value = value;
						break;
					case 27:
						paramSQLprnztaxt[27].Value = value;
						break;
					case 28:
						paramSQLprnztaxt[28].Value = value;
						break;
					case 29:
						paramSQLprnztaxt[29].Value = value;
						break;
					case 30:
						paramSQLprnztaxt[30].Value = value;
						break;
					case 31:
						paramSQLprnztaxt[31].Value = value;
						break;
					case 32:
						paramSQLprnztaxt[32].Value = value;
						break;
					case 33:
						paramSQLprnztaxt[33].Value = value;
						break;
					case 34:
						paramSQLprnztaxt[34].Value = value;
						break;
					case 35:
						paramSQLprnztaxt[35].Value = value;
						break;
					case 36:
						paramSQLprnztaxt[36].Value = value;
						break;
					case 37:
						paramSQLprnztaxt[37].Value = value;
						break;
					case 38:
						paramSQLprnztaxt[38].Value = value;
						break;
					case 39:
						paramSQLprnztaxt[39].Value = value;
						break;
					case 40:
						paramSQLprnztaxt[40].Value = value;
						break;
					case 41:
						paramSQLprnztaxt[41].Value = value;
						break;
					case 42:
						paramSQLprnztaxt[42].Value = value;
						break;
					case 43:
						paramSQLprnztaxt[43].Value = value;
						break;
					case 44:
						paramSQLprnztaxt[44].Value = value;
						break;
					case 45:
						paramSQLprnztaxt[45].Value = value;
						break;
					case 46:
						paramSQLprnztaxt[46].Value = value;
						break;
					case 47:
						paramSQLprnztaxt[47].Value = value;
						break;
					case 48:
						paramSQLprnztaxt[48].Value = value;
						break;
					case 49:
						paramSQLprnztaxt[49].Value = value;
						break;
					case 50:
						paramSQLprnztaxt[50].Value = value;
						break;
					case 51:
						paramSQLprnztaxt[51].Value = value;
						break;
					case 52:
						paramSQLprnztaxt[52].Value = value;
						break;
					case 53:
						paramSQLprnztaxt[53].Value = value;
						break;
					case 54:
						paramSQLprnztaxt[54].Value = value;
						break;
					case 55:
						paramSQLprnztaxt[55].Value = value;
						break;
					case 56:
						paramSQLprnztaxt[56].Value = value;
						break;
					case 57:
						paramSQLprnztaxt[57].Value = value;
						break;
					case 58:
						paramSQLprnztaxt[58].Value = value;
						break;
					case 59:
						paramSQLprnztaxt[59].Value = value;
						break;
					case 60:
						paramSQLprnztaxt[60].Value = value;
						break;
					case 61:
						paramSQLprnztaxt[61].Value = value;
						break;
					case 62:
						paramSQLprnztaxt[62].Value = value;
						break;
					case 63:
						paramSQLprnztaxt[63].Value = value;
						break;
					// Out-of-range positions are ignored without error, so a write to this[64]
					// changes nothing.
					default:
						break;
				}
			}
		}
		/// <summary>
		/// Resets the buffer to blank: RECNUM and every Decimal column to a boxed Int32 0, every
		/// text column to String.Empty, then drops _status and _found; the table number and open
		/// state are left as they are.
		/// </summary>
		public override void Clear()
		{
			paramSQLprnztaxt[0].Value = 0;
			paramSQLprnztaxt[1].Value = String.Empty;
			paramSQLprnztaxt[2].Value = String.Empty;
			paramSQLprnztaxt[3].Value = String.Empty;
			paramSQLprnztaxt[4].Value = String.Empty;
			paramSQLprnztaxt[5].Value = 0;
			paramSQLprnztaxt[6].Value = 0;
			paramSQLprnztaxt[7].Value = 0;
			paramSQLprnztaxt[8].Value = 0;
			paramSQLprnztaxt[9].Value = 0;
			paramSQLprnztaxt[10].Value = 0;
			paramSQLprnztaxt[11].Value = 0;
			paramSQLprnztaxt[12].Value = 0;
			paramSQLprnztaxt[13].Value = 0;
			paramSQLprnztaxt[14].Value = 0;
			paramSQLprnztaxt[15].Value = 0;
			paramSQLprnztaxt[16].Value = 0;
			paramSQLprnztaxt[17].Value = 0;
			paramSQLprnztaxt[18].Value = 0;
			paramSQLprnztaxt[19].Value = 0;
			paramSQLprnztaxt[20].Value = 0;
			paramSQLprnztaxt[21].Value = 0;
			paramSQLprnztaxt[22].Value = 0;
			paramSQLprnztaxt[23].Value = 0;
			paramSQLprnztaxt[24].Value = 0;
			paramSQLprnztaxt[25].Value = 0;
			paramSQLprnztaxt[26].Value = 0;
			paramSQLprnztaxt[27].Value = String.Empty;
			paramSQLprnztaxt[28].Value = String.Empty;
			paramSQLprnztaxt[29].Value = 0;
			paramSQLprnztaxt[30].Value = 0;
			paramSQLprnztaxt[31].Value = 0;
			paramSQLprnztaxt[32].Value = 0;
			paramSQLprnztaxt[33].Value = 0;
			paramSQLprnztaxt[34].Value = 0;
			paramSQLprnztaxt[35].Value = 0;
			paramSQLprnztaxt[36].Value = 0;
			paramSQLprnztaxt[37].Value = 0;
			paramSQLprnztaxt[38].Value = 0;
			paramSQLprnztaxt[39].Value = 0;
			paramSQLprnztaxt[40].Value = 0;
			paramSQLprnztaxt[41].Value = 0;
			paramSQLprnztaxt[42].Value = 0;
			paramSQLprnztaxt[43].Value = 0;
			paramSQLprnztaxt[44].Value = 0;
			paramSQLprnztaxt[45].Value = 0;
			paramSQLprnztaxt[46].Value = 0;
			paramSQLprnztaxt[47].Value = 0;
			paramSQLprnztaxt[48].Value = 0;
			paramSQLprnztaxt[49].Value = 0;
			paramSQLprnztaxt[50].Value = 0;
			paramSQLprnztaxt[51].Value = 0;
			paramSQLprnztaxt[52].Value = 0;
			paramSQLprnztaxt[53].Value = 0;
			paramSQLprnztaxt[54].Value = 0;
			paramSQLprnztaxt[55].Value = 0;
			paramSQLprnztaxt[56].Value = 0;
			paramSQLprnztaxt[57].Value = 0;
			paramSQLprnztaxt[58].Value = 0;
			paramSQLprnztaxt[59].Value = 0;
			paramSQLprnztaxt[60].Value = 0;
			paramSQLprnztaxt[61].Value = 0;
			paramSQLprnztaxt[62].Value = 0;
			paramSQLprnztaxt[63].Value = String.Empty;
			// With _status false, a following Reread skips the database and only copies _found,
			// which is also false here.
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Only resets in-memory flags; no SqlInterface call is made and _tableNumber keeps its
		/// value, so both the column buffer and the handle survive a Close.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// Passes the whole buffer and the table number to SqlDeleteRecord, then clears both flags
		/// whatever the call did; the column values stay in place, so the properties still show the
		/// deleted row until Clear or a new Find.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLprnztaxt, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Each of the six shorter FileDef overloads fills the arguments it lacks with local
		/// defaults and calls the seven-argument version, so only the values the caller passes by
		/// ref come back; this one, for example, returns just CurrentNumberOfRows and discards the
		/// rest.
		/// </summary>
		public override void FileDef(ref Int32 CurrentNumberOfRows)
		{
			Int32 MaximumNumberOfRows = 0;
			Int32 NumberOfColumns = 0;
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
		{
			Int32 NumberOfColumns = 0;
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
		{
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)
		{
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags)
		{
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
		{
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed here as 0, 1 and empty rather than
		/// read from the table; only the four size counts come from SqlGetTableStats, for the table
		/// whose handle Open stored.
		/// </summary>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref String CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = String.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		/// <summary>
		/// Shorter form that fetches the mode into a local and discards it.
		/// </summary>
		public override void FileStat(ref String Filename, ref Int32 OpenStatus)
		{
			Int32 FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		/// <summary>
		/// Reports cached state only, the fixed name, the _openStatus number and _fileMode, without
		/// any database call.
		/// </summary>
		public override void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// Looks up a row through SqlGetRecord, passing the buffer, the table number and the
		/// caller's relativeOperator and index unchanged; what those two numbers mean is up to
		/// SqlInterface. The properties then return whatever the call leaves in the parameter
		/// Values. A true result sets _found, _status and FOUND true and _openStatus to 3; false
		/// sets the three flags false and leaves _openStatus as it was.
		/// </summary>
		public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLprnztaxt, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
				_openStatus = 3;
			FOUND = _found;
		}
		/// <summary>
		/// Must run before any data call, because the returned handle becomes _tableNumber. _status
		/// is reset so Reread will not refresh until a Find or Save succeeds, while _found and the
		/// buffer keep their previous values.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("prnztaxt");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		public override void Relate()
		{
		}
		/// <summary>
		/// Refreshes the buffer only when the last Find, Save or Reread succeeded. Otherwise no
		/// call is made and _status takes the current _found, which stays false after Clear but
		/// becomes true after Open if an earlier Find had located a row.
		/// </summary>
		public override void Reread()
		{
			// The guard keeps a buffer that no successful call has filled from being sent to
			// SqlReread.
			if(_status)
				_found = SqlInterface.SqlReread(ref paramSQLprnztaxt, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// Hands the whole buffer to SqlPutRecord; its Boolean result becomes both _found and
		/// _status, so Found() after Save reports whether the put succeeded, and a true result lets
		/// a following Reread go to the database.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLprnztaxt, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// Takes no table number, so the call applies to whatever SqlInterface holds rather than to
		/// this table alone.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// Asks SqlTruncateTable to empty the table, then forces _found and _status false whatever
		/// it returned, sets _openStatus back to 1 as after Open, and clears the buffer so no stale
		/// row is left in the properties.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		/// <summary>
		/// Passes the DataTable and the buffer by ref to Utilities, which adds the current column
		/// values to dt; no database call is made.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprnztaxt);
		}
		/// <summary>
		/// Resolves the name through the field-name list kept in SqlInterface for this table number
		/// rather than through the parameter names, so it depends on Open having set _tableNumber;
		/// the column count passed on is 64.
		/// </summary>
		public Boolean Contains(String ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLprnztaxt.Length + overlapFieldNumbers.Length));
		}
		/// <summary>
		/// Built by Utilities from the file name and the parameter array alone, with no database
		/// call.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLprnztaxt);
		}
		/// <summary>
		/// Returns the flag set by the most recent Find, Save, Reread, Delete, Clear or ZeroFile.
		/// </summary>
		public Boolean Found()
		{
			return _found;
		}
		/// <summary>
		/// MaxLength, Precision and Scale answer from the parameter objects and pass no table
		/// number, unlike Contains and Ordinal.
		/// </summary>
		public Int32 MaxLength(String ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLprnztaxt);
		}
		/// <summary>
		/// Like Contains, resolves ColumnName through NexusFieldNames for _tableNumber with a
		/// column count of 64.
		/// </summary>
		public Int32 Ordinal(String ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLprnztaxt.Length + overlapFieldNumbers.Length));
		}
		public Int32 Precision(String ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLprnztaxt);
		}
		public Int32 Scale(String ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLprnztaxt);
		}
		/// <summary>
		/// Holds 0 until Open assigns the handle; Close does not reset it.
		/// </summary>
		public Int32 TableNumber()
		{
			return _tableNumber;
		}
	}
}
