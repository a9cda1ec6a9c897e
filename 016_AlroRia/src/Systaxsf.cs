/*
 * Builds a per-document summary of tax lines from SYSDTTAX detail records and hands it to a form
 * writer one field at a time. Initialise must run first; it creates the sfrwTax and sfrwTaxSubset
 * tables and resets the cached state. Callers use sfrwTaxGetFormsStr or sfrwTaxGetFormsNum. These
 * call sfrwTaxCheckValue, which rebuilds the summary through sfrwTaxCalculate only when the
 * transaction type or document code differs from the previous call. The check then takes the next
 * unprinted row for the requested field, marks it printed and stores its value in a Checked_*
 * field, which sfrwTaxRetrieveValue reads back. Optional subset and exemption state narrows or
 * annotates the rows the next rebuild produces.
 */
using System;
using System.Data;
using System.Data.Common;

namespace AlroRia
{
public class Systaxsf
{
	//CONSTRUCTOR ARGUMENTS
	internal Brarara.SqlInterface sqlInterface;
	internal Brarara.ObneTo logTrace;
	/// <summary>
	/// Queried by tax index to supply each summary row's ID, name, percent-or-flat kind and, as a
	/// fallback, the registration text.
	/// </summary>
	internal MireFen.clsDiscountTax PriceDiscTaxAPI;

	//INITIALISED FOR ARGUMENTS
	internal string Initialised_For_Par;
	/// <summary>
	/// Together with Initialised_For_Doc, this is the key of the summary currently held in sfrwTax.
	/// An empty string forces the next check to recalculate.
	/// </summary>
	internal string Initialised_For_Tran_Type;
	internal string Initialised_For_Doc;

	//NUMBER OF TAXES AVAILABLE FOR THE INVOICE/STATEMENT/ETC
	internal int Number_Of_Taxes;

	//CURRENTLY CHECKED VALUES
	internal string Checked_ID;
	/// <summary>
	/// The Checked_* values are written by sfrwTaxCheckValue and read by sfrwTaxRetrieveValue, so a
	/// retrieve returns whatever the most recent check for that kind of field stored.
	/// </summary>
	internal string Checked_Name;
	/// <summary>
	/// Override and flat/percent flags of the row last consumed by a rate check; the percent-sign
	/// field tests these rather than reading the table.
	/// </summary>
	internal string Checked_Override;
	internal string Checked_Flat_Percent;
	internal string Checked_Exemption;
	internal decimal Checked_Rate;
	internal decimal Checked_Amount;
	internal decimal Checked_NR_Amount;
	/// <summary>
	/// When false, every detail line counts. Once sfrwTaxClearSubset sets it, only line numbers
	/// added to sfrwTaxSubset are summed.
	/// </summary>
	internal bool bSubsetUsed;
	/// <summary>
	/// Exemption texts are copied into the summary rows only while this is true.
	/// </summary>
	internal bool bExemptionsUsed;

	internal bool bInitialised;

	//FIELD LIST OBJECT

		internal const int Field_Tax_Str=200;
		/// <summary>
		/// Field numbers 200 to 215 identify the tax fields a form can request; the public getters
		/// expose them to callers outside the assembly.
		/// </summary>
		public int iSFRWField_Tax_Str { get { return Field_Tax_Str; } }
		internal const int Field_Tax_At=201;
		public int iSFRWField_Tax_At { get { return Field_Tax_At; } }
		internal const int Field_Tax_Pcnt=202;
		public int iSFRWField_Tax_Pcnt { get { return Field_Tax_Pcnt; } }
		internal const int Field_Tax_ID=203;
		public int iSFRWField_Tax_ID { get { return Field_Tax_ID; } }
		internal const int Field_Tax_Name=204;
		public int iSFRWField_Tax_Name { get { return Field_Tax_Name; } }
		internal const int Field_Tax_Rate=205;
		public int iSFRWField_Tax_Rate { get { return Field_Tax_Rate; } }
		internal const int Field_Tax_Rate_A=206;
		public int iSFRWField_Tax_Rate_A { get { return Field_Tax_Rate_A; } }
		internal const int Field_Tax_Amount=207;
		public int iSFRWField_Tax_Amount { get { return Field_Tax_Amount; } }
		internal const int Field_Tax_NR_Amount=208;
		public int iSFRWField_Tax_NR_Amount { get { return Field_Tax_NR_Amount; } }
		internal const int Field_Registration1=209;
		public int iSFRWField_Registration1 { get { return Field_Registration1; } }
		internal const int Field_Registration2=210;
		public int iSFRWField_Registration2 { get { return Field_Registration2; } }
		internal const int Field_Registration3=211;
		public int iSFRWField_Registration3 { get { return Field_Registration3; } }
		internal const int Field_Registration4=212;
		public int iSFRWField_Registration4 { get { return Field_Registration4; } }
		internal const int Field_Registration5=213;
		public int iSFRWField_Registration5 { get { return Field_Registration5; } }
		internal const int Field_Registration6=214;
		public int iSFRWField_Registration6 { get { return Field_Registration6; } }
		internal const int Field_Exemption=215;
		public int iSFRWField_Exemption { get { return Field_Exemption; } }

	//DATATABLES
	internal DataTable sfrwTax = new DataTable();
	/// <summary>
	/// Holds the detail line numbers, keyed on nLineNo, that sfrwTaxCalculate may include while
	/// subset mode is on.
	/// </summary>
	internal DataTable sfrwTaxSubset = new DataTable();

	//SYSBRNCH ORDINAL VALUES
	internal int SYSBRNCH_REGISTRATION1_Ordinal=-1;

	//CONSTRUCTOR
	public Systaxsf( ref MireFen.clsDiscountTax PriceDiscTaxAPI,
				   ref Brarara.SqlInterface sqlInterface)
	{
	// The ref parameters are only used to store the references; the tables are not built here, so
	// Initialise must run before any check, because Select and Rows.Find need the columns and keys
	// it creates.
	this.PriceDiscTaxAPI=PriceDiscTaxAPI;
	this.sqlInterface=sqlInterface;

	logTrace=new Brarara.ObneTo("AlroRia");

	//INITIALISED FOR ARGUMENTS
	this.Initialised_For_Par="";
	this.Initialised_For_Tran_Type="";
	this.Initialised_For_Doc="";

	//NUMBER OF TAXES AVAILABLE FOR THE INVOICE/STATEMENT/ETC
	this.Number_Of_Taxes=1;

	//CURRENTLY CHECKED VALUES
	this.Checked_ID="";
	this.Checked_Name="";
	this.Checked_Override="";
	this.Checked_Flat_Percent="";
	this.Checked_Exemption="";
	this.Checked_Rate=0;
	this.Checked_Amount=0;
	this.Checked_NR_Amount=0;
	this.bSubsetUsed=false;
	this.bExemptionsUsed=false;

	this.bInitialised=false;
	}

	/// <summary>
	/// Resets the cache keys and the Checked_* values and turns subset mode off, so the next check
	/// recalculates. Rows already in the tables are left in place until that recalculation clears
	/// sfrwTax.
	/// </summary>
	public void Initialise()
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.Initialise - LogPoint: 50000");

	//INITIALISED FOR ARGUMENTS
	this.Initialised_For_Par="";
	this.Initialised_For_Tran_Type="";
	this.Initialised_For_Doc="";

	//NUMBER OF TAXES AVAILABLE FOR THE INVOICE/STATEMENT/ETC
	this.Number_Of_Taxes=1;

	//CURRENTLY CHECKED VALUES
	this.Checked_ID="";
	this.Checked_Name="";
	this.Checked_Override="";
	this.Checked_Flat_Percent="";
	this.Checked_Exemption="";
	this.Checked_Rate=0;
	this.Checked_Amount=0;
	this.Checked_NR_Amount=0;
	this.bSubsetUsed=false;
	this.bExemptionsUsed=false;

	// Both setup calls add columns only when the table has none, so calling Initialise again keeps
	// the existing schema.
	this.setupSfrwTax_table();
	this.setupSfrwTaxSubset_table();

	this.bInitialised=true;

	logTrace.WriteInformation("AlroRia.Systaxsf.Initialise - LogPoint: 59999");
	}

	internal void setupSfrwTax_table()
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.setupSfrwTax_table - LogPoint: 50000");

	if(sfrwTax.Columns.Count==0)
	  {
		sfrwTax.Columns.Add("Tax_Index_No",typeof(int));
			sfrwTax.Columns.Add("Amount_Override",typeof(string));
			sfrwTax.Columns.Add("Rate_Val",typeof(decimal));
		sfrwTax.Columns.Add("Tax_ID",typeof(string));
		sfrwTax.Columns.Add("Tax_Name",typeof(string));
		sfrwTax.Columns.Add("Flat_Percent",typeof(string));
		sfrwTax.Columns.Add("Amount",typeof(decimal));
		sfrwTax.Columns.Add("NR_Amount",typeof(decimal));
		sfrwTax.Columns.Add("Printed_ID",typeof(string));
		sfrwTax.Columns.Add("Printed_Name",typeof(string));
		sfrwTax.Columns.Add("Printed_Rate",typeof(string));
		sfrwTax.Columns.Add("Printed_Amount",typeof(string));
		sfrwTax.Columns.Add("Printed_NR_Amount",typeof(string));
		sfrwTax.Columns.Add("Printed_Exemption",typeof(string));
		sfrwTax.Columns.Add("sExemption",typeof(string));

			// The empty-string defaults make every new row match the "Printed_X <> 'Y'" filters.
			// The primary key below (Tax_Index_No, Amount_Override, Rate_Val) is the grouping
			// sfrwTaxCalculate merges detail lines by.
			sfrwTax.Columns["Tax_Index_No"].DefaultValue=0;
			sfrwTax.Columns["Amount_Override"].DefaultValue="";
			sfrwTax.Columns["Rate_Val"].DefaultValue=0;
		sfrwTax.Columns["Tax_ID"].DefaultValue="";
		sfrwTax.Columns["Tax_Name"].DefaultValue="";
		sfrwTax.Columns["Flat_Percent"].DefaultValue="";
		sfrwTax.Columns["Amount"].DefaultValue=0;
		sfrwTax.Columns["NR_Amount"].DefaultValue=0;
		sfrwTax.Columns["Printed_ID"].DefaultValue="";
		sfrwTax.Columns["Printed_Name"].DefaultValue="";
		sfrwTax.Columns["Printed_Rate"].DefaultValue="";
		sfrwTax.Columns["Printed_Amount"].DefaultValue="";
		sfrwTax.Columns["Printed_NR_Amount"].DefaultValue="";
		sfrwTax.Columns["Printed_Exemption"].DefaultValue="";
		sfrwTax.Columns["sExemption"].DefaultValue="";

		//PRIMARY KEY
				sfrwTax.PrimaryKey=new DataColumn[] {sfrwTax.Columns["Tax_Index_No"],
												 sfrwTax.Columns["Amount_Override"],
												 sfrwTax.Columns["Rate_Val"]};


	  sfrwTax.AcceptChanges();
	  }

	logTrace.WriteInformation("AlroRia.Systaxsf.setupSfrwTax_table - LogPoint: 50000");
	}

	internal void setupSfrwTaxSubset_table()
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.setupSfrwTaxSubset_table - LogPoint: 50000");

	if(sfrwTaxSubset.Columns.Count==0)
	  {
		// A decimal key so Rows.Find can be called with the decimal passed to sfrwTaxAddToSubset
		// and the SYSDTTAX.LINE value.
		sfrwTaxSubset.Columns.Add("nLineNo",typeof(decimal));
		sfrwTaxSubset.Columns["nLineNo"].DefaultValue=0;
		sfrwTaxSubset.PrimaryKey=new DataColumn[] {sfrwTaxSubset.Columns["nLineNo"]};
	  sfrwTaxSubset.AcceptChanges();
	  }

	logTrace.WriteInformation("AlroRia.Systaxsf.setupSfrwTaxSubset_table - LogPoint: 59999");
	}

	internal DataRow Get_Next_sfrwTax(string sFilter)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.Get_Next_sfrwTax - LogPoint: 50000");

	DataRow[] rows;
	// Sorting on the key columns makes the first match the lowest tax index, then override flag,
	// then rate. Each field kind keeps its own Printed_* flag, so ID, name, rate, amount and
	// exemption each walk the rows independently in this order.
	rows=sfrwTax.Select(sFilter, "Tax_Index_No, Amount_Override, Rate_Val");

	logTrace.WriteInformation("AlroRia.Systaxsf.Get_Next_sfrwTax - LogPoint: 59999");

	// Null means every row has already been handed out for that field.
	if(rows.Length==0) return null;
	else return rows[0];
	}

	/// <summary>
	/// Returns whether the form should print the requested field and, for row-based fields,
	/// consumes the next row and caches its value for sfrwTaxRetrieveValue.
	/// </summary>
	public bool sfrwTaxCheckValue(string Parsed_File_Name, string TranType, string DocCode, string[] sExemptionFieldsValue, int Field_No, Brarara.Sysdttax SYSDTTAX)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxCheckValue - LogPoint: 50000");

	//SET NUMBER OF TAXES
	if(!Initialised_For_Par.Equals(Parsed_File_Name))
	  {
		// A new parsed file name blanks both document keys, which forces the recalculation below.
		if(Parsed_File_Name.Equals("$FORMS")) Number_Of_Taxes=6;
		else Number_Of_Taxes=6;

	  //INITIALISED FOR ARGUMENTS
	  Initialised_For_Par=Parsed_File_Name;
	  Initialised_For_Tran_Type="";
	  Initialised_For_Doc="";
	  }

	//CALCULATE THE TAXES
	if(!Initialised_For_Tran_Type.Equals(TranType) || !Initialised_For_Doc.Equals(DocCode))
	  {
	  // Rebuilding clears every Printed_* flag, so the row cursors restart for the new document.
	  sfrwTaxCalculate(TranType, DocCode, sExemptionFieldsValue, SYSDTTAX);

	  //INITIALISED FOR ARGUMENTS
	  Initialised_For_Tran_Type=TranType;
	  Initialised_For_Doc=DocCode;
	  }

	//CHECK THE VALUE
	bool bExists=false;
	// Registration fields always report true without touching the tax rows; their text comes from
	// the branch record at retrieve time.
	if(Field_No==Field_Registration1)
	  { bExists=true; }
	if(Field_No==Field_Registration2)
	  { bExists=true; }
	if(Field_No==Field_Registration3)
	  { bExists=true; }
	if(Field_No==Field_Registration4)
	  { bExists=true; }
	if(Field_No==Field_Registration5)
	  { bExists=true; }
	if(Field_No==Field_Registration6)
	  { bExists=true; }
	if(bExists)
	  logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxCheckValue - LogPoint: 59000");

	if(bExists) return true;
	else if(Field_No==Field_Tax_Str) bExists=(sfrwTax.Rows.Count>0);
	else if(Field_No==Field_Tax_At)
	  {
	  DataRow drNextTax;
	  // Peeks at the row the next rate check will consume, without marking it. The "AT" text
	  // therefore belongs before the rate and appears only for percentage rows that are not
	  // overrides.
	  drNextTax=Get_Next_sfrwTax("Printed_Rate <> 'Y'");
	  if(drNextTax==null) bExists=false;
	  else
	    {
		if((drNextTax["Amount_Override"]).ToString().TrimEnd().Equals("N") &&
		  (drNextTax["Flat_Percent"]).ToString().TrimEnd().Equals("P")) bExists=true;
		else bExists=false;
	    }
	  }
	else if(Field_No==Field_Tax_Pcnt)
	  {
		// Uses the flags of the row the preceding rate check consumed, so the percent sign must
		// come after the rate field.
		if(Checked_Override.Equals("N") && Checked_Flat_Percent.Equals("P")) bExists=true;
		else bExists=false;
	  }
	else if(Field_No==Field_Tax_ID)
	  {
	  DataRow drNextTax;
	  // Marks the row in place and commits it, so the next Tax_ID request moves on to the
	  // following row.
	  drNextTax=Get_Next_sfrwTax("Printed_ID <> 'Y'");
	  if(drNextTax==null) bExists=false;
	  else
	    {
	    bExists=true;
		Checked_ID = ((drNextTax["Tax_ID"]).ToString()).TrimEnd();
	    drNextTax["Printed_ID"]="Y";
	    sfrwTax.AcceptChanges();
	    }
	  }
	else if(Field_No==Field_Tax_Name)
	  {
	  DataRow drNextTax;
	  drNextTax=Get_Next_sfrwTax("Printed_Name <> 'Y'");
	  if(drNextTax==null) bExists=false;
	  else
	    {
	    bExists=true;
	    Checked_Name = ((drNextTax["Tax_Name"]).ToString()).TrimEnd();
	    drNextTax["Printed_Name"]="Y";
	    sfrwTax.AcceptChanges();
	    }
	  }
	else if(Field_No==Field_Tax_Rate || Field_No==Field_Tax_Rate_A)
	  {
	  DataRow drNextTax;
	  drNextTax=Get_Next_sfrwTax("Printed_Rate <> 'Y'");
	  // The row is consumed and its rate cached even when the result is false, as for override or
	  // flat rows, so the cursor still advances.
	  if(drNextTax!=null)
	    {
		if((drNextTax["Amount_Override"]).ToString().TrimEnd().Equals("N") &&
		  (drNextTax["Flat_Percent"]).ToString().TrimEnd().Equals("P")) bExists=true;
		else bExists=false;

	      Checked_Rate=Convert.ToDecimal(drNextTax["Rate_Val"]);
		Checked_Override = ((drNextTax["Amount_Override"]).ToString()).TrimEnd();
		Checked_Flat_Percent = ((drNextTax["Flat_Percent"]).ToString()).TrimEnd();
	      drNextTax["Printed_Rate"]="Y";
	      sfrwTax.AcceptChanges();
	    }
	  else
	    {
		// With no rows left, clearing the override flag makes a following percent-sign check
		// return false.
		Checked_Override = "";
	    }
	  }
	else if(Field_No==Field_Tax_Amount)
	  {
	  DataRow drNextTax;
	  drNextTax=Get_Next_sfrwTax("Printed_Amount <> 'Y'");
	  if(drNextTax==null) bExists=false;
	  else
	    {
	    bExists=true;
	    // The amount is summed across every detail line merged into this row.
	    Checked_Amount=Convert.ToDecimal(drNextTax["Amount"]);
	    drNextTax["Printed_Amount"]="Y";
	    sfrwTax.AcceptChanges();
	    }
	  }
	else if(Field_No==Field_Tax_NR_Amount)
	  {
	  DataRow drNextTax;
	  drNextTax=Get_Next_sfrwTax("Printed_NR_Amount <> 'Y'");
	  if(drNextTax==null) bExists=false;
	  else
	    {
	    bExists=true;
	    Checked_NR_Amount=Convert.ToDecimal(drNextTax["NR_Amount"]);
	    drNextTax["Printed_NR_Amount"]="Y";
	    sfrwTax.AcceptChanges();
	    }
	  }
	else if(Field_No==Field_Exemption)
	  {
	  DataRow drNextTax;
	  drNextTax=Get_Next_sfrwTax("Printed_Exemption <> 'Y'");
	  if(drNextTax==null) bExists=false;
	  else
	    {
	    // Reports true only when an exemption text was attached, but the row is still consumed.
	    bExists=!(((drNextTax["sExemption"]).ToString()).TrimEnd().Equals(""));
		Checked_Exemption = ((drNextTax["sExemption"]).ToString()).TrimEnd();
	    drNextTax["Printed_Exemption"]="Y";
	    sfrwTax.AcceptChanges();
	    }
	  }
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxCheckValue - LogPoint: 59001");

	return bExists;
	}

	/// <summary>
	/// Pads on the left with spaces or keeps only the rightmost iLength characters. For example,
	/// "123456.78" cut to 6 gives "456.78". A length of 0 or less yields "".
	/// </summary>
	internal string FormatDecimalPlaces(string sQuantity, int iDecPlaces, int iLength)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.FormatDecimalPlaces (Overload) - LogPoint: 50000");

	string sOutput;
	sOutput=FormatDecimalPlaces(sQuantity, iDecPlaces);

	// Negative lengths are treated as 0, which gives an empty result.
	if(iLength<0) iLength=0;
	if(iLength==0) sOutput="";
	else if(sOutput.Length<iLength) sOutput = sOutput.PadLeft(iLength, ' ');
	else if(sOutput.Length>iLength)
	  sOutput=sOutput.Substring(sOutput.Length-iLength, iLength);

	logTrace.WriteInformation("AlroRia.Systaxsf.FormatDecimalPlaces (Overload) - LogPoint: 59999");
	return sOutput;
	}

	/// <summary>
	/// Truncates, never rounds, to iDecPlaces digits. For example, "12.3456" with 2 places: 1234.56
	/// truncates to 1234, divided by 100 gives 12.34, the fractional part is 0.34 → "34", and the
	/// result is "12.34".
	/// </summary>
	internal string FormatDecimalPlaces(string sQuantity, int iDecPlaces)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.FormatDecimalPlaces - LogPoint: 50000");

	decimal Quantity;
	sQuantity = sQuantity.Trim();

	bool success;
	success = decimal.TryParse(sQuantity, out Quantity);
	// Text that does not parse, or a zero value, gives "0" followed by iDecPlaces zeros, such as
	// "0.00" for 2 places.
	if(!success || Quantity==0)
	  {
	  sQuantity = "0";
	  if(iDecPlaces>0) sQuantity = sQuantity+"."+"".PadRight(iDecPlaces, '0');
	  }
	else
	  {
	  if(iDecPlaces<0) iDecPlaces=0;
	  if(iDecPlaces==0) { sQuantity=System.Decimal.Truncate(Quantity).ToString(); }
	  else
	    {
	    decimal lDecimalPart;
	    string sDecimalPart;
	    // Shifting by 10^iDecPlaces, truncating and shifting back drops the digits beyond the
	    // requested places. Subtracting the integer part leaves only the fraction, whose digits
	    // follow the "." in its string form.
	    lDecimalPart=System.Decimal.Truncate(Quantity*(decimal)Math.Pow(10, iDecPlaces))/((decimal)Math.Pow(10.0, (double)iDecPlaces));
	    lDecimalPart-=System.Decimal.Truncate(lDecimalPart);
	    sDecimalPart=(lDecimalPart.ToString());
	    if((sDecimalPart.IndexOf(".")) >= 0) sDecimalPart=sDecimalPart.Remove(0, sDecimalPart.IndexOf(".")+1);
	    while(sDecimalPart.Length < iDecPlaces) sDecimalPart+="0";
	    // The fraction is padded with zeros on the right, so 7.5 with 2 places becomes "7.50".
	    sQuantity=System.Decimal.Truncate(Quantity).ToString()+"."+sDecimalPart;
	    }
	  }

	logTrace.WriteInformation("AlroRia.Systaxsf.FormatDecimalPlaces - LogPoint: 59999");

	return sQuantity;
	}

	/// <summary>
	/// Copies the values cached by the last check for this field into the outputs; fields it does
	/// not handle leave 0 and "".
	/// </summary>
	public void sfrwTaxRetrieveValue(int Field_No, Brarara.Sysbrnch SYSBRNCH, out decimal Tmp_num, out string Tmp_Str)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxRetrieveValue - LogPoint: 50000");

	Tmp_num=0;
	Tmp_Str="";

	if(Field_No==Field_Tax_ID)
	    { Tmp_Str = Checked_ID; }
	if(Field_No==Field_Tax_Name)
	    { Tmp_Str = Checked_Name; }
	if(Field_No==Field_Tax_Rate)
	  { Tmp_num=Checked_Rate; }
	if(Field_No==Field_Tax_Rate_A)
	  {
	  // Gives six characters plus "%", for example a rate of 12.3456 → " 12.34%".
	  Tmp_Str = FormatDecimalPlaces(Checked_Rate.ToString(), 2, 6);
	  Tmp_Str = Tmp_Str + "%";
	  }
	if(Field_No==Field_Tax_Amount)
	  { Tmp_num=Checked_Amount; }
	if(Field_No==Field_Tax_NR_Amount)
	  { Tmp_num=Checked_NR_Amount; }
	if(Field_No==Field_Registration1)
	  { Tmp_Str = sfrwGetRegistration(1, SYSBRNCH); }
	if(Field_No==Field_Registration2)
	  { Tmp_Str = sfrwGetRegistration(2, SYSBRNCH); }
	if(Field_No==Field_Registration3)
	  { Tmp_Str = sfrwGetRegistration(3, SYSBRNCH); }
	if(Field_No==Field_Registration4)
	  { Tmp_Str = sfrwGetRegistration(4, SYSBRNCH); }
	if(Field_No==Field_Registration5)
	  { Tmp_Str = sfrwGetRegistration(5, SYSBRNCH); }
	if(Field_No==Field_Registration6)
	  { Tmp_Str = sfrwGetRegistration(6, SYSBRNCH); }
	if(Field_No==Field_Exemption)
	    { Tmp_Str = Checked_Exemption; }

	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxRetrieveValue - LogPoint: 59999");
	}


	/// <summary>
	/// Turns subset mode on with an empty subset; until lines are added, a recalculation matches no
	/// detail lines.
	/// </summary>
	public void sfrwTaxClearSubset()
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxClearSubset - LogPoint: 50000");

	sfrwTaxSubset.Clear();
	sfrwTaxSubset.AcceptChanges();
	bSubsetUsed=true;

	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxClearSubset - LogPoint: 59999");
	}

	public void sfrwTaxAddToSubset(decimal nLineNo)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxAddToSubset - LogPoint: 50000");
	DataRow drSubset;
	// Adding a line number twice is ignored because the key lookup finds the existing row.
	drSubset=sfrwTaxSubset.Rows.Find(nLineNo);
	if(drSubset==null)
	  {
	  drSubset=sfrwTaxSubset.NewRow();
	  drSubset["nLineNo"]=nLineNo;
	  sfrwTaxSubset.Rows.Add(drSubset);
	  sfrwTaxSubset.AcceptChanges();
	  }
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxAddToSubset - LogPoint: 59999");
	}

	/// <summary>
	/// Numeric-only fields, such as Field_Tax_Rate or Field_Tax_Amount, yield "" here because the
	/// retrieve sets only their number.
	/// </summary>
	public string sfrwTaxGetFormsStr(string sTranType, string sDocCode,
				   string[] sExemptionFieldsValue, int iFieldNo, Brarara.Sysbrnch SYSBRNCH, Brarara.Sysdttax SYSDTTAX)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxGetFormsStr - LogPoint: 50000");

	string sOutput;
	if(sfrwTaxCheckValue("$FORMS", sTranType, sDocCode, sExemptionFieldsValue, iFieldNo, SYSDTTAX))
	  {
	  decimal Tmp_num;
	  switch(iFieldNo)
	    {
	    // These two fields have no stored value; a true check just prints fixed text.
	    case Field_Tax_At: sOutput="AT"; break;
	    case Field_Tax_Pcnt: sOutput="%"; break;
	    default: sfrwTaxRetrieveValue(iFieldNo, SYSBRNCH, out Tmp_num, out sOutput); break;
	    }
	  }
	else sOutput="";

	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxGetFormsStr - LogPoint: 59999");
	return sOutput;
	}

	/// <summary>
	/// String-only fields such as ID, name, registration or exemption yield 0 here.
	/// </summary>
	public decimal sfrwTaxGetFormsNum(string sTranType, string sDocCode,
				    string[] sExemptionFieldsValue, int iFieldNo, Brarara.Sysbrnch SYSBRNCH, Brarara.Sysdttax SYSDTTAX)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxGetFormsNum - LogPoint: 50000");

	decimal Tmp_num;
	if(sfrwTaxCheckValue("$FORMS", sTranType, sDocCode, sExemptionFieldsValue, iFieldNo, SYSDTTAX))
	  { string Tmp_Str; sfrwTaxRetrieveValue(iFieldNo, SYSBRNCH, out Tmp_num, out Tmp_Str); }
	else Tmp_num=(decimal)0;

	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxGetFormsNum - LogPoint: 59999");
	return Tmp_num;
	}

	/// <summary>
	/// Sums Amount over every row with that Tax_ID, which can span several index/override/rate
	/// groups. A null ID is treated as empty, and quotes are doubled so the filter expression stays
	/// valid.
	/// </summary>
	public decimal sfrwGetTaxValue(string Tax_ID)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwGetTaxValue - LogPoint: 50000");

	decimal Tmp_num;

	Tmp_num=(decimal)0;

		DataRow[] rows;
		rows=sfrwTax.Select("Tax_ID = '"+(Tax_ID ?? "").Replace("'", "''")+"'");
		if(rows.Length!=0)
	  {
		  for(int i=0; i<rows.Length; i++)
		  Tmp_num=Tmp_num+Convert.ToDecimal(rows[i]["Amount"]);
		  }

	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwGetTaxValue - LogPoint: 59999");

	return Tmp_num;
	}

	/// <summary>
	/// Rebuilds sfrwTax from the SYSDTTAX records whose TRAN_TYPE and CODE match, merging lines
	/// that share a tax index, override flag and rate, then attaches exemption texts.
	/// </summary>
	internal void sfrwTaxCalculate(string TranType, string DocCode, string[] sExemptionFieldsValue, Brarara.Sysdttax SYSDTTAX)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxCalculate - LogPoint: 50000");

		int i;
		bool bMatched;
		bool bFlat;
		bool bOverride;

		// Clearing resets every Printed_* flag along with the totals.
		sfrwTax.Clear();
		sfrwTax.AcceptChanges();

		SYSDTTAX.Clear();

		SYSDTTAX.TRAN_TYPE=TranType;
		SYSDTTAX.CODE=DocCode;

		bool bFound=false;

		SYSDTTAX.Find(ref bFound, 6, 1);
		// The first Find and each later Find in the loop produce the records. Reading stops as
		// soon as none is found or the record's CODE or TRAN_TYPE no longer equals the requested
		// one.
		while((bFound) && (SYSDTTAX.CODE.CompareTo(DocCode)==0 && SYSDTTAX.TRAN_TYPE.CompareTo(TranType)==0))
		{
	      // Outside subset mode every line matches; otherwise the line's LINE value must be in
	      // sfrwTaxSubset.
	      bMatched=!bSubsetUsed;
	      if(!bMatched) bMatched=(sfrwTaxSubset.Rows.Find(SYSDTTAX.LINE)!=null);
	      if(bMatched)
	        {
	        // When no tax is found for the index, the row is treated as a percentage tax with an
	        // empty ID and name.
	        MireFen.IndividualTaxes IndividualTax=PriceDiscTaxAPI.GetIndividualTax(SYSDTTAX.TAX_INDEX_NO.ToString().TrimEnd());
	        bFlat=false;
		  if(IndividualTax!=null)
	          bFlat=IndividualTax.PERCENTFLAT.CompareTo("F")==0;

	        object[] nKeys=new object[3];
			  // Grouping example: two non-override lines for tax 1 at rate 15 share the key (1,
			  // "N", 15) and are summed into one row. A line at rate 10 gets its own row.
			  nKeys[0]=Convert.ToInt32(SYSDTTAX.TAX_INDEX_NO);
	        if(!bFlat)
	          {
	          // Override lines use a rate key of 0, so all override lines for a tax index merge
	          // whatever their rates.
	          bOverride=(SYSDTTAX.AMOUNT_OVERRIDE.CompareTo("Y")==0);
	          if(bOverride)
	            {
	            nKeys[1]="Y";
	            nKeys[2]=0;
	            }
	          else
	            {
	            nKeys[1]="N";
	            nKeys[2]=SYSDTTAX.RATE_VAL;
	            }
	          }
	        else
	          {
	          // Flat taxes use the key (index, "", 0), giving one row per tax index.
	          nKeys[1]="";
	          nKeys[2]=0;
	          }

	        DataRow drNewRow;
			drNewRow=sfrwTax.Rows.Find(nKeys);
			if(drNewRow==null)
			  {
			  drNewRow=sfrwTax.NewRow();
				drNewRow["Tax_Index_No"]=nKeys[0];
				drNewRow["Amount_Override"]=nKeys[1];
				drNewRow["Rate_Val"]=nKeys[2];
			  if(IndividualTax!=null)
			    {
			    drNewRow["Tax_ID"]=IndividualTax.TAXID;
			    drNewRow["Tax_Name"]=IndividualTax.TAXNAME;
			    }
			  else
			    {
			    drNewRow["Tax_ID"]=String.Empty;
			    drNewRow["Tax_Name"]=String.Empty;
			    }
			  // "F" comes only from a flat tax lookup; everything else, including a failed lookup,
			  // is stored as "P".
			  drNewRow["Flat_Percent"]=(bFlat ? "F" : "P");
			  drNewRow["Amount"]=SYSDTTAX.AMOUNT;
			  drNewRow["NR_Amount"]=SYSDTTAX.NR_AMOUNT;
			  sfrwTax.Rows.Add(drNewRow);
			  sfrwTax.AcceptChanges();
			  }
			else
			  {
			  if(IndividualTax!=null)
			    {
			    drNewRow["Tax_ID"]=IndividualTax.TAXID;
			    drNewRow["Tax_Name"]=IndividualTax.TAXNAME;
			    }
			  else
			    {
			    drNewRow["Tax_ID"]=String.Empty;
			    drNewRow["Tax_Name"]=String.Empty;
			    }
			  drNewRow["Flat_Percent"]=(bFlat ? "F" : "P");
			  // For an existing group, ID, name and kind are overwritten from the latest lookup,
			  // while Amount and NR_Amount accumulate.
			  drNewRow["Amount"]=Convert.ToDecimal(drNewRow["Amount"])+
					SYSDTTAX.AMOUNT;
			  drNewRow["NR_Amount"]=Convert.ToDecimal(drNewRow["NR_Amount"])+
					SYSDTTAX.NR_AMOUNT;
			  drNewRow.AcceptChanges();
			  sfrwTax.AcceptChanges();
			  }
		    }

		  SYSDTTAX.Find(ref bFound, 5, 1);
		  }

	    // Requires sExemptionFieldsValue to hold at least six non-null entries, since each index
	    // from 0 to 5 is read.
	    if(bExemptionsUsed)
	      {
	      for(i=0; i<6; i++)
	        {
	        if(!sExemptionFieldsValue[i].Equals(""))
	          {
				  DataRow[] rows;
				  // Exemption entry i applies to every row for tax index i+1, so entry 0 marks tax
				  // 1, for example.
				  rows=sfrwTax.Select("Tax_Index_No = " +(i+1));
				  if(rows.Length!=0)
		        {
				      for(int j=0; j<rows.Length; j++)
				      rows[j]["sExemption"]=sExemptionFieldsValue[i];

				      sfrwTax.AcceptChanges();
				  	}
	          }
	        }

	      }

	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwTaxCalculate - LogPoint: 59999");
	}

	/// <summary>
	/// Returns the branch's registration text for tax 1 to 6, falling back to that tax's own
	/// REGISTRATION when the branch has no record or the column is empty.
	/// </summary>
	internal string sfrwGetRegistration(int iTaxID, Brarara.Sysbrnch SYSBRNCH)
	{
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwGetRegistration - LogPoint: 50000");

	// Out-of-range numbers are clamped to 1 rather than rejected.
	if(iTaxID<1 || iTaxID>6) iTaxID=1;

	// The ordinal is looked up once and reused for every later branch object; -1 means it is not
	// resolved yet.
	if(SYSBRNCH_REGISTRATION1_Ordinal==-1)
	  SYSBRNCH_REGISTRATION1_Ordinal=SYSBRNCH.Ordinal("REGISTRATION1");

	string sOutput;
	// Depends on the columns for registrations 2 to 6 following REGISTRATION1 consecutively, so
	// tax 3 reads REGISTRATION1's ordinal plus 2.
	if(SYSBRNCH.RECNUM>0) sOutput=SYSBRNCH[SYSBRNCH_REGISTRATION1_Ordinal+(iTaxID-1)].ToString();
	else sOutput="";
	if(!sOutput.Equals(""))
	  {
	  logTrace.WriteInformation("AlroRia.Systaxsf.sfrwGetRegistration - LogPoint: 59000");
	  return sOutput;
	  }

	MireFen.IndividualTaxes IndividualTax;
	// The clamped number is used directly as the tax index for the fallback lookup; an unknown tax
	// gives "".
	IndividualTax=PriceDiscTaxAPI.GetIndividualTax(iTaxID.ToString());
	logTrace.WriteInformation("AlroRia.Systaxsf.sfrwGetRegistration - LogPoint: 59001");
	if(IndividualTax!=null) return IndividualTax.REGISTRATION;
	return "";
	}

}

}
