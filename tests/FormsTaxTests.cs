using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AlroRia;
using Brarara;
using MireFen;
using Xunit;

namespace Tests
{
    public class FormsTaxTests
    {
        // The document's tax detail rows, read in key order as SqlGetRecord hands them over:
        // operator 6 (GE) finds the first, operator 5 (GT) the next.
        class DocumentTaxRows : Sysdttax
        {
            readonly List<object[]> rows = new List<object[]>();
            int next;

            public DocumentTaxRows(ref SqlInterface sql) : base(ref sql) { }

            public void Add(decimal line, int taxIndex, decimal rate, decimal amount, string amountOverride = "N")
            {
                rows.Add(new object[] { line, taxIndex, rate, amount, amountOverride });
            }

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
            Assert.Equal(1.25M, forms.sfrwTaxGetFormsNum("DI", "INV1", exemptions, forms.iSFRWField_Tax_Amount, branch, sysdttax));
            Assert.Equal(20.00M, forms.sfrwTaxGetFormsNum("DI", "INV1", exemptions, forms.iSFRWField_Tax_Amount, branch, sysdttax));
            Assert.Equal(0M, forms.sfrwTaxGetFormsNum("DI", "INV1", exemptions, forms.iSFRWField_Tax_Amount, branch, sysdttax));
            Assert.Equal(21.25M, forms.sfrwGetTaxValue("GST"));
        }
    }
}
