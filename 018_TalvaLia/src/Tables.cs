/*
 * Builds in-memory ADO.NET table schemas for a tax engine: eight static DataTable objects, each
 * with a "Created" flag, a spare row and a matching Create method. On its first call a Create
 * method adds the columns, sets the flag and makes the spare row with NewRow. Later calls only
 * Clear the rows and return the same object. Every caller in the process therefore shares one
 * instance per table, and any reference it kept sees the emptied rows. Seven tables start with an
 * auto-numbered, read-only Recnum column; taxtable starts with a plain indexNo. The numbered
 * column groups (1 to 6, or 1 to 10) carry the same widths from table to table.
 */
using System;
namespace TalvaLia
{
    /// <summary>
    /// Static-only holder: all state lives in static fields, so nothing here needs an instance and
    /// every table outlives any single caller.
    /// </summary>
    internal class Tables
    {
        internal static System.Data.DataRow[] selectArray;
        internal static bool found = false;

        /// <summary>
        /// Guards the one-time schema build in CreateTaxListTable. Adding a column name a second
        /// time makes DataColumnCollection.Add throw DuplicateNameException, so this must stay
        /// false until the columns exist and true afterwards. The same pattern holds for each flag
        /// below.
        /// </summary>
        internal static bool taxlistCreated = false;
        /// <summary>
        /// The table object is created when the class is first used but has no columns until
        /// CreateTaxListTable runs. Code that reads it before that call sees an empty schema.
        /// </summary>
        internal static System.Data.DataTable taxlist = new System.Data.DataTable("taxlist");
        internal static System.Data.DataRow taxlistRB; // rowbuffer for insert new rows.

        /// <summary>
        /// Set by CreateTaxTypeTable once its columns are in place; later calls then only clear
        /// rows.
        /// </summary>
        internal static bool taxtypeCreated = false;
        internal static System.Data.DataTable taxtype = new System.Data.DataTable("taxtype");
        internal static System.Data.DataRow taxtypeRB; // rowbuffer for insert new rows.

        /// <summary>
        /// Set by CreateTaxHeaderDataTable after its first build; from then on that method only
        /// empties the table.
        /// </summary>
        internal static bool taxheaderdataCreated = false;
        internal static System.Data.DataTable taxheaderdata = new System.Data.DataTable("taxheaderdata");
        internal static System.Data.DataRow taxheaderdataRB; // rowbuffer for insert new rows.

        /// <summary>
        /// Set by CreateTaxDetailDataTable after its first build, which switches later calls to
        /// Clear.
        /// </summary>
        internal static bool taxdetaildataCreated = false;
        internal static System.Data.DataTable taxdetaildata = new System.Data.DataTable("taxdetaildata");
        internal static System.Data.DataRow taxdetaildataRB; // rowbuffer for insert new rows.

        /// <summary>
        /// Guards CreateSysthchwArgTable; it flips to true once the columns and spare row exist.
        /// </summary>
        internal static bool systhchwargCreated = false;
        internal static System.Data.DataTable systhchwarg = new System.Data.DataTable("systhchwarg");
        internal static System.Data.DataRow systhchwargRB; // rowbuffer for insert new rows.

        /// <summary>
        /// Guards CreateSystdchwArgTable; it flips to true once the columns and spare row exist.
        /// </summary>
        internal static bool systdchwargCreated = false;
        internal static System.Data.DataTable systdchwarg = new System.Data.DataTable("systdchwarg");
        internal static System.Data.DataRow systdchwargRB; // rowbuffer for insert new rows.

        /// <summary>
        /// Guards CreateTaxDetailDef1Table; it flips to true after its columns and spare row are
        /// made.
        /// </summary>
        internal static bool taxdetaildef1Created = false;
        internal static System.Data.DataTable taxdetaildef1 = new System.Data.DataTable("taxdetaildef1");
        internal static System.Data.DataRow taxdetaildef1RB; // rowbuffer for insert new rows.

        /// <summary>
        /// Guards CreateTaxTableTable, the widest schema here at 49 columns.
        /// </summary>
        internal static bool taxtableCreated = false;
        internal static System.Data.DataTable taxtable = new System.Data.DataTable("taxtable");
        internal static System.Data.DataRow taxtableRB; // rowbuffer for insert new rows.

        /// <summary>
        /// Returns the shared taxtable, empty. The first call builds 49 typed columns from an array
        /// and adds them in one AddRange. Later calls clear the rows but keep the columns and the
        /// spare row. Unlike the other seven tables, this one has no Recnum counter, so row
        /// identity rests on the values callers put in indexNo.
        /// </summary>
        internal static System.Data.DataTable CreateTaxTableTable()
        {
            // Schema branch: it runs once per process, while the flag is false. If it throws part
            // way, the flag stays false.
            if (!taxtableCreated)
            {
                // Create Column objects.
                System.Data.DataColumn[] createCols = new System.Data.DataColumn[49];

                // Plain int, not auto-incremented: the value comes from whoever fills the row.
                createCols[0] = new System.Data.DataColumn("indexNo");
                createCols[0].DataType = typeof(System.Int32);

                // MaxLength caps string values. A five-character taxID such as "AB123" fits, but a
                // six-character one makes the row assignment throw ArgumentException. taxlist and
                // taxtype use the same limit of 5, so an ID can be copied between them without
                // being rejected.
                createCols[1] = new System.Data.DataColumn("taxID");
                createCols[1].DataType = typeof(System.String);
                createCols[1].MaxLength = 5;

                // Twenty characters, the same cap used for the tax name in taxlist and taxtype.
                createCols[2] = new System.Data.DataColumn("taxName");
                createCols[2].DataType = typeof(System.String);
                createCols[2].MaxLength = 20;

                // Fifteen characters; the numbered exemption columns of taxheaderdata and
                // systhchwarg use the same width.
                createCols[3] = new System.Data.DataColumn("exemption");
                createCols[3].DataType = typeof(System.String);
                createCols[3].MaxLength = 15;

                createCols[4] = new System.Data.DataColumn("registration");
                createCols[4].DataType = typeof(System.String);
                createCols[4].MaxLength = 20;

                // The group of one-character strings (national, percentFlat, applyToPurch,
                // applyToSale) holds single-letter flags. A two-character value is rejected by
                // MaxLength.
                createCols[5] = new System.Data.DataColumn("national");
                createCols[5].DataType = typeof(System.String);
                createCols[5].MaxLength = 1;

                createCols[6] = new System.Data.DataColumn("percentFlat");
                createCols[6].DataType = typeof(System.String);
                createCols[6].MaxLength = 1;

                createCols[7] = new System.Data.DataColumn("applyToPurch");
                createCols[7].DataType = typeof(System.String);
                createCols[7].MaxLength = 1;

                createCols[8] = new System.Data.DataColumn("applyToSale");
                createCols[8].DataType = typeof(System.String);
                createCols[8].MaxLength = 1;

                // Up to 30 characters of text. The six int columns cumulativeIdx1 to
                // cumulativeIdx6 and cumulativeCnt further down sit beside it.
                createCols[9] = new System.Data.DataColumn("cumulativeOn");
                createCols[9].DataType = typeof(System.String);
                createCols[9].MaxLength = 30;

                // An int code, unlike the string taxID above.
                createCols[10] = new System.Data.DataColumn("defaultTaxCode");
                createCols[10].DataType = typeof(System.Int32);

                // Decimal rather than double, so amounts keep exact base-ten digits through
                // storage.
                createCols[11] = new System.Data.DataColumn("maxValue");
                createCols[11].DataType = typeof(System.Decimal);

                // rateVal1 to rateVal10 fill slots 12 to 21, and priceCode1 to priceCode10 fill
                // slots 22 to 31. Rate n and price code n are therefore always 10 slots apart: for
                // n = 3, rateVal3 is slot 14 and priceCode3 is slot 24.
                createCols[12] = new System.Data.DataColumn("rateVal1");
                createCols[12].DataType = typeof(System.Decimal);

                createCols[13] = new System.Data.DataColumn("rateVal2");
                createCols[13].DataType = typeof(System.Decimal);

                createCols[14] = new System.Data.DataColumn("rateVal3");
                createCols[14].DataType = typeof(System.Decimal);

                createCols[15] = new System.Data.DataColumn("rateVal4");
                createCols[15].DataType = typeof(System.Decimal);

                createCols[16] = new System.Data.DataColumn("rateVal5");
                createCols[16].DataType = typeof(System.Decimal);

                createCols[17] = new System.Data.DataColumn("rateVal6");
                createCols[17].DataType = typeof(System.Decimal);

                createCols[18] = new System.Data.DataColumn("rateVal7");
                createCols[18].DataType = typeof(System.Decimal);

                createCols[19] = new System.Data.DataColumn("rateVal8");
                createCols[19].DataType = typeof(System.Decimal);

                createCols[20] = new System.Data.DataColumn("rateVal9");
                createCols[20].DataType = typeof(System.Decimal);

                createCols[21] = new System.Data.DataColumn("rateVal10");
                createCols[21].DataType = typeof(System.Decimal);

                // Price codes are int, the companion of the decimal rates above. The tax-code
                // columns of taxdetaildata and taxdetaildef1 use the same int type.
                createCols[22] = new System.Data.DataColumn("priceCode1");
                createCols[22].DataType = typeof(System.Int32);

                createCols[23] = new System.Data.DataColumn("priceCode2");
                createCols[23].DataType = typeof(System.Int32);

                createCols[24] = new System.Data.DataColumn("priceCode3");
                createCols[24].DataType = typeof(System.Int32);

                createCols[25] = new System.Data.DataColumn("priceCode4");
                createCols[25].DataType = typeof(System.Int32);

                createCols[26] = new System.Data.DataColumn("priceCode5");
                createCols[26].DataType = typeof(System.Int32);

                createCols[27] = new System.Data.DataColumn("priceCode6");
                createCols[27].DataType = typeof(System.Int32);

                createCols[28] = new System.Data.DataColumn("priceCode7");
                createCols[28].DataType = typeof(System.Int32);

                createCols[29] = new System.Data.DataColumn("priceCode8");
                createCols[29].DataType = typeof(System.Int32);

                createCols[30] = new System.Data.DataColumn("priceCode9");
                createCols[30].DataType = typeof(System.Int32);

                createCols[31] = new System.Data.DataColumn("priceCode10");
                createCols[31].DataType = typeof(System.Int32);

                // One-character flag. The decimal recovValue that follows holds the matching
                // amount.
                createCols[32] = new System.Data.DataColumn("defRecovType");
                createCols[32].DataType = typeof(System.String);
                createCols[32].MaxLength = 1;

                createCols[33] = new System.Data.DataColumn("recovValue");
                createCols[33].DataType = typeof(System.Decimal);

                // Int count followed by six int slots, cumulativeIdx1 to cumulativeIdx6 (slots 35
                // to 40).
                createCols[34] = new System.Data.DataColumn("cumulativeCnt");
                createCols[34].DataType = typeof(System.Int32);

                createCols[35] = new System.Data.DataColumn("cumulativeIdx1");
                createCols[35].DataType = typeof(System.Int32);

                createCols[36] = new System.Data.DataColumn("cumulativeIdx2");
                createCols[36].DataType = typeof(System.Int32);

                createCols[37] = new System.Data.DataColumn("cumulativeIdx3");
                createCols[37].DataType = typeof(System.Int32);

                createCols[38] = new System.Data.DataColumn("cumulativeIdx4");
                createCols[38].DataType = typeof(System.Int32);

                createCols[39] = new System.Data.DataColumn("cumulativeIdx5");
                createCols[39].DataType = typeof(System.Int32);

                createCols[40] = new System.Data.DataColumn("cumulativeIdx6");
                createCols[40].DataType = typeof(System.Int32);

                // Decimal, not int, so fractional values are kept rather than truncated.
                createCols[41] = new System.Data.DataColumn("calcOrder");
                createCols[41].DataType = typeof(System.Decimal);

                // Decimal amount, placed between the calculation-order value and the override
                // string.
                createCols[42] = new System.Data.DataColumn("taxExAmount");
                createCols[42].DataType = typeof(System.Decimal);

                // No MaxLength is set, so the column keeps the default of -1 and accepts strings
                // of any length. The numbered sAmountOverride columns elsewhere are capped at 1.
                createCols[43] = new System.Data.DataColumn("amountOverride");
                createCols[43].DataType = typeof(System.String);

                // Slots 44 to 48 hold single, un-numbered values (rateValue, priceCode, taxCode,
                // percentage, taxAmount) next to the numbered groups above.
                createCols[44] = new System.Data.DataColumn("rateValue");
                createCols[44].DataType = typeof(System.Decimal);

                createCols[45] = new System.Data.DataColumn("priceCode");
                createCols[45].DataType = typeof(System.Int32);

                createCols[46] = new System.Data.DataColumn("taxCode");
                createCols[46].DataType = typeof(System.Int32);

                createCols[47] = new System.Data.DataColumn("percentage");
                createCols[47].DataType = typeof(System.Decimal);

                createCols[48] = new System.Data.DataColumn("taxAmount");
                createCols[48].DataType = typeof(System.Decimal);

                // AddRange adds the columns in array order, which fixes the ordinals described
                // above.
                taxtable.Columns.AddRange(createCols);
                // Sets the same name the constructor already gave. The other seven methods do the
                // same after their columns are built.
                taxtable.TableName = "taxtable";
                // Set only after AddRange has returned, so a later call goes to Clear instead of
                // adding the columns again.
                taxtableCreated = true;
                // NewRow returns a row with all 49 columns that is not yet part of the table. It
                // is made once, after the schema exists, and Clear does not touch it.
                taxtableRB = taxtable.NewRow();
            }
            else
            {
                // Clear drops every row but keeps the columns, their types and MaxLength limits,
                // so the schema is built once per process.
                taxtable.Clear();
            }
            // Returns the static object itself. Callers holding an earlier reference get the same
            // instance, not a copy.
            return taxtable;
        } // end of CreateTaxTableTable.
        /// <summary>
        /// Returns the shared taxlist table, empty. On first call it builds four columns: an
        /// auto-numbered Recnum, then indexNo, taxID and taxName with the widths taxtable uses.
        /// Later calls clear rows and return the same instance.
        /// </summary>
        internal static System.Data.DataTable CreateTaxListTable()
        {


            // Build branch, guarded so Columns.Add never sees a name twice.
            if (!taxlistCreated)
            {
                // create column objects.
                // no PrimaryKey.

                taxlist.Columns.Add("Recnum", typeof(int));
                // The table supplies Recnum for new rows, seeded at 1 with a step of 1, so values
                // run 1, 2, 3 as rows are numbered.
                taxlist.Columns["Recnum"].AutoIncrement = true;
                taxlist.Columns["Recnum"].AutoIncrementSeed = 1;
                taxlist.Columns["Recnum"].AutoIncrementStep = 1;
                // Read-only, so callers cannot overwrite a table row's Recnum and numbering stays
                // under the table's control.
                taxlist.Columns["Recnum"].ReadOnly = true;

                // indexNo, taxID and taxName mirror the first three taxtable columns in name, type
                // and width, so values copy across as they are.
                taxlist.Columns.Add("indexNo", typeof(int));
                taxlist.Columns.Add("taxID", typeof(string));
                taxlist.Columns["taxID"].MaxLength = 5;
                taxlist.Columns.Add("taxName", typeof(string));
                taxlist.Columns["taxName"].MaxLength = 20;

                // Restates the name given in the field initializer.
                taxlist.TableName = "taxlist";

                // Marked built only after every column has been added.
                taxlistCreated = true;
                // Spare row holding all four columns, Recnum included. It is not in the table
                // until a caller adds it.
                taxlistRB = taxlist.NewRow();
            }
            else
            {
                // Rows are removed but the four columns stay.
                taxlist.Clear();
            }
            // The same static taxlist instance on every call.
            return taxlist;
        } // end of CreateTaxListTable.
        /// <summary>
        /// Returns the shared taxtype table, empty. It holds the same set of values as taxtable,
        /// but with a one-letter type prefix on each name (i int, s string, n decimal), plus
        /// Recnum, iPrevRecnum, bIsValid and sErrMsg. Code moving data between the two tables must
        /// map names, for example taxID to sTaxID. Later calls clear rows and keep the schema.
        /// </summary>
        internal static System.Data.DataTable CreateTaxTypeTable()
        {
            // Runs once, while taxtypeCreated is false.
            if (!taxtypeCreated)
            {
                // create columns.
                // no primary key
                taxtype.Columns.Add("Recnum", typeof(int));
                // Auto-numbered from 1 in steps of 1, the same scheme as the other Recnum columns.
                taxtype.Columns["Recnum"].AutoIncrement = true;
                taxtype.Columns["Recnum"].AutoIncrementSeed = 1;
                taxtype.Columns["Recnum"].AutoIncrementStep = 1;
                // Read-only, so a table row's Recnum cannot be changed by callers.
                taxtype.Columns["Recnum"].ReadOnly = true;

                // Plain int with no relation or constraint set here, so nothing in this table
                // checks that it matches an existing Recnum.
                taxtype.Columns.Add("iPrevRecnum", typeof(int));
                taxtype.Columns.Add("iIndexNo", typeof(int));
                // Widths match taxtable: 5 for the ID, 20 for the name, 15 for the exemption and
                // 20 for the registration.
                taxtype.Columns.Add("sTaxID", typeof(string));
                taxtype.Columns["sTaxID"].MaxLength = 5;
                taxtype.Columns.Add("sTaxName", typeof(string));
                taxtype.Columns["sTaxName"].MaxLength = 20;
                taxtype.Columns.Add("sExemption", typeof(string));
                taxtype.Columns["sExemption"].MaxLength = 15;
                taxtype.Columns.Add("sRegistration", typeof(string));
                taxtype.Columns["sRegistration"].MaxLength = 20;
                // Four one-character flags. Any value longer than one character is rejected on
                // assignment.
                taxtype.Columns.Add("sNational", typeof(string));
                taxtype.Columns["sNational"].MaxLength = 1;
                taxtype.Columns.Add("sPercentFlat", typeof(string));
                taxtype.Columns["sPercentFlat"].MaxLength = 1;
                taxtype.Columns.Add("sApplyToPurch", typeof(string));
                taxtype.Columns["sApplyToPurch"].MaxLength = 1;
                taxtype.Columns.Add("sApplyToSale", typeof(string));
                taxtype.Columns["sApplyToSale"].MaxLength = 1;
                // Thirty characters, as in taxtable's cumulativeOn.
                taxtype.Columns.Add("sCumulativeOn", typeof(string));
                taxtype.Columns["sCumulativeOn"].MaxLength = 30;
                // Int default code, matching taxtable's defaultTaxCode type.
                taxtype.Columns.Add("iDefaultTaxCode", typeof(int));
                // Decimal maximum value for this table.
                taxtype.Columns.Add("nMaxValue", typeof(decimal));
                taxtable.Columns.Add("nMaxValue", typeof(decimal));
                // Ten decimal rates (nRateVal1 to 10), followed by ten int price codes
                // (iPriceCode1 to 10). The counts match the ten-slot groups in taxtable.
                taxtype.Columns.Add("nRateVal1", typeof(decimal));
                taxtype.Columns.Add("nRateVal2", typeof(decimal));
                taxtype.Columns.Add("nRateVal3", typeof(decimal));
                taxtype.Columns.Add("nRateVal4", typeof(decimal));
                taxtype.Columns.Add("nRateVal5", typeof(decimal));
                taxtype.Columns.Add("nRateVal6", typeof(decimal));
                taxtype.Columns.Add("nRateVal7", typeof(decimal));
                taxtype.Columns.Add("nRateVal8", typeof(decimal));
                taxtype.Columns.Add("nRateVal9", typeof(decimal));
                taxtype.Columns.Add("nRateVal10", typeof(decimal));
                taxtype.Columns.Add("iPriceCode1", typeof(int));
                taxtype.Columns.Add("iPriceCode2", typeof(int));
                taxtype.Columns.Add("iPriceCode3", typeof(int));
                taxtype.Columns.Add("iPriceCode4", typeof(int));
                taxtype.Columns.Add("iPriceCode5", typeof(int));
                taxtype.Columns.Add("iPriceCode6", typeof(int));
                taxtype.Columns.Add("iPriceCode7", typeof(int));
                taxtype.Columns.Add("iPriceCode8", typeof(int));
                taxtype.Columns.Add("iPriceCode9", typeof(int));
                taxtype.Columns.Add("iPriceCode10", typeof(int));
                // One-character recovery type paired with the decimal nRecovValue.
                taxtype.Columns.Add("sDefRecovType", typeof(string));
                taxtype.Columns["sDefRecovType"].MaxLength = 1;
                taxtype.Columns.Add("nRecovValue", typeof(decimal));
                // Not present in taxtable: a bool validity marker and a message capped at 30
                // characters, so a 31-character message throws on assignment.
                taxtype.Columns.Add("bIsValid", typeof(bool));
                taxtype.Columns.Add("sErrMsg", typeof(string));
                taxtype.Columns["sErrMsg"].MaxLength = 30;

                taxtype.TableName = "taxtype";

                // Flagged as built once every column has been added.
                taxtypeCreated = true;
                // Spare detached row with the columns created up to this point.
                taxtypeRB = taxtype.NewRow();
            }
            else
            {
                // Only the rows go; the columns remain for the next use.
                taxtype.Clear();
            }
            // Always the same taxtype instance.
            return taxtype;
        } // end of CreateTaxTypeTable.
        /// <summary>
        /// Returns the shared taxheaderdata table, empty. It stores six-slot groups (exemption
        /// text, tax amounts, amounts in the NR columns and applicable codes) plus two totals and a
        /// delete-state string. Later calls clear rows and keep the columns.
        /// </summary>
        internal static System.Data.DataTable CreateTaxHeaderDataTable()
        {
            // First-call branch that builds the columns.
            if (!taxheaderdataCreated)
            {
                // create Column objects.
                // no primary key.
                taxheaderdata.Columns.Add("Recnum", typeof(int));
                // Recnum is numbered from 1 by the table, step 1.
                taxheaderdata.Columns["Recnum"].AutoIncrement = true;
                taxheaderdata.Columns["Recnum"].AutoIncrementSeed = 1;
                taxheaderdata.Columns["Recnum"].AutoIncrementStep = 1;
                // Read-only, so the counter cannot be overridden by callers.
                taxheaderdata.Columns["Recnum"].ReadOnly = true;

                // Int column with no constraint behind it in this schema.
                taxheaderdata.Columns.Add("iPrevRecnum", typeof(int));
                // Six exemption strings of 15 characters each, the same width as taxtable's
                // exemption.
                taxheaderdata.Columns.Add("sExemption1", typeof(string));
                taxheaderdata.Columns["sExemption1"].MaxLength = 15;
                taxheaderdata.Columns.Add("sExemption2", typeof(string));
                taxheaderdata.Columns["sExemption2"].MaxLength = 15;
                taxheaderdata.Columns.Add("sExemption3", typeof(string));
                taxheaderdata.Columns["sExemption3"].MaxLength = 15;
                taxheaderdata.Columns.Add("sExemption4", typeof(string));
                taxheaderdata.Columns["sExemption4"].MaxLength = 15;
                taxheaderdata.Columns.Add("sExemption5", typeof(string));
                taxheaderdata.Columns["sExemption5"].MaxLength = 15;
                taxheaderdata.Columns.Add("sExemption6", typeof(string));
                taxheaderdata.Columns["sExemption6"].MaxLength = 15;
                // nTaxAmount1 to 6 and nTaxTotal are plain decimal columns with no Expression, so
                // the table does not compute the total. Whoever fills the row must keep it equal
                // to the sum, for example 1.50 + 2.25 = 3.75.
                taxheaderdata.Columns.Add("nTaxAmount1", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxAmount2", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxAmount3", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxAmount4", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxAmount5", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxAmount6", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxTotal", typeof(decimal));

                // The NR amounts repeat the six-plus-total layout of the tax amounts, with the
                // same gap: nTaxNRTotal has no Expression.
                taxheaderdata.Columns.Add("nTaxNRAmount1", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxNRAmount2", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxNRAmount3", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxNRAmount4", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxNRAmount5", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxNRAmount6", typeof(decimal));

                taxheaderdata.Columns.Add("nTaxNRTotal", typeof(decimal));

                // Six int columns, one for each of the six slots above.
                taxheaderdata.Columns.Add("iApplicable1", typeof(int));

                taxheaderdata.Columns.Add("iApplicable2", typeof(int));

                taxheaderdata.Columns.Add("iApplicable3", typeof(int));

                taxheaderdata.Columns.Add("iApplicable4", typeof(int));

                taxheaderdata.Columns.Add("iApplicable5", typeof(int));

                taxheaderdata.Columns.Add("iApplicable6", typeof(int));

                // Five characters, the width the sState columns of the detail tables use.
                taxheaderdata.Columns.Add("sDelState", typeof(string));
                taxheaderdata.Columns["sDelState"].MaxLength = 5;

                // Same name as the field initializer gave.
                taxheaderdata.TableName = "taxheaderdata";

                // Set last, after all columns exist.
                taxheaderdataCreated = true;
                // Spare row made after the full schema is in place.
                taxheaderdataRB = taxheaderdata.NewRow();
            }
            else
            {
                // Empties the rows; the columns and their limits remain.
                taxheaderdata.Clear();
            }
            // Hands back the single shared instance.
            return taxheaderdata;
        } // end of CreateTaxHeaderDataTable.
        /// <summary>
        /// Returns the shared taxdetaildata table, empty. It is laid out as six-slot groups, where
        /// slot n of every group (state, suffix, tax code, rate, price code, price, amount, NR
        /// amount, override flags, override quantity, recovery rate, ex-amount) belongs to the same
        /// position. There are also two totals. The first call builds the columns; later calls
        /// clear rows.
        /// </summary>
        internal static System.Data.DataTable CreateTaxDetailDataTable()
        {
            // Runs once, while taxdetaildataCreated is false.
            if (!taxdetaildataCreated)
            {
                // create Column objects.
                // no primary key.
                taxdetaildata.Columns.Add("Recnum", typeof(int));
                // Seeded at 1, step 1, numbered by the table.
                taxdetaildata.Columns["Recnum"].AutoIncrement = true;
                taxdetaildata.Columns["Recnum"].AutoIncrementSeed = 1;
                taxdetaildata.Columns["Recnum"].AutoIncrementStep = 1;
                // Read-only, so callers cannot write to it once a row is in the table.
                taxdetaildata.Columns["Recnum"].ReadOnly = true;

                // Plain int with no relation enforced by this schema.
                taxdetaildata.Columns.Add("iPrevRecnum", typeof(int));
                // Six state strings of 5 characters, the width also used for sDelState in
                // taxheaderdata.
                taxdetaildata.Columns.Add("sState1", typeof(string));
                taxdetaildata.Columns["sState1"].MaxLength = 5;
                taxdetaildata.Columns.Add("sState2", typeof(string));
                taxdetaildata.Columns["sState2"].MaxLength = 5;
                taxdetaildata.Columns.Add("sState3", typeof(string));
                taxdetaildata.Columns["sState3"].MaxLength = 5;
                taxdetaildata.Columns.Add("sState4", typeof(string));
                taxdetaildata.Columns["sState4"].MaxLength = 5;
                taxdetaildata.Columns.Add("sState5", typeof(string));
                taxdetaildata.Columns["sState5"].MaxLength = 5;
                taxdetaildata.Columns.Add("sState6", typeof(string));
                taxdetaildata.Columns["sState6"].MaxLength = 5;
                // Six two-character suffixes; "ABC" in any of them would be rejected.
                taxdetaildata.Columns.Add("sSuffix1", typeof(string));
                taxdetaildata.Columns["sSuffix1"].MaxLength = 2;
                taxdetaildata.Columns.Add("sSuffix2", typeof(string));
                taxdetaildata.Columns["sSuffix2"].MaxLength = 2;
                taxdetaildata.Columns.Add("sSuffix3", typeof(string));
                taxdetaildata.Columns["sSuffix3"].MaxLength = 2;
                taxdetaildata.Columns.Add("sSuffix4", typeof(string));
                taxdetaildata.Columns["sSuffix4"].MaxLength = 2;
                taxdetaildata.Columns.Add("sSuffix5", typeof(string));
                taxdetaildata.Columns["sSuffix5"].MaxLength = 2;
                taxdetaildata.Columns.Add("sSuffix6", typeof(string));
                taxdetaildata.Columns["sSuffix6"].MaxLength = 2;
                // Int tax codes for slots 1 to 6.
                taxdetaildata.Columns.Add("iTaxCode1", typeof(int));

                taxdetaildata.Columns.Add("iTaxCode2", typeof(int));

                taxdetaildata.Columns.Add("iTaxCode3", typeof(int));

                taxdetaildata.Columns.Add("iTaxCode4", typeof(int));

                taxdetaildata.Columns.Add("iTaxCode5", typeof(int));

                taxdetaildata.Columns.Add("iTaxCode6", typeof(int));

                // Decimal rates for slots 1 to 6, paired by number with the int price codes that
                // follow.
                taxdetaildata.Columns.Add("nRateVal1", typeof(decimal));

                taxdetaildata.Columns.Add("nRateVal2", typeof(decimal));

                taxdetaildata.Columns.Add("nRateVal3", typeof(decimal));

                taxdetaildata.Columns.Add("nRateVal4", typeof(decimal));

                taxdetaildata.Columns.Add("nRateVal5", typeof(decimal));

                taxdetaildata.Columns.Add("nRateVal6", typeof(decimal));

                taxdetaildata.Columns.Add("iPriceCode1", typeof(int));

                taxdetaildata.Columns.Add("iPriceCode2", typeof(int));

                taxdetaildata.Columns.Add("iPriceCode3", typeof(int));

                taxdetaildata.Columns.Add("iPriceCode4", typeof(int));

                taxdetaildata.Columns.Add("iPriceCode5", typeof(int));

                taxdetaildata.Columns.Add("iPriceCode6", typeof(int));

                // Decimal prices, one per slot.
                taxdetaildata.Columns.Add("nPrice1", typeof(decimal));

                taxdetaildata.Columns.Add("nPrice2", typeof(decimal));

                taxdetaildata.Columns.Add("nPrice3", typeof(decimal));

                taxdetaildata.Columns.Add("nPrice4", typeof(decimal));

                taxdetaildata.Columns.Add("nPrice5", typeof(decimal));

                taxdetaildata.Columns.Add("nPrice6", typeof(decimal));

                // Per-slot amounts. nTaxTotal after them is a plain column with no Expression, so
                // it is not summed automatically.
                taxdetaildata.Columns.Add("nAmount1", typeof(decimal));

                taxdetaildata.Columns.Add("nAmount2", typeof(decimal));

                taxdetaildata.Columns.Add("nAmount3", typeof(decimal));

                taxdetaildata.Columns.Add("nAmount4", typeof(decimal));

                taxdetaildata.Columns.Add("nAmount5", typeof(decimal));

                taxdetaildata.Columns.Add("nAmount6", typeof(decimal));

                taxdetaildata.Columns.Add("nTaxTotal", typeof(decimal));

                // The NR amounts use the same six-plus-total pattern; nNRTotal is also a plain
                // column.
                taxdetaildata.Columns.Add("nNRAmount1", typeof(decimal));

                taxdetaildata.Columns.Add("nNRAmount2", typeof(decimal));

                taxdetaildata.Columns.Add("nNRAmount3", typeof(decimal));

                taxdetaildata.Columns.Add("nNRAmount4", typeof(decimal));

                taxdetaildata.Columns.Add("nNRAmount5", typeof(decimal));

                taxdetaildata.Columns.Add("nNRAmount6", typeof(decimal));

                taxdetaildata.Columns.Add("nNRTotal", typeof(decimal));

                taxdetaildata.Columns.Add("iApplicable1", typeof(int));
                taxdetaildata.Columns.Add("Applicable1", typeof(int));

                taxdetaildata.Columns.Add("iApplicable2", typeof(int));
                taxdetaildata.Columns.Add("Applicable2", typeof(int));

                taxdetaildata.Columns.Add("iApplicable3", typeof(int));
                taxdetaildata.Columns.Add("Applicable3", typeof(int));

                taxdetaildata.Columns.Add("iApplicable4", typeof(int));
                taxdetaildata.Columns.Add("Applicable4", typeof(int));

                taxdetaildata.Columns.Add("iApplicable5", typeof(int));
                taxdetaildata.Columns.Add("Applicable5", typeof(int));

                taxdetaildata.Columns.Add("iApplicable6", typeof(int));
                taxdetaildata.Columns.Add("Applicable6", typeof(int));

                // One-character override flags, unlike taxtable's amountOverride, which has no
                // length cap.
                taxdetaildata.Columns.Add("sAmountOverride1", typeof(string));
                taxdetaildata.Columns["sAmountOverride1"].MaxLength = 1;

                taxdetaildata.Columns.Add("sAmountOverride2", typeof(string));
                taxdetaildata.Columns["sAmountOverride2"].MaxLength = 1;

                taxdetaildata.Columns.Add("sAmountOverride3", typeof(string));
                taxdetaildata.Columns["sAmountOverride3"].MaxLength = 1;

                taxdetaildata.Columns.Add("sAmountOverride4", typeof(string));
                taxdetaildata.Columns["sAmountOverride4"].MaxLength = 1;

                taxdetaildata.Columns.Add("sAmountOverride5", typeof(string));
                taxdetaildata.Columns["sAmountOverride5"].MaxLength = 1;

                taxdetaildata.Columns.Add("sAmountOverride6", typeof(string));
                taxdetaildata.Columns["sAmountOverride6"].MaxLength = 1;

                // A second set of one-character flags, paired with the decimal nQtyOverride1 to 6
                // that follow.
                taxdetaildata.Columns.Add("sQtyOverrideFlag1", typeof(string));
                taxdetaildata.Columns["sQtyOverrideFlag1"].MaxLength = 1;

                taxdetaildata.Columns.Add("sQtyOverrideFlag2", typeof(string));
                taxdetaildata.Columns["sQtyOverrideFlag2"].MaxLength = 1;

                taxdetaildata.Columns.Add("sQtyOverrideFlag3", typeof(string));
                taxdetaildata.Columns["sQtyOverrideFlag3"].MaxLength = 1;

                taxdetaildata.Columns.Add("sQtyOverrideFlag4", typeof(string));
                taxdetaildata.Columns["sQtyOverrideFlag4"].MaxLength = 1;

                taxdetaildata.Columns.Add("sQtyOverrideFlag5", typeof(string));
                taxdetaildata.Columns["sQtyOverrideFlag5"].MaxLength = 1;

                taxdetaildata.Columns.Add("sQtyOverrideFlag6", typeof(string));
                taxdetaildata.Columns["sQtyOverrideFlag6"].MaxLength = 1;

                // Decimal quantities, one per slot.
                taxdetaildata.Columns.Add("nQtyOverride1", typeof(decimal));

                taxdetaildata.Columns.Add("nQtyOverride2", typeof(decimal));

                taxdetaildata.Columns.Add("nQtyOverride3", typeof(decimal));

                taxdetaildata.Columns.Add("nQtyOverride4", typeof(decimal));

                taxdetaildata.Columns.Add("nQtyOverride5", typeof(decimal));

                taxdetaildata.Columns.Add("nQtyOverride6", typeof(decimal));

                // Decimal recovery rates for slots 1 to 6.
                taxdetaildata.Columns.Add("nRecovRateVal1", typeof(decimal));

                taxdetaildata.Columns.Add("nRecovRateVal2", typeof(decimal));

                taxdetaildata.Columns.Add("nRecovRateVal3", typeof(decimal));

                taxdetaildata.Columns.Add("nRecovRateVal4", typeof(decimal));

                taxdetaildata.Columns.Add("nRecovRateVal5", typeof(decimal));

                taxdetaildata.Columns.Add("nRecovRateVal6", typeof(decimal));

                // Six ex-amounts, one per slot. systdchwarg instead holds a single nExAmount.
                taxdetaildata.Columns.Add("nExAmount1", typeof(decimal));

                taxdetaildata.Columns.Add("nExAmount2", typeof(decimal));

                taxdetaildata.Columns.Add("nExAmount3", typeof(decimal));

                taxdetaildata.Columns.Add("nExAmount4", typeof(decimal));

                taxdetaildata.Columns.Add("nExAmount5", typeof(decimal));

                taxdetaildata.Columns.Add("nExAmount6", typeof(decimal));

                // The name set again, matching the initializer.
                taxdetaildata.TableName = "taxdetaildata";

                // Marked built only after the last column is added.
                taxdetaildataCreated = true;
                // Spare row created against the finished schema.
                taxdetaildataRB = taxdetaildata.NewRow();
            }
            else
            {
                // The rows are dropped and the columns are kept.
                taxdetaildata.Clear();
            }
            // Returns the same object each time.
            return taxdetaildata;
        } // end of CreateTaxDetailDataTable.
        /// <summary>
        /// Returns the shared systhchwarg table, empty. After Recnum and iPrevRecnum, it holds a
        /// one-character sCSType, a 10-character sCSCode, and six exemptions, six applicable codes
        /// and a delete state with the same widths as taxheaderdata. Later calls clear rows.
        /// </summary>
        internal static System.Data.DataTable CreateSysthchwArgTable()
        {
            // First-call branch; it must not run twice or Columns.Add would throw on duplicate
            // names.
            if (!systhchwargCreated)
            {
                // Create columns.
                // no primary keys yet.

                systhchwarg.Columns.Add("Recnum", typeof(int));
                // Auto-numbered from 1 in steps of 1.
                systhchwarg.Columns["Recnum"].AutoIncrement = true;
                systhchwarg.Columns["Recnum"].AutoIncrementSeed = 1;
                systhchwarg.Columns["Recnum"].AutoIncrementStep = 1;
                // Read-only counter.
                systhchwarg.Columns["Recnum"].ReadOnly = true;

                // Int column with no constraint defined here.
                systhchwarg.Columns.Add("iPrevRecnum", typeof(int));
                systhchwarg.Columns.Add("bNewHeader", typeof(decimal));
                // One-character type and a code of up to 10 characters; an 11-character code
                // throws on assignment.
                systhchwarg.Columns.Add("sCSType", typeof(string));
                systhchwarg.Columns["sCSType"].MaxLength = 1;
                systhchwarg.Columns.Add("sCSCode", typeof(string));
                systhchwarg.Columns["sCSCode"].MaxLength = 10;
                // Six exemption strings of 15 characters each, matching sExemption1 to 6 in
                // taxheaderdata.
                systhchwarg.Columns.Add("sExemption1", typeof(string));
                systhchwarg.Columns["sExemption1"].MaxLength = 15;
                systhchwarg.Columns.Add("sExemption2", typeof(string));
                systhchwarg.Columns["sExemption2"].MaxLength = 15;
                systhchwarg.Columns.Add("sExemption3", typeof(string));
                systhchwarg.Columns["sExemption3"].MaxLength = 15;
                systhchwarg.Columns.Add("sExemption4", typeof(string));
                systhchwarg.Columns["sExemption4"].MaxLength = 15;
                systhchwarg.Columns.Add("sExemption5", typeof(string));
                systhchwarg.Columns["sExemption5"].MaxLength = 15;
                systhchwarg.Columns.Add("sExemption6", typeof(string));
                systhchwarg.Columns["sExemption6"].MaxLength = 15;
                // Six int columns with the same names as in taxheaderdata.
                systhchwarg.Columns.Add("iApplicable1", typeof(int));
                systhchwarg.Columns.Add("iApplicable2", typeof(int));
                systhchwarg.Columns.Add("iApplicable3", typeof(int));
                systhchwarg.Columns.Add("iApplicable4", typeof(int));
                systhchwarg.Columns.Add("iApplicable5", typeof(int));
                systhchwarg.Columns.Add("iApplicable6", typeof(int));
                // Five characters, as sDelState in taxheaderdata.
                systhchwarg.Columns.Add("sDelState", typeof(string));
                systhchwarg.Columns["sDelState"].MaxLength = 5;

                // Same name as the initializer.
                systhchwarg.TableName = "systhchwarg";

                // Flag set after the schema is complete.
                systhchwargCreated = true;
                // Spare row holding every column just added.
                systhchwargRB = systhchwarg.NewRow();
            }
            else
            {
                // Keeps the columns and drops the rows.
                systhchwarg.Clear();
            }
            // Returns the single static instance.
            return systhchwarg;
        } // end of CreateSysthchwArgTable.
        /// <summary>
        /// Returns the shared systdchwarg table, empty. It combines per-line values (customer type
        /// and code, item type, code and warehouse, branch, quantity, price, discount, nett, tax
        /// and gross) with the six-slot groups used in taxdetaildata. The group set is smaller: it
        /// has no totals and one nExAmount instead of six. Later calls clear rows.
        /// </summary>
        internal static System.Data.DataTable CreateSystdchwArgTable()
        {
            // Schema branch, taken once.
            if (!systdchwargCreated)
            {
                // Create columns.
                // no primary keys yet.
                systdchwarg.Columns.Add("Recnum", typeof(int));
                // Numbered by the table from 1, step 1.
                systdchwarg.Columns["Recnum"].AutoIncrement = true;
                systdchwarg.Columns["Recnum"].AutoIncrementSeed = 1;
                systdchwarg.Columns["Recnum"].AutoIncrementStep = 1;
                // Read-only, so callers cannot write Recnum on a table row.
                systdchwarg.Columns["Recnum"].ReadOnly = true;

                // Int with no relation set up in this schema.
                systdchwarg.Columns.Add("iPrevRecnum", typeof(int));

                systdchwarg.Columns.Add("bAdjExcl", typeof(decimal));

                // Same one-character type and 10-character code as systhchwarg.
                systdchwarg.Columns.Add("sCSType", typeof(string));
                systdchwarg.Columns["sCSType"].MaxLength = 1;

                systdchwarg.Columns.Add("sCSCode", typeof(string));
                systdchwarg.Columns["sCSCode"].MaxLength = 10;

                // Item type (1 character), item code (25), warehouse (2) and branch (5); longer
                // strings are rejected by MaxLength.
                systdchwarg.Columns.Add("sISType", typeof(string));
                systdchwarg.Columns["sISType"].MaxLength = 1;

                systdchwarg.Columns.Add("sISCode", typeof(string));
                systdchwarg.Columns["sISCode"].MaxLength = 25;

                systdchwarg.Columns.Add("sISWarehouse", typeof(string));
                systdchwarg.Columns["sISWarehouse"].MaxLength = 2;

                systdchwarg.Columns.Add("sBranch", typeof(string));
                systdchwarg.Columns["sBranch"].MaxLength = 5;

                // Seven decimal line figures: quantity, price, discount percent, nett, tax,
                // discount and gross.
                systdchwarg.Columns.Add("nLineQty", typeof(decimal));

                systdchwarg.Columns.Add("nLinePrice", typeof(decimal));

                systdchwarg.Columns.Add("nDiscPercent", typeof(decimal));

                systdchwarg.Columns.Add("nNett", typeof(decimal));

                systdchwarg.Columns.Add("nTax", typeof(decimal));

                systdchwarg.Columns.Add("nDiscount", typeof(decimal));

                systdchwarg.Columns.Add("nGross", typeof(decimal));

                // Six 5-character states and six 2-character suffixes, the widths used in
                // taxdetaildata.
                systdchwarg.Columns.Add("sState1", typeof(string));
                systdchwarg.Columns["sState1"].MaxLength = 5;
                systdchwarg.Columns.Add("sState2", typeof(string));
                systdchwarg.Columns["sState2"].MaxLength = 5;
                systdchwarg.Columns.Add("sState3", typeof(string));
                systdchwarg.Columns["sState3"].MaxLength = 5;
                systdchwarg.Columns.Add("sState4", typeof(string));
                systdchwarg.Columns["sState4"].MaxLength = 5;
                systdchwarg.Columns.Add("sState5", typeof(string));
                systdchwarg.Columns["sState5"].MaxLength = 5;
                systdchwarg.Columns.Add("sState6", typeof(string));
                systdchwarg.Columns["sState6"].MaxLength = 5;
                systdchwarg.Columns.Add("sSuffix1", typeof(string));
                systdchwarg.Columns["sSuffix1"].MaxLength = 2;
                systdchwarg.Columns.Add("sSuffix2", typeof(string));
                systdchwarg.Columns["sSuffix2"].MaxLength = 2;
                systdchwarg.Columns.Add("sSuffix3", typeof(string));
                systdchwarg.Columns["sSuffix3"].MaxLength = 2;
                systdchwarg.Columns.Add("sSuffix4", typeof(string));
                systdchwarg.Columns["sSuffix4"].MaxLength = 2;
                systdchwarg.Columns.Add("sSuffix5", typeof(string));
                systdchwarg.Columns["sSuffix5"].MaxLength = 2;
                systdchwarg.Columns.Add("sSuffix6", typeof(string));
                systdchwarg.Columns["sSuffix6"].MaxLength = 2;
                systdchwarg.Columns.Add("iTaxCode1", typeof(decimal));

                systdchwarg.Columns.Add("iTaxCode2", typeof(decimal));

                systdchwarg.Columns.Add("iTaxCode3", typeof(decimal));

                systdchwarg.Columns.Add("iTaxCode4", typeof(decimal));

                systdchwarg.Columns.Add("iTaxCode5", typeof(decimal));

                systdchwarg.Columns.Add("iTaxCode6", typeof(decimal));

                // Six decimal rates, then six int price codes, then six decimal prices.
                systdchwarg.Columns.Add("nRateVal1", typeof(decimal));

                systdchwarg.Columns.Add("nRateVal2", typeof(decimal));

                systdchwarg.Columns.Add("nRateVal3", typeof(decimal));

                systdchwarg.Columns.Add("nRateVal4", typeof(decimal));

                systdchwarg.Columns.Add("nRateVal5", typeof(decimal));

                systdchwarg.Columns.Add("nRateVal6", typeof(decimal));

                systdchwarg.Columns.Add("iPriceCode1", typeof(int));

                systdchwarg.Columns.Add("iPriceCode2", typeof(int));

                systdchwarg.Columns.Add("iPriceCode3", typeof(int));

                systdchwarg.Columns.Add("iPriceCode4", typeof(int));

                systdchwarg.Columns.Add("iPriceCode5", typeof(int));

                systdchwarg.Columns.Add("iPriceCode6", typeof(int));

                systdchwarg.Columns.Add("nPrice1", typeof(decimal));

                systdchwarg.Columns.Add("nPrice2", typeof(decimal));

                systdchwarg.Columns.Add("nPrice3", typeof(decimal));

                systdchwarg.Columns.Add("nPrice4", typeof(decimal));

                systdchwarg.Columns.Add("nPrice5", typeof(decimal));

                systdchwarg.Columns.Add("nPrice6", typeof(decimal));

                // Six amounts followed by six NR amounts, with no total columns in this table.
                systdchwarg.Columns.Add("nAmount1", typeof(decimal));

                systdchwarg.Columns.Add("nAmount2", typeof(decimal));

                systdchwarg.Columns.Add("nAmount3", typeof(decimal));

                systdchwarg.Columns.Add("nAmount4", typeof(decimal));

                systdchwarg.Columns.Add("nAmount5", typeof(decimal));

                systdchwarg.Columns.Add("nAmount6", typeof(decimal));

                systdchwarg.Columns.Add("nNRAmount1", typeof(decimal));

                systdchwarg.Columns.Add("nNRAmount2", typeof(decimal));

                systdchwarg.Columns.Add("nNRAmount3", typeof(decimal));

                systdchwarg.Columns.Add("nNRAmount4", typeof(decimal));

                systdchwarg.Columns.Add("nNRAmount5", typeof(decimal));

                systdchwarg.Columns.Add("nNRAmount6", typeof(decimal));

                // Six int columns, one per slot.
                systdchwarg.Columns.Add("iApplicable1", typeof(int));

                systdchwarg.Columns.Add("iApplicable2", typeof(int));

                systdchwarg.Columns.Add("iApplicable3", typeof(int));

                systdchwarg.Columns.Add("iApplicable4", typeof(int));

                systdchwarg.Columns.Add("iApplicable5", typeof(int));

                systdchwarg.Columns.Add("iApplicable6", typeof(int));

                // One-character amount-override flags, as in taxdetaildata.
                systdchwarg.Columns.Add("sAmountOverride1", typeof(string));
                systdchwarg.Columns["sAmountOverride1"].MaxLength = 1;

                systdchwarg.Columns.Add("sAmountOverride2", typeof(string));
                systdchwarg.Columns["sAmountOverride2"].MaxLength = 1;

                systdchwarg.Columns.Add("sAmountOverride3", typeof(string));
                systdchwarg.Columns["sAmountOverride3"].MaxLength = 1;

                systdchwarg.Columns.Add("sAmountOverride4", typeof(string));
                systdchwarg.Columns["sAmountOverride4"].MaxLength = 1;

                systdchwarg.Columns.Add("sAmountOverride5", typeof(string));
                systdchwarg.Columns["sAmountOverride5"].MaxLength = 1;

                systdchwarg.Columns.Add("sAmountOverride6", typeof(string));
                systdchwarg.Columns["sAmountOverride6"].MaxLength = 1;

                // One-character quantity-override flags, paired with the decimal nQtyOverride1 to
                // 6 below.
                systdchwarg.Columns.Add("sQtyOverrideFlag1", typeof(string));
                systdchwarg.Columns["sQtyOverrideFlag1"].MaxLength = 1;

                systdchwarg.Columns.Add("sQtyOverrideFlag2", typeof(string));
                systdchwarg.Columns["sQtyOverrideFlag2"].MaxLength = 1;

                systdchwarg.Columns.Add("sQtyOverrideFlag3", typeof(string));
                systdchwarg.Columns["sQtyOverrideFlag3"].MaxLength = 1;

                systdchwarg.Columns.Add("sQtyOverrideFlag4", typeof(string));
                systdchwarg.Columns["sQtyOverrideFlag4"].MaxLength = 1;

                systdchwarg.Columns.Add("sQtyOverrideFlag5", typeof(string));
                systdchwarg.Columns["sQtyOverrideFlag5"].MaxLength = 1;

                systdchwarg.Columns.Add("sQtyOverrideFlag6", typeof(string));
                systdchwarg.Columns["sQtyOverrideFlag6"].MaxLength = 1;

                systdchwarg.Columns.Add("nQtyOverride1", typeof(decimal));

                systdchwarg.Columns.Add("nQtyOverride2", typeof(decimal));

                systdchwarg.Columns.Add("nQtyOverride3", typeof(decimal));

                systdchwarg.Columns.Add("nQtyOverride4", typeof(decimal));

                systdchwarg.Columns.Add("nQtyOverride5", typeof(decimal));

                systdchwarg.Columns.Add("nQtyOverride6", typeof(decimal));

                // Six decimal recovery rates, one per slot.
                systdchwarg.Columns.Add("nRecovRateVal1", typeof(decimal));

                systdchwarg.Columns.Add("nRecovRateVal2", typeof(decimal));

                systdchwarg.Columns.Add("nRecovRateVal3", typeof(decimal));

                systdchwarg.Columns.Add("nRecovRateVal4", typeof(decimal));

                systdchwarg.Columns.Add("nRecovRateVal5", typeof(decimal));

                systdchwarg.Columns.Add("nRecovRateVal6", typeof(decimal));

                // A single ex-amount for the row, not split into six slots.
                systdchwarg.Columns.Add("nExAmount", typeof(decimal));

                // Restates the initializer's name.
                systdchwarg.TableName = "systdchwarg";

                // Flag raised after the last column.
                systdchwargCreated = true;
                // Spare row made against the full schema.
                systdchwargRB = systdchwarg.NewRow();
            }
            else
            {
                // Clears rows only; the schema stays.
                systdchwarg.Clear();
            }
            // Always returns this same instance.
            return systdchwarg;
        } // end of CreateSystdchwArgTable.
        /// <summary>
        /// Returns the shared taxdetaildef1 table, empty. It holds six-slot groups of tax code,
        /// rate, price code, state, applicable code, one-character national, percent/flat and
        /// apply-type flags, and recovery rate. Together they repeat, per slot, the single-valued
        /// flags taxtable keeps once per tax. Later calls clear the rows.
        /// </summary>
        internal static System.Data.DataTable CreateTaxDetailDef1Table()
        {
            // Runs once, while taxdetaildef1Created is false.
            if (!taxdetaildef1Created)
            {
                // create Column objects
                // no primary key.

                taxdetaildef1.Columns.Add("Recnum", typeof(int));
                // Auto-numbered from 1 in steps of 1.
                taxdetaildef1.Columns["Recnum"].AutoIncrement = true;
                taxdetaildef1.Columns["Recnum"].AutoIncrementSeed = 1;
                taxdetaildef1.Columns["Recnum"].AutoIncrementStep = 1;
                // Read-only, so callers cannot set it on a table row.
                taxdetaildef1.Columns["Recnum"].ReadOnly = true;

                // Int with no constraint behind it here.
                taxdetaildef1.Columns.Add("iPrevRecnum", typeof(int));

                // Int tax codes for slots 1 to 6, followed by six decimal rates and six int price
                // codes.
                taxdetaildef1.Columns.Add("iTaxCode1", typeof(int));

                taxdetaildef1.Columns.Add("iTaxCode2", typeof(int));

                taxdetaildef1.Columns.Add("iTaxCode3", typeof(int));

                taxdetaildef1.Columns.Add("iTaxCode4", typeof(int));

                taxdetaildef1.Columns.Add("iTaxCode5", typeof(int));

                taxdetaildef1.Columns.Add("iTaxCode6", typeof(int));

                taxdetaildef1.Columns.Add("nRateVal1", typeof(decimal));

                taxdetaildef1.Columns.Add("nRateVal2", typeof(decimal));

                taxdetaildef1.Columns.Add("nRateVal3", typeof(decimal));

                taxdetaildef1.Columns.Add("nRateVal4", typeof(decimal));

                taxdetaildef1.Columns.Add("nRateVal5", typeof(decimal));

                taxdetaildef1.Columns.Add("nRateVal6", typeof(decimal));

                taxdetaildef1.Columns.Add("iPriceCode1", typeof(int));

                taxdetaildef1.Columns.Add("iPriceCode2", typeof(int));

                taxdetaildef1.Columns.Add("iPriceCode3", typeof(int));

                taxdetaildef1.Columns.Add("iPriceCode4", typeof(int));

                taxdetaildef1.Columns.Add("iPriceCode5", typeof(int));

                taxdetaildef1.Columns.Add("iPriceCode6", typeof(int));

                // Six 5-character states, the same width as in the other detail tables.
                taxdetaildef1.Columns.Add("sState1", typeof(string));
                taxdetaildef1.Columns["sState1"].MaxLength = 5;
                taxdetaildef1.Columns.Add("sState2", typeof(string));
                taxdetaildef1.Columns["sState2"].MaxLength = 5;
                taxdetaildef1.Columns.Add("sState3", typeof(string));
                taxdetaildef1.Columns["sState3"].MaxLength = 5;
                taxdetaildef1.Columns.Add("sState4", typeof(string));
                taxdetaildef1.Columns["sState4"].MaxLength = 5;
                taxdetaildef1.Columns.Add("sState5", typeof(string));
                taxdetaildef1.Columns["sState5"].MaxLength = 5;
                taxdetaildef1.Columns.Add("sState6", typeof(string));
                taxdetaildef1.Columns["sState6"].MaxLength = 5;
                // Six int columns, one per slot.
                taxdetaildef1.Columns.Add("iApplicable1", typeof(int));

                taxdetaildef1.Columns.Add("iApplicable2", typeof(int));

                taxdetaildef1.Columns.Add("iApplicable3", typeof(int));

                taxdetaildef1.Columns.Add("iApplicable4", typeof(int));

                taxdetaildef1.Columns.Add("iApplicable5", typeof(int));

                taxdetaildef1.Columns.Add("iApplicable6", typeof(int));

                // Three groups of six one-character flags. A value of two or more characters
                // throws on assignment.
                taxdetaildef1.Columns.Add("sNational1", typeof(string));
                taxdetaildef1.Columns["sNational1"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sNational2", typeof(string));
                taxdetaildef1.Columns["sNational2"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sNational3", typeof(string));
                taxdetaildef1.Columns["sNational3"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sNational4", typeof(string));
                taxdetaildef1.Columns["sNational4"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sNational5", typeof(string));
                taxdetaildef1.Columns["sNational5"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sNational6", typeof(string));
                taxdetaildef1.Columns["sNational6"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sPercentFlat1", typeof(string));
                taxdetaildef1.Columns["sPercentFlat1"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sPercentFlat2", typeof(string));
                taxdetaildef1.Columns["sPercentFlat2"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sPercentFlat3", typeof(string));
                taxdetaildef1.Columns["sPercentFlat3"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sPercentFlat4", typeof(string));
                taxdetaildef1.Columns["sPercentFlat4"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sPercentFlat5", typeof(string));
                taxdetaildef1.Columns["sPercentFlat5"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sPercentFlat6", typeof(string));
                taxdetaildef1.Columns["sPercentFlat6"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sApplyType1", typeof(string));
                taxdetaildef1.Columns["sApplyType1"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sApplyType2", typeof(string));
                taxdetaildef1.Columns["sApplyType2"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sApplyType3", typeof(string));
                taxdetaildef1.Columns["sApplyType3"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sApplyType4", typeof(string));
                taxdetaildef1.Columns["sApplyType4"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sApplyType5", typeof(string));
                taxdetaildef1.Columns["sApplyType5"].MaxLength = 1;
                taxdetaildef1.Columns.Add("sApplyType6", typeof(string));
                taxdetaildef1.Columns["sApplyType6"].MaxLength = 1;
                // Six decimal recovery rates closing the slot groups.
                taxdetaildef1.Columns.Add("nRecovRateVal1", typeof(decimal));

                taxdetaildef1.Columns.Add("nRecovRateVal2", typeof(decimal));

                taxdetaildef1.Columns.Add("nRecovRateVal3", typeof(decimal));

                taxdetaildef1.Columns.Add("nRecovRateVal4", typeof(decimal));

                taxdetaildef1.Columns.Add("nRecovRateVal5", typeof(decimal));

                taxdetaildef1.Columns.Add("nRecovRateVal6", typeof(decimal));

                // Same name as the initializer.
                taxdetaildef1.TableName = "taxdetaildef1";
                // Marked built once every column is present.
                taxdetaildef1Created = true;
                // Spare detached row for this schema.
                taxdetaildef1RB = taxdetaildef1.NewRow();
            }
            else
            {
                // Rows removed; columns and limits stay.
                taxdetaildef1.Clear();
            }
            // Returns the shared instance.
            return taxdetaildef1;
        } // end of CreateTaxDetailDef1.


    } // end of Tables class.
} // end of namespace.
