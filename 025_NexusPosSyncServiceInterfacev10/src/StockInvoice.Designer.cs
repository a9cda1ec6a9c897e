#pragma warning disable 1591

namespace NexusPosSyncServiceCommon {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("StockInvoice")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class StockInvoice : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class HEADERDataTable : global::System.Data.TypedTableBase<HEADERRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SPARE_NUM_4Column {
                get {
                    return this.columnSPARE_NUM_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SPARE_NUM_5Column {
                get {
                    return this.columnSPARE_NUM_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SPARE_NUM_6Column {
                get {
                    return this.columnSPARE_NUM_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SPARE_DATE_1Column {
                get {
                    return this.columnSPARE_DATE_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SPARE_STRColumn {
                get {
                    return this.columnSPARE_STR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HEADERRow this[int index] {
                get {
                    return ((HEADERRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event HEADERRowChangeEventHandler HEADERRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event HEADERRowChangeEventHandler HEADERRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event HEADERRowChangeEventHandler HEADERRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event HEADERRowChangeEventHandler HEADERRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHEADERRow(HEADERRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HEADERRow AddHEADERRow(bool UPDATE_INVOICE, string INC_PRICE, string INC_WAREHOUSE, string CUSTOMER_SPECIFIC, string ADDRESS_TYPE, decimal DELIV_NUM, string SUB_SET_NUM, string SUPPLIED_LINE_NUMBERS, string TRAN_NO, string CALCULATETAX, decimal WEBORDERID, string DEBTOR, string BRANCH, string SALES_BRANCH, string DEL_NAME, string DEL_ADDRESS1, string DEL_ADDRESS2, string DEL_ADDRESS3, string DEL_SUBURB, string DEL_POST_CODE, string DEL_COUNTRY, System.DateTime DATE_RAISED, string CUST_ORDER, string COMMENT1, string COMMENT2, string CONTACT, string SALESMAN, string WAREHOUSE, string EXCHANGE_CODE, decimal EXCHANGE_RATE, decimal DISC_PERCENT, short AGE, short DEFER_PERIODS, decimal RECEIPT_AMOUNT, string RECEIPT_TYPE, decimal SPARE_NUM_1, decimal SPARE_NUM_2, decimal SPARE_NUM_3, decimal SPARE_NUM_4, decimal SPARE_NUM_5, decimal SPARE_NUM_6, System.DateTime SPARE_DATE_1, string SPARE_STR) {
                HEADERRow rowHEADERRow = ((HEADERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        UPDATE_INVOICE,
                        INC_PRICE,
                        INC_WAREHOUSE,
                        CUSTOMER_SPECIFIC,
                        ADDRESS_TYPE,
                        DELIV_NUM,
                        SUB_SET_NUM,
                        SUPPLIED_LINE_NUMBERS,
                        TRAN_NO,
                        CALCULATETAX,
                        WEBORDERID,
                        DEBTOR,
                        BRANCH,
                        SALES_BRANCH,
                        DEL_NAME,
                        DEL_ADDRESS1,
                        DEL_ADDRESS2,
                        DEL_ADDRESS3,
                        DEL_SUBURB,
                        DEL_POST_CODE,
                        DEL_COUNTRY,
                        DATE_RAISED,
                        CUST_ORDER,
                        COMMENT1,
                        COMMENT2,
                        CONTACT,
                        SALESMAN,
                        WAREHOUSE,
                        EXCHANGE_CODE,
                        EXCHANGE_RATE,
                        DISC_PERCENT,
                        AGE,
                        DEFER_PERIODS,
                        RECEIPT_AMOUNT,
                        RECEIPT_TYPE,
                        SPARE_NUM_1,
                        SPARE_NUM_2,
                        SPARE_NUM_3,
                        SPARE_NUM_4,
                        SPARE_NUM_5,
                        SPARE_NUM_6,
                        SPARE_DATE_1,
                        SPARE_STR};
                rowHEADERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHEADERRow);
                return rowHEADERRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HEADERDataTable cln = ((HEADERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HEADERDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnUPDATE_INVOICE = base.Columns["UPDATE_INVOICE"];
                this.columnINC_PRICE = base.Columns["INC_PRICE"];
                this.columnINC_WAREHOUSE = base.Columns["INC_WAREHOUSE"];
                this.columnCUSTOMER_SPECIFIC = base.Columns["CUSTOMER_SPECIFIC"];
                this.columnADDRESS_TYPE = base.Columns["ADDRESS_TYPE"];
                this.columnDELIV_NUM = base.Columns["DELIV_NUM"];
                this.columnSUB_SET_NUM = base.Columns["SUB_SET_NUM"];
                this.columnSUPPLIED_LINE_NUMBERS = base.Columns["SUPPLIED_LINE_NUMBERS"];
                this.columnTRAN_NO = base.Columns["TRAN_NO"];
                this.columnCALCULATETAX = base.Columns["CALCULATETAX"];
                this.columnWEBORDERID = base.Columns["WEBORDERID"];
                this.columnDEBTOR = base.Columns["DEBTOR"];
                this.columnBRANCH = base.Columns["BRANCH"];
                this.columnSALES_BRANCH = base.Columns["SALES_BRANCH"];
                this.columnDEL_NAME = base.Columns["DEL_NAME"];
                this.columnDEL_ADDRESS1 = base.Columns["DEL_ADDRESS1"];
                this.columnDEL_ADDRESS2 = base.Columns["DEL_ADDRESS2"];
                this.columnDEL_ADDRESS3 = base.Columns["DEL_ADDRESS3"];
                this.columnDEL_SUBURB = base.Columns["DEL_SUBURB"];
                this.columnDEL_POST_CODE = base.Columns["DEL_POST_CODE"];
                this.columnDEL_COUNTRY = base.Columns["DEL_COUNTRY"];
                this.columnDATE_RAISED = base.Columns["DATE_RAISED"];
                this.columnCUST_ORDER = base.Columns["CUST_ORDER"];
                this.columnCOMMENT1 = base.Columns["COMMENT1"];
                this.columnCOMMENT2 = base.Columns["COMMENT2"];
                this.columnCONTACT = base.Columns["CONTACT"];
                this.columnSALESMAN = base.Columns["SALESMAN"];
                this.columnWAREHOUSE = base.Columns["WAREHOUSE"];
                this.columnEXCHANGE_CODE = base.Columns["EXCHANGE_CODE"];
                this.columnEXCHANGE_RATE = base.Columns["EXCHANGE_RATE"];
                this.columnDISC_PERCENT = base.Columns["DISC_PERCENT"];
                this.columnAGE = base.Columns["AGE"];
                this.columnDEFER_PERIODS = base.Columns["DEFER_PERIODS"];
                this.columnRECEIPT_AMOUNT = base.Columns["RECEIPT_AMOUNT"];
                this.columnRECEIPT_TYPE = base.Columns["RECEIPT_TYPE"];
                this.columnSPARE_NUM_1 = base.Columns["SPARE_NUM_1"];
                this.columnSPARE_NUM_2 = base.Columns["SPARE_NUM_2"];
                this.columnSPARE_NUM_3 = base.Columns["SPARE_NUM_3"];
                this.columnSPARE_NUM_4 = base.Columns["SPARE_NUM_4"];
                this.columnSPARE_NUM_5 = base.Columns["SPARE_NUM_5"];
                this.columnSPARE_NUM_6 = base.Columns["SPARE_NUM_6"];
                this.columnSPARE_DATE_1 = base.Columns["SPARE_DATE_1"];
                this.columnSPARE_STR = base.Columns["SPARE_STR"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnUPDATE_INVOICE = new global::System.Data.DataColumn("UPDATE_INVOICE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUPDATE_INVOICE);
                this.columnINC_PRICE = new global::System.Data.DataColumn("INC_PRICE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINC_PRICE);
                this.columnINC_WAREHOUSE = new global::System.Data.DataColumn("INC_WAREHOUSE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINC_WAREHOUSE);
                this.columnCUSTOMER_SPECIFIC = new global::System.Data.DataColumn("CUSTOMER_SPECIFIC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOMER_SPECIFIC);
                this.columnADDRESS_TYPE = new global::System.Data.DataColumn("ADDRESS_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDRESS_TYPE);
                this.columnDELIV_NUM = new global::System.Data.DataColumn("DELIV_NUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDELIV_NUM);
                this.columnSUB_SET_NUM = new global::System.Data.DataColumn("SUB_SET_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUB_SET_NUM);
                this.columnSUPPLIED_LINE_NUMBERS = new global::System.Data.DataColumn("SUPPLIED_LINE_NUMBERS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUPPLIED_LINE_NUMBERS);
                this.columnTRAN_NO = new global::System.Data.DataColumn("TRAN_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRAN_NO);
                this.columnCALCULATETAX = new global::System.Data.DataColumn("CALCULATETAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCALCULATETAX);
                this.columnWEBORDERID = new global::System.Data.DataColumn("WEBORDERID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEBORDERID);
                this.columnDEBTOR = new global::System.Data.DataColumn("DEBTOR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEBTOR);
                this.columnBRANCH = new global::System.Data.DataColumn("BRANCH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBRANCH);
                this.columnSALES_BRANCH = new global::System.Data.DataColumn("SALES_BRANCH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALES_BRANCH);
                this.columnDEL_NAME = new global::System.Data.DataColumn("DEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_NAME);
                this.columnDEL_ADDRESS1 = new global::System.Data.DataColumn("DEL_ADDRESS1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_ADDRESS1);
                this.columnDEL_ADDRESS2 = new global::System.Data.DataColumn("DEL_ADDRESS2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_ADDRESS2);
                this.columnDEL_ADDRESS3 = new global::System.Data.DataColumn("DEL_ADDRESS3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_ADDRESS3);
                this.columnDEL_SUBURB = new global::System.Data.DataColumn("DEL_SUBURB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_SUBURB);
                this.columnDEL_POST_CODE = new global::System.Data.DataColumn("DEL_POST_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_POST_CODE);
                this.columnDEL_COUNTRY = new global::System.Data.DataColumn("DEL_COUNTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_COUNTRY);
                this.columnDATE_RAISED = new global::System.Data.DataColumn("DATE_RAISED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_RAISED);
                this.columnCUST_ORDER = new global::System.Data.DataColumn("CUST_ORDER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUST_ORDER);
                this.columnCOMMENT1 = new global::System.Data.DataColumn("COMMENT1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENT1);
                this.columnCOMMENT2 = new global::System.Data.DataColumn("COMMENT2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENT2);
                this.columnCONTACT = new global::System.Data.DataColumn("CONTACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTACT);
                this.columnSALESMAN = new global::System.Data.DataColumn("SALESMAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALESMAN);
                this.columnWAREHOUSE = new global::System.Data.DataColumn("WAREHOUSE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWAREHOUSE);
                this.columnEXCHANGE_CODE = new global::System.Data.DataColumn("EXCHANGE_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCHANGE_CODE);
                this.columnEXCHANGE_RATE = new global::System.Data.DataColumn("EXCHANGE_RATE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCHANGE_RATE);
                this.columnDISC_PERCENT = new global::System.Data.DataColumn("DISC_PERCENT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISC_PERCENT);
                this.columnAGE = new global::System.Data.DataColumn("AGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGE);
                this.columnDEFER_PERIODS = new global::System.Data.DataColumn("DEFER_PERIODS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEFER_PERIODS);
                this.columnRECEIPT_AMOUNT = new global::System.Data.DataColumn("RECEIPT_AMOUNT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECEIPT_AMOUNT);
                this.columnRECEIPT_TYPE = new global::System.Data.DataColumn("RECEIPT_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECEIPT_TYPE);
                this.columnSPARE_NUM_1 = new global::System.Data.DataColumn("SPARE_NUM_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_NUM_1);
                this.columnSPARE_NUM_2 = new global::System.Data.DataColumn("SPARE_NUM_2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_NUM_2);
                this.columnSPARE_NUM_3 = new global::System.Data.DataColumn("SPARE_NUM_3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_NUM_3);
                this.columnSPARE_NUM_4 = new global::System.Data.DataColumn("SPARE_NUM_4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_NUM_4);
                this.columnSPARE_NUM_5 = new global::System.Data.DataColumn("SPARE_NUM_5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_NUM_5);
                this.columnSPARE_NUM_6 = new global::System.Data.DataColumn("SPARE_NUM_6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_NUM_6);
                this.columnSPARE_DATE_1 = new global::System.Data.DataColumn("SPARE_DATE_1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_DATE_1);
                this.columnSPARE_STR = new global::System.Data.DataColumn("SPARE_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_STR);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint2", new global::System.Data.DataColumn[] {
                                this.columnTRAN_NO,
                                this.columnSUB_SET_NUM}, false));
                this.columnUPDATE_INVOICE.DefaultValue = false;
                this.columnINC_PRICE.MaxLength = 1;
                this.columnINC_WAREHOUSE.MaxLength = 1;
                this.columnCUSTOMER_SPECIFIC.MaxLength = 1;
                this.columnADDRESS_TYPE.MaxLength = 1;
                this.columnDELIV_NUM.Caption = "6,2";
                this.columnSUB_SET_NUM.MaxLength = 8;
                this.columnSUPPLIED_LINE_NUMBERS.MaxLength = 1;
                this.columnTRAN_NO.MaxLength = 10;
                this.columnCALCULATETAX.MaxLength = 1;
                this.columnWEBORDERID.Caption = "14,4";
                this.columnDEBTOR.MaxLength = 20;
                this.columnBRANCH.MaxLength = 5;
                this.columnSALES_BRANCH.MaxLength = 5;
                this.columnDEL_NAME.MaxLength = 35;
                this.columnDEL_ADDRESS1.MaxLength = 30;
                this.columnDEL_ADDRESS2.MaxLength = 30;
                this.columnDEL_ADDRESS3.MaxLength = 30;
                this.columnDEL_SUBURB.MaxLength = 30;
                this.columnDEL_POST_CODE.MaxLength = 10;
                this.columnDEL_COUNTRY.MaxLength = 20;
                this.columnCUST_ORDER.MaxLength = 20;
                this.columnCOMMENT1.MaxLength = 25;
                this.columnCOMMENT2.MaxLength = 25;
                this.columnCONTACT.MaxLength = 20;
                this.columnSALESMAN.MaxLength = 5;
                this.columnWAREHOUSE.MaxLength = 5;
                this.columnEXCHANGE_CODE.MaxLength = 3;
                this.columnEXCHANGE_RATE.Caption = "12,6";
                this.columnEXCHANGE_RATE.DefaultValue = 1.00M;
                this.columnDISC_PERCENT.Caption = "6,2";
                this.columnDISC_PERCENT.DefaultValue = 0.00M;
                this.columnAGE.DefaultValue = ((short)(0));
                this.columnSPARE_STR.MaxLength = 100;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HEADERRow NewHEADERRow() {
                return ((HEADERRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HEADERRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HEADERRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HEADERRowChanged != null)) {
                    this.HEADERRowChanged(this, new HEADERRowChangeEvent(((HEADERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HEADERRowChanging != null)) {
                    this.HEADERRowChanging(this, new HEADERRowChangeEvent(((HEADERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HEADERRowDeleted != null)) {
                    this.HEADERRowDeleted(this, new HEADERRowChangeEvent(((HEADERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HEADERRowDeleting != null)) {
                    this.HEADERRowDeleting(this, new HEADERRowChangeEvent(((HEADERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHEADERRow(HEADERRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
