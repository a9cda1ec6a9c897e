/*
 * Checks that Systaxsf turns a document's tax detail rows into the tax lines of a printed form.
 * The first test needs no database. It feeds rows from an in-memory Sysdttax subclass whose Find
 * walks a list, and uses a clsDiscountTax built without its constructor. The second test writes
 * real rows through clsDiscountTax into a database created on the class fixture's server, then
 * reads them back through a plain Sysdttax. In both tests the assertions expect an ID read to stay
 * on the current merged line and each amount read to step to the next one. Reads past the last
 * line give an empty ID and 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using AlroRia;
using Brarara;
using MireFen;
using Xunit;

namespace Tests
{
    public class FormsTaxTests : IClassFixture<SqlServerStandInFixture>
    {
        /// <summary>
        /// Shared by every test of the class through IClassFixture; only the database test uses it.
        /// </summary>
        readonly SqlServerStandInFixture server;
        public FormsTaxTests(SqlServerStandInFixture f) { server = f; }

        // The document's tax detail rows, read in key order as SqlGetRecord hands them over:
        // operator 6 (GE) finds the first, operator 5 (GT) the next.
        class DocumentTaxRows : Sysdttax
        {
            readonly List<object[]> rows = new List<object[]>();
            /// <summary>
            /// Index of the row the next Find returns. Operator 6 resets it to 0, and each row
            /// returned advances it, so GT calls after the end keep reporting not found.
            /// </summary>
            int next;

            public DocumentTaxRows(ref SqlInterface sql) : base(ref sql) { }

            public void Add(decimal line, int taxIndex, decimal rate, decimal amount, string amountOverride = "N")
            {
                rows.Add(new object[] { line, taxIndex, rate, amount, amountOverride });
            }

            /// <summary>
            /// The index argument is ignored: rows come back in the order Add stored them. Every
            /// row is stamped with transaction type DI, code INV1 and a zero NR_AMOUNT, which match
            /// the document keys the test passes.
            /// </summary>
            public override void Find(ref bool FOUND, int relativeOperator, int index)
            {
                if (relativeOperator == 6) next = 0;
                FOUND = next < rows.Count;
                if (!FOUND) return;
                object[] r = rows[next++];
                TRAN_TYPE = "DI"; CODE = "INV1"; LINE = (decimal)r[0]; TAX_INDEX_NO = (int)r[1];
                RATE_VAL = (decimal)r[2]; AMOUNT = (decimal)r[3]; NR_AMOUNT = 0; AMOUNT_OVERRIDE = (string)r[4];
            }
        }

        // Lines of one tax at one rate print as one tax line with their amounts added; another
        // rate prints as its own line, and the tax's total is the sum of both.
        [Fact]
        public void TaxLinesMergeByTaxAndRate()
        {
            var sql = new SqlInterface();
            // GetUninitializedObject creates the instance without running any constructor, so
            // every field keeps its default. Only the tax table definition is filled in, with GST
            // as index 1 and a percentage tax.
            var api = (clsDiscountTax)FormatterServices.GetUninitializedObject(typeof(clsDiscountTax));
            api.taxTabDef = new ArrayList { new IndividualTaxes { INDEXNO = 1, TAXID = "GST", TAXNAME = "Goods tax", PERCENTFLAT = "P" } };
            var sysdttax = new DocumentTaxRows(ref sql);
            sysdttax.Clear();
            sysdttax.Add(1, 1, 10M, 12.50M);
            sysdttax.Add(2, 1, 10M, 7.50M);
            sysdttax.Add(3, 1, 5M, 1.25M);
            var forms = new Systaxsf(ref api, ref sql);
            forms.Initialise();
            string[] exemptions = { "", "", "", "", "", "" };
            var branch = new Sysbrnch(ref sql);

            // Rows come in key order (tax, override, rate), so the 5% line prints first.
            Assert.Equal("GST", forms.sfrwTaxGetFormsStr("DI", "INV1", exemptions, forms.iSFRWField_Tax_ID, branch, sysdttax));
            // The ID read above left the reader on the first merged line, so this amount is that
            // line's. The next read gives the 10% line, and the third finds nothing left and
            // returns 0.
            Assert.Equal(1.25M, forms.sfrwTaxGetFormsNum("DI", "INV1", exemptions, forms.iSFRWField_Tax_Amount, branch, sysdttax));
            Assert.Equal(20.00M, forms.sfrwTaxGetFormsNum("DI", "INV1", exemptions, forms.iSFRWField_Tax_Amount, branch, sysdttax));
            Assert.Equal(0M, forms.sfrwTaxGetFormsNum("DI", "INV1", exemptions, forms.iSFRWField_Tax_Amount, branch, sysdttax));
            Assert.Equal(21.25M, forms.sfrwGetTaxValue("GST"));
        }

        // An invoice as the sales classes write it: the engine taxes each line and saves its
        // SYSDTTAX rows (GST 10% on both lines, the 29% wine tax only on the item whose SYSISTAX
        // row gives it a code), and the printed form's tax lines are read back from those rows.
        [Fact]
        public void FormPrintsTheTaxLinesTheEngineWroteForTheInvoice()
        {
            // Seeds one debtor, two priced items in W1, a SYSISTAX row for WINE, and two tax
            // types. REPLICATE pads S2 and S6 so their flag characters land at positions 32 and
            // 29.
            server.CreateNexusDatabase("formstax");
            using (SqlConnection c = server.Open("formstax"))
            using (var cmd = new SqlCommand(@"
INSERT INTO syscont (DEFAULT_BRANCH, DR_TAX_ROUND, S2, S6) VALUES ('01', 'E', REPLICATE(' ', 31) + 'F', REPLICATE(' ', 28) + '4')
INSERT INTO armaster (CODE, SALES_BRANCH, PRICE_CODE) VALUES ('D1', '01', 1)
INSERT INTO samaster (WAREHOUSE, CODE, PRICING_UNIT, PRICE1) VALUES ('W1', 'WINE', 1, 10)
INSERT INTO samaster (WAREHOUSE, CODE, PRICING_UNIT, PRICE1) VALUES ('W1', 'BREAD', 1, 4)
INSERT INTO sysistax (TYPE, CODE, TAX_CODE2) VALUES ('S', 'WINE', 1)
INSERT INTO systaxt (INDEXNO, TAXID, TAXNAME, PERCENTFLAT, APPLYTOSALE, DEFAULTTAXCODE, RATEVAL1) VALUES (1, 'GST', 'Goods and services tax', 'P', 'Y', 1, 10)
INSERT INTO systaxt (INDEXNO, TAXID, TAXNAME, PERCENTFLAT, APPLYTOSALE, DEFAULTTAXCODE, RATEVAL1) VALUES (2, 'WET', 'Wine equalisation tax', 'P', 'Y', 0, 29)", c))
                cmd.ExecuteNonQuery();
            var sql = new SqlInterface();
            // The connection string has to be set before SQLOpenConnection. Sysdttax and Ardetail
            // are then built on this same opened SqlInterface.
            sql.dbConnection.ConnectionString = server.ConnectionString("formstax");
            sql.SQLOpenConnection();
            var sysdttax = new Sysdttax(ref sql);
            sysdttax.Open();
            var ardetail = new Ardetail(ref sql);
            // The debtor and the tax header are loaded once, before the loop. For each line the
            // item is read, its tax is worked out into the ref totals, and then it is written.
            var api = new clsDiscountTax(server.ConnectionString("formstax"));
            api.GetArmaster("D1");
            api.InitTaxHeaderData("C", "01");
            decimal nett = 0, tax = 0, discount = 0, gross = 0;
            // Each tuple holds a line number, stock code, quantity and price: WINE 2 × 10 = 20.00
            // and BREAD 5 × 4 = 20.00.
            foreach (var line in new[] { (1M, "WINE", 2M, 10M), (2M, "BREAD", 5M, 4M) })
            {
                string warehouse = "W1";
                api.GetSamaster(line.Item2, ref warehouse);
                // The gross that this call sets is what WriteTaxDetailData_CL is handed for the
                // line.
                api.InitTaxDetailData("C", "S", line.Item2, line.Item3, line.Item4, 0M, ref nett, ref tax, ref discount, ref gross);
                ardetail.Clear();
                api.WriteTaxDetailData_CL("DI", "INV1", line.Item1, new DateTime(2024, 5, 1), 11, 2024, "D1", "", 1M, "01", "", "", "", 0M, "", "", gross,
                    ardetail, api.ArdetailTaxField(ardetail), sysdttax, false);
            }
            using (SqlConnection c = server.Open("formstax"))
            using (var cmd = new SqlCommand("SELECT COUNT(*), SUM(AMOUNT) FROM sysdttax WHERE TRAN_TYPE = 'DI' AND CODE = 'INV1'", c))
            using (var r = cmd.ExecuteReader())
            {
                r.Read();
                // Expected rows are GST on WINE 2.00, WET on WINE 20.00 × 29% = 5.80, and GST on
                // BREAD 2.00. That is three rows totalling 9.80.
                Assert.Equal((3, 9.80M), (r.GetInt32(0), r.GetDecimal(1)));
            }

            var forms = new Systaxsf(ref api, ref sql);
            forms.Initialise();
            string[] exemptions = { "", "", "", "", "", "" };
            var branch = new Sysbrnch(ref sql);
            var ids = new List<string>();
            var amounts = new List<decimal>();
            // There are three reads: GST merged over both lines (2.00 + 2.00 = 4.00), then WET
            // 5.80, then a past-the-end read giving an empty ID and 0.
            for (int i = 0; i < 3; i++)
            {
                ids.Add(forms.sfrwTaxGetFormsStr("DI", "INV1", exemptions, forms.iSFRWField_Tax_ID, branch, sysdttax));
                amounts.Add(forms.sfrwTaxGetFormsNum("DI", "INV1", exemptions, forms.iSFRWField_Tax_Amount, branch, sysdttax));
            }
            Assert.Equal(new[] { "GST", "WET", "" }, ids);
            Assert.Equal(new[] { 4.00M, 5.80M, 0M }, amounts);
        }
    }
}
