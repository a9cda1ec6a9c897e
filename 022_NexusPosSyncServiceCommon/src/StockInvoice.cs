// The rest of the typed DataSet StockInvoice, the sale invoice that both plug-ins (020, 025) build
// and hand to the back office's Invoice.ImportInvoice: the DataSet with its HEADER and DETAIL
// tables, the HEADER table's columns, the DETAIL table and the row classes. Its other parts stand
// in 025 StockInvoice.Designer.cs and 021 StockInvoice.Designer.cs, compiled here beside it.
// DETAIL holds the columns that the plug-ins' ConvertInvoice fills, and SPARE_STR.
namespace NexusPosSyncServiceCommon {

    public partial class StockInvoice {
        /// <summary>
        /// Cached reference to the HEADER table inside this DataSet's Tables collection. InitClass
        /// sets it at construction and InitVars sets it again after Clone, so the HEADER property
        /// can return it without looking the table up by name each time.
        /// </summary>
        private HEADERDataTable tableHEADER;
        /// <summary>
        /// Cached reference to the DETAIL table. It follows the same rules as tableHEADER:
        /// InitClass sets it, InitVars rebinds it, and it can be null only if the Tables collection
        /// holds no table named DETAIL when InitVars runs.
        /// </summary>
        private DETAILDataTable tableDETAIL;

        /// <summary>
        /// Builds an empty invoice with both tables and all their columns in place. HEADER and
        /// DETAIL exist but hold zero rows, so callers add rows after construction.
        /// </summary>
        public StockInvoice() {
            // BeginInit puts the DataSet into its initializing state and EndInit below ends it
            // once InitClass has added the tables. If InitClass throws, the exception leaves the
            // constructor before EndInit runs, and no instance is returned.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Returns the cached field and not Tables["HEADER"]. The result is right only while the
        /// field and the collection agree, which is why Clone calls InitVars on the copy.
        /// </summary>
        public HEADERDataTable HEADER {
            get {
                return this.tableHEADER;
            }
        }

        /// <summary>
        /// Returns the cached DETAIL table. A row from DETAIL.NewDETAILRow is detached until it is
        /// passed to DETAIL.Rows.Add, so setting its properties alone does not make it part of the
        /// invoice.
        /// </summary>
        public DETAILDataTable DETAIL {
            get {
                return this.tableDETAIL;
            }
        }

        /// <summary>
        /// base.Clone builds a new StockInvoice with the same tables and columns but no rows.
        /// InitVars then rebinds the copy's typed fields by name to the copy's own Tables, so
        /// cln.HEADER and cln.DETAIL return tables that belong to cln and not tables held by any
        /// other instance.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            StockInvoice cln = ((StockInvoice)(base.Clone()));
            // The tables of the clone come from its own Tables collection, so the rebinding has to
            // happen here, before the clone is handed back.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds the cached table fields to whatever tables named HEADER and DETAIL the Tables
        /// collection holds now. It then lets each table rebind its own column fields. Clone relies
        /// on this pairing of table and column rebinding to get a copy whose typed properties all
        /// work.
        /// </summary>
        internal void InitVars() {
            // Tables[name] returns null when no table has that name, and casting null succeeds, so
            // a missing table leaves the field null instead of throwing. A table with that name
            // that is not a HEADERDataTable makes the cast throw InvalidCastException.
            this.tableHEADER = ((HEADERDataTable)(base.Tables["HEADER"]));
            // The null check keeps a missing HEADER from causing a NullReferenceException. The
            // table's column fields are refreshed only when the table is present.
            if ((this.tableHEADER != null)) {
                this.tableHEADER.InitVars();
            }
            // DETAIL is looked up separately from HEADER. One field can end up bound while the
            // other stays null, and a caller that reads DETAIL after such a rebind must allow for
            // that.
            this.tableDETAIL = ((DETAILDataTable)(base.Tables["DETAIL"]));
            if ((this.tableDETAIL != null)) {
                // This runs the DETAILDataTable.InitVars shown further down, which rereads all 21
                // column fields by name.
                this.tableDETAIL.InitVars();
            }
        }

        /// <summary>
        /// Creates the schema at first construction: the DataSet name, then one HEADER and one
        /// DETAIL table, each of which builds its own columns in its constructor. HEADER is added
        /// first, so it sits at Tables[0] and DETAIL at Tables[1].
        /// </summary>
        private void InitClass() {
            // The DataSetName is the root element name when the DataSet is written with WriteXml,
            // so changing it changes the XML of every serialized invoice.
            this.DataSetName = "StockInvoice";
            this.tableHEADER = new HEADERDataTable();
            // Tables.Add throws DuplicateNameException if a table named HEADER is already present.
            // InitClass must therefore run only once per instance, and the constructor is the only
            // caller shown.
            base.Tables.Add(this.tableHEADER);
            this.tableDETAIL = new DETAILDataTable();
            // After this add the Tables collection holds exactly two tables, in the order HEADER,
            // DETAIL.
            base.Tables.Add(this.tableDETAIL);
        }

        public partial class HEADERDataTable {
            /// <summary>
            /// Each HEADER column is held in a field so that HEADERRow can index cells by
            /// DataColumn object instead of by name. This skips a name lookup on every typed read
            /// and write.
            /// </summary>
            private global::System.Data.DataColumn columnUPDATE_INVOICE;
            private global::System.Data.DataColumn columnINC_PRICE;
            private global::System.Data.DataColumn columnINC_WAREHOUSE;
            private global::System.Data.DataColumn columnCUSTOMER_SPECIFIC;
            private global::System.Data.DataColumn columnADDRESS_TYPE;
            private global::System.Data.DataColumn columnDELIV_NUM;
            private global::System.Data.DataColumn columnSUB_SET_NUM;
            private global::System.Data.DataColumn columnSUPPLIED_LINE_NUMBERS;
            private global::System.Data.DataColumn columnTRAN_NO;
            private global::System.Data.DataColumn columnCALCULATETAX;
            private global::System.Data.DataColumn columnWEBORDERID;
            private global::System.Data.DataColumn columnDEBTOR;
            private global::System.Data.DataColumn columnBRANCH;
            private global::System.Data.DataColumn columnSALES_BRANCH;
            private global::System.Data.DataColumn columnDEL_NAME;
            private global::System.Data.DataColumn columnDEL_ADDRESS1;
            private global::System.Data.DataColumn columnDEL_ADDRESS2;
            private global::System.Data.DataColumn columnDEL_ADDRESS3;
            private global::System.Data.DataColumn columnDEL_SUBURB;
            private global::System.Data.DataColumn columnDEL_POST_CODE;
            private global::System.Data.DataColumn columnDEL_COUNTRY;
            private global::System.Data.DataColumn columnDATE_RAISED;
            private global::System.Data.DataColumn columnCUST_ORDER;
            private global::System.Data.DataColumn columnCOMMENT1;
            private global::System.Data.DataColumn columnCOMMENT2;
            private global::System.Data.DataColumn columnCONTACT;
            private global::System.Data.DataColumn columnSALESMAN;
            private global::System.Data.DataColumn columnWAREHOUSE;
            private global::System.Data.DataColumn columnEXCHANGE_CODE;
            private global::System.Data.DataColumn columnEXCHANGE_RATE;
            private global::System.Data.DataColumn columnDISC_PERCENT;
            private global::System.Data.DataColumn columnAGE;
            private global::System.Data.DataColumn columnDEFER_PERIODS;
            private global::System.Data.DataColumn columnRECEIPT_AMOUNT;
            private global::System.Data.DataColumn columnRECEIPT_TYPE;
            private global::System.Data.DataColumn columnSPARE_NUM_1;
            private global::System.Data.DataColumn columnSPARE_NUM_2;
            private global::System.Data.DataColumn columnSPARE_NUM_3;
            private global::System.Data.DataColumn columnSPARE_NUM_4;
            private global::System.Data.DataColumn columnSPARE_NUM_5;
            private global::System.Data.DataColumn columnSPARE_NUM_6;
            private global::System.Data.DataColumn columnSPARE_DATE_1;
            private global::System.Data.DataColumn columnSPARE_STR;

            /// <summary>
            /// Creates the HEADER table. BeginInit and EndInit wrap the column setup so the table
            /// is in its initializing state while InitClass runs.
            /// </summary>
            public HEADERDataTable() {
                // TableName is set first because StockInvoice.InitVars finds this table by the
                // exact string HEADER. Renaming it here without changing that lookup leaves
                // StockInvoice.HEADER null after a Clone.
                this.TableName = "HEADER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// The column accessors return the cached DataColumn objects. HEADERRow uses them as
            /// cell keys, and callers can pass them to DataRow.IsNull to test a cell before reading
            /// a typed property, which throws on DBNull.
            /// </summary>
            public global::System.Data.DataColumn UPDATE_INVOICEColumn {
                get {
                    return this.columnUPDATE_INVOICE;
                }
            }

            public global::System.Data.DataColumn INC_PRICEColumn {
                get {
                    return this.columnINC_PRICE;
                }
            }

            public global::System.Data.DataColumn INC_WAREHOUSEColumn {
                get {
                    return this.columnINC_WAREHOUSE;
                }
            }

            public global::System.Data.DataColumn CUSTOMER_SPECIFICColumn {
                get {
                    return this.columnCUSTOMER_SPECIFIC;
                }
            }

            public global::System.Data.DataColumn ADDRESS_TYPEColumn {
                get {
                    return this.columnADDRESS_TYPE;
                }
            }

            /// <summary>
            /// A DataColumn obtained here can be used with any HEADERRow, for example
            /// row[table.DELIV_NUMColumn], to reach the cell without the typed cast and so without
            /// the exception that an unset cell raises.
            /// </summary>
            public global::System.Data.DataColumn DELIV_NUMColumn {
                get {
                    return this.columnDELIV_NUM;
                }
            }

            public global::System.Data.DataColumn SUB_SET_NUMColumn {
                get {
                    return this.columnSUB_SET_NUM;
                }
            }

            public global::System.Data.DataColumn SUPPLIED_LINE_NUMBERSColumn {
                get {
                    return this.columnSUPPLIED_LINE_NUMBERS;
                }
            }

            public global::System.Data.DataColumn CALCULATETAXColumn {
                get {
                    return this.columnCALCULATETAX;
                }
            }

            public global::System.Data.DataColumn WEBORDERIDColumn {
                get {
                    return this.columnWEBORDERID;
                }
            }

            public global::System.Data.DataColumn DEBTORColumn {
                get {
                    return this.columnDEBTOR;
                }
            }

            public global::System.Data.DataColumn BRANCHColumn {
                get {
                    return this.columnBRANCH;
                }
            }

            public global::System.Data.DataColumn SALES_BRANCHColumn {
                get {
                    return this.columnSALES_BRANCH;
                }
            }

            /// <summary>
            /// Passing this column to row.IsNull gives true for a row whose DATE_RAISED was never
            /// assigned. That is the check to make before reading the DateTime property.
            /// </summary>
            public global::System.Data.DataColumn DATE_RAISEDColumn {
                get {
                    return this.columnDATE_RAISED;
                }
            }

            public global::System.Data.DataColumn CUST_ORDERColumn {
                get {
                    return this.columnCUST_ORDER;
                }
            }

            public global::System.Data.DataColumn COMMENT1Column {
                get {
                    return this.columnCOMMENT1;
                }
            }

            public global::System.Data.DataColumn COMMENT2Column {
                get {
                    return this.columnCOMMENT2;
                }
            }

            public global::System.Data.DataColumn CONTACTColumn {
                get {
                    return this.columnCONTACT;
                }
            }

            public global::System.Data.DataColumn SALESMANColumn {
                get {
                    return this.columnSALESMAN;
                }
            }

            public global::System.Data.DataColumn WAREHOUSEColumn {
                get {
                    return this.columnWAREHOUSE;
                }
            }

            public global::System.Data.DataColumn EXCHANGE_RATEColumn {
                get {
                    return this.columnEXCHANGE_RATE;
                }
            }

            public global::System.Data.DataColumn DISC_PERCENTColumn {
                get {
                    return this.columnDISC_PERCENT;
                }
            }

            public global::System.Data.DataColumn AGEColumn {
                get {
                    return this.columnAGE;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_1Column {
                get {
                    return this.columnSPARE_NUM_1;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_2Column {
                get {
                    return this.columnSPARE_NUM_2;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_3Column {
                get {
                    return this.columnSPARE_NUM_3;
                }
            }
        }

        public partial class DETAILDataTable : global::System.Data.TypedTableBase<DETAILRow> {
            /// <summary>
            /// Column fields for DETAIL, in the same order that InitClass adds the columns. That
            /// order fixes each column's index in Columns and in a row's ItemArray: CUST_ORDER at
            /// 0, LINE_NUMBER at 1, QUANTITY at 7, PRICE at 9 and SPARE_STR at 20.
            /// </summary>
            private global::System.Data.DataColumn columnCUST_ORDER;
            private global::System.Data.DataColumn columnLINE_NUMBER;
            private global::System.Data.DataColumn columnDEBTOR;
            private global::System.Data.DataColumn columnBRANCH;
            private global::System.Data.DataColumn columnWAREHOUSE;
            private global::System.Data.DataColumn columnITEM;
            private global::System.Data.DataColumn columnDESCRIPTION;
            private global::System.Data.DataColumn columnQUANTITY;
            private global::System.Data.DataColumn columnPRICE_CODE;
            private global::System.Data.DataColumn columnPRICE;
            private global::System.Data.DataColumn columnTAX;
            private global::System.Data.DataColumn columnMISC_UNIT_COST;
            private global::System.Data.DataColumn columnDISC_PERCENT;
            private global::System.Data.DataColumn columnSPARE_NUM_1;
            private global::System.Data.DataColumn columnSPARE_NUM_2;
            private global::System.Data.DataColumn columnSPARE_NUM_3;
            private global::System.Data.DataColumn columnSPARE_NUM_4;
            private global::System.Data.DataColumn columnSPARE_NUM_5;
            private global::System.Data.DataColumn columnSPARE_NUM_6;
            private global::System.Data.DataColumn columnSPARE_DATE_1;
            private global::System.Data.DataColumn columnSPARE_STR;

            /// <summary>
            /// Creates an empty DETAIL table with 21 columns and no rows.
            /// </summary>
            public DETAILDataTable() {
                // TableName must stay DETAIL because StockInvoice.InitVars looks the table up by
                // that string. It is also the element name used for each line when the DataSet is
                // written as XML.
                this.TableName = "DETAIL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Like the HEADER accessors, these hand out the cached columns. DETAILRow indexes its
            /// cells with them, and callers can pass them to IsNull, Select filters or DataView
            /// sorting.
            /// </summary>
            public global::System.Data.DataColumn CUST_ORDERColumn {
                get {
                    return this.columnCUST_ORDER;
                }
            }

            public global::System.Data.DataColumn LINE_NUMBERColumn {
                get {
                    return this.columnLINE_NUMBER;
                }
            }

            public global::System.Data.DataColumn DEBTORColumn {
                get {
                    return this.columnDEBTOR;
                }
            }

            public global::System.Data.DataColumn BRANCHColumn {
                get {
                    return this.columnBRANCH;
                }
            }

            public global::System.Data.DataColumn WAREHOUSEColumn {
                get {
                    return this.columnWAREHOUSE;
                }
            }

            public global::System.Data.DataColumn ITEMColumn {
                get {
                    return this.columnITEM;
                }
            }

            public global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }

            public global::System.Data.DataColumn QUANTITYColumn {
                get {
                    return this.columnQUANTITY;
                }
            }

            public global::System.Data.DataColumn PRICE_CODEColumn {
                get {
                    return this.columnPRICE_CODE;
                }
            }

            public global::System.Data.DataColumn PRICEColumn {
                get {
                    return this.columnPRICE;
                }
            }

            public global::System.Data.DataColumn TAXColumn {
                get {
                    return this.columnTAX;
                }
            }

            public global::System.Data.DataColumn MISC_UNIT_COSTColumn {
                get {
                    return this.columnMISC_UNIT_COST;
                }
            }

            public global::System.Data.DataColumn DISC_PERCENTColumn {
                get {
                    return this.columnDISC_PERCENT;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_1Column {
                get {
                    return this.columnSPARE_NUM_1;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_2Column {
                get {
                    return this.columnSPARE_NUM_2;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_3Column {
                get {
                    return this.columnSPARE_NUM_3;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_4Column {
                get {
                    return this.columnSPARE_NUM_4;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_5Column {
                get {
                    return this.columnSPARE_NUM_5;
                }
            }

            public global::System.Data.DataColumn SPARE_NUM_6Column {
                get {
                    return this.columnSPARE_NUM_6;
                }
            }

            public global::System.Data.DataColumn SPARE_DATE_1Column {
                get {
                    return this.columnSPARE_DATE_1;
                }
            }

            /// <summary>
            /// Returns the SPARE_STR column, the one string-typed spare on the line, which
            /// InitClass adds last.
            /// </summary>
            public global::System.Data.DataColumn SPARE_STRColumn {
                get {
                    return this.columnSPARE_STR;
                }
            }

            /// <summary>
            /// DataTable.Clone creates the copy through CreateInstance, so base.Clone returns a
            /// DETAILDataTable carrying this table's columns but none of its rows. InitVars then
            /// rereads every column field by name from the copy's Columns, so the typed properties
            /// on the copy's rows index the columns the copy actually holds.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                // The cast cannot fail, because CreateInstance below always produces a
                // DETAILDataTable.
                DETAILDataTable cln = ((DETAILDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable's own clone and copy logic produce a DETAILDataTable instead of a
            /// plain DataTable. The cast in Clone depends on this.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new DETAILDataTable();
            }

            /// <summary>
            /// Rebinds each column field by name from Columns. A name that is not found yields
            /// null, so a column renamed in InitClass must be renamed here as well, or its row
            /// property throws ArgumentNullException when it indexes with the null column.
            /// </summary>
            internal void InitVars() {
                // The strings here must match the names passed to the DataColumn constructors in
                // InitClass, character for character.
                this.columnCUST_ORDER = base.Columns["CUST_ORDER"];
                this.columnLINE_NUMBER = base.Columns["LINE_NUMBER"];
                this.columnDEBTOR = base.Columns["DEBTOR"];
                this.columnBRANCH = base.Columns["BRANCH"];
                this.columnWAREHOUSE = base.Columns["WAREHOUSE"];
                this.columnITEM = base.Columns["ITEM"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnQUANTITY = base.Columns["QUANTITY"];
                this.columnPRICE_CODE = base.Columns["PRICE_CODE"];
                this.columnPRICE = base.Columns["PRICE"];
                this.columnTAX = base.Columns["TAX"];
                this.columnMISC_UNIT_COST = base.Columns["MISC_UNIT_COST"];
                this.columnDISC_PERCENT = base.Columns["DISC_PERCENT"];
                this.columnSPARE_NUM_1 = base.Columns["SPARE_NUM_1"];
                this.columnSPARE_NUM_2 = base.Columns["SPARE_NUM_2"];
                this.columnSPARE_NUM_3 = base.Columns["SPARE_NUM_3"];
                this.columnSPARE_NUM_4 = base.Columns["SPARE_NUM_4"];
                this.columnSPARE_NUM_5 = base.Columns["SPARE_NUM_5"];
                this.columnSPARE_NUM_6 = base.Columns["SPARE_NUM_6"];
                this.columnSPARE_DATE_1 = base.Columns["SPARE_DATE_1"];
                this.columnSPARE_STR = base.Columns["SPARE_STR"];
            }

            /// <summary>
            /// Builds the DETAIL schema. Every column is created with no expression, so it stores
            /// values rather than computing them, and with MappingType.Element, so WriteXml writes
            /// it as a child element of each DETAIL row. AllowDBNull and DefaultValue are left at
            /// their defaults here, so each cell of a new row starts as DBNull.
            /// </summary>
            private void InitClass() {
                // The add order below sets the column indexes listed for the fields above.
                // Inserting a column partway through shifts every later index, which matters to
                // any code that reads ItemArray by position.
                this.columnCUST_ORDER = new global::System.Data.DataColumn("CUST_ORDER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUST_ORDER);
                // LINE_NUMBER is decimal, not an integer type. An int passed to the typed setter
                // is widened, so row.LINE_NUMBER = 3 stores 3m.
                this.columnLINE_NUMBER = new global::System.Data.DataColumn("LINE_NUMBER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINE_NUMBER);
                this.columnDEBTOR = new global::System.Data.DataColumn("DEBTOR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEBTOR);
                this.columnBRANCH = new global::System.Data.DataColumn("BRANCH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBRANCH);
                this.columnWAREHOUSE = new global::System.Data.DataColumn("WAREHOUSE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWAREHOUSE);
                this.columnITEM = new global::System.Data.DataColumn("ITEM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnITEM);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                // QUANTITY is decimal, so a fractional amount such as 0.25m is stored exactly,
                // without binary rounding.
                this.columnQUANTITY = new global::System.Data.DataColumn("QUANTITY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUANTITY);
                // PRICE_CODE is stored as decimal too. Through the typed setter an int code such
                // as 2 arrives as 2m, just as LINE_NUMBER values do.
                this.columnPRICE_CODE = new global::System.Data.DataColumn("PRICE_CODE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRICE_CODE);
                // PRICE, TAX, MISC_UNIT_COST and DISC_PERCENT are independent decimal cells. No
                // column has an Expression, so the table derives none of them from the others.
                this.columnPRICE = new global::System.Data.DataColumn("PRICE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRICE);
                this.columnTAX = new global::System.Data.DataColumn("TAX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAX);
                this.columnMISC_UNIT_COST = new global::System.Data.DataColumn("MISC_UNIT_COST", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMISC_UNIT_COST);
                this.columnDISC_PERCENT = new global::System.Data.DataColumn("DISC_PERCENT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISC_PERCENT);
                // The six SPARE_NUM columns are all decimal and are added one after another,
                // taking indexes 13 to 18.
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
                // SPARE_DATE_1 is the only DateTime column on the line.
                this.columnSPARE_DATE_1 = new global::System.Data.DataColumn("SPARE_DATE_1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_DATE_1);
                // SPARE_STR is the last column added, at index 20, and the only string-typed
                // spare.
                this.columnSPARE_STR = new global::System.Data.DataColumn("SPARE_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPARE_STR);
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder below, so the cast always holds. The new row
            /// has DETAIL's schema but RowState Detached, and it is not counted in Rows until
            /// Rows.Add is called with it.
            /// </summary>
            public DETAILRow NewDETAILRow() {
                return ((DETAILRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this for each row it creates, so every row that DETAIL creates is a
            /// DETAILRow and can be cast to DETAILRow to use the typed properties.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DETAILRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type to use when it allocates row arrays. This lets those
            /// arrays, such as the one Select returns, be cast to DETAILRow[].
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(DETAILRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class HEADERRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed table taken once from this.Table when the row is built. Each property uses its
            /// column fields, so the row never looks a column up by name.
            /// </summary>
            private HEADERDataTable tableHEADER;

            /// <summary>
            /// The cast in the body requires the row to belong to a HEADERDataTable. A builder from
            /// a table of any other type makes construction throw InvalidCastException.
            /// </summary>
            internal HEADERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHEADER = ((HEADERDataTable)(this.Table));
            }

            /// <summary>
            /// UPDATE_INVOICE is read by unboxing the cell as bool. On a fresh row the cell holds
            /// DBNull, so reading it before any assignment throws StrongTypingException instead of
            /// returning false.
            /// </summary>
            public bool UPDATE_INVOICE {
                get {
                    try {
                        return ((bool)(this[this.tableHEADER.UPDATE_INVOICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Casting DBNull.Value to the property type throws InvalidCastException.
                        // This catch turns it into a StrongTypingException that names the column
                        // and table, and the first exception stays reachable as InnerException.
                        throw new global::System.Data.StrongTypingException("The value for column \'UPDATE_INVOICE\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                // The setter writes through the DataRow indexer. That updates the row's current
                // version and raises the table's ColumnChanging and ColumnChanged events before
                // the value is kept.
                set {
                    this[this.tableHEADER.UPDATE_INVOICEColumn] = value;
                }
            }

            /// <summary>
            /// INC_PRICE is a string, yet an unset cell still throws on read: casting DBNull.Value
            /// to string fails, so a missing value raises an exception rather than coming back as
            /// null.
            /// </summary>
            public string INC_PRICE {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.INC_PRICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'INC_PRICE\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.INC_PRICEColumn] = value;
                }
            }

            public string INC_WAREHOUSE {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.INC_WAREHOUSEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'INC_WAREHOUSE\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.INC_WAREHOUSEColumn] = value;
                }
            }

            public string CUSTOMER_SPECIFIC {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.CUSTOMER_SPECIFICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CUSTOMER_SPECIFIC\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.CUSTOMER_SPECIFICColumn] = value;
                }
            }

            public string ADDRESS_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.ADDRESS_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ADDRESS_TYPE\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.ADDRESS_TYPEColumn] = value;
                }
            }

            /// <summary>
            /// DELIV_NUM is passed in and out as decimal. An int assigned to it, such as 7, reaches
            /// the cell as 7m because the property type forces the conversion at compile time.
            /// </summary>
            public decimal DELIV_NUM {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.DELIV_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DELIV_NUM\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.DELIV_NUMColumn] = value;
                }
            }

            public string SUB_SET_NUM {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.SUB_SET_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUB_SET_NUM\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SUB_SET_NUMColumn] = value;
                }
            }

            public string SUPPLIED_LINE_NUMBERS {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.SUPPLIED_LINE_NUMBERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SUPPLIED_LINE_NUMBERS\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SUPPLIED_LINE_NUMBERSColumn] = value;
                }
            }

            /// <summary>
            /// CALCULATETAX is a string property even though its name reads like a switch. The
            /// getter casts whatever the cell holds to string and throws if the cell is DBNull.
            /// </summary>
            public string CALCULATETAX {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.CALCULATETAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CALCULATETAX\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.CALCULATETAXColumn] = value;
                }
            }

            /// <summary>
            /// WEBORDERID is decimal as well. Reading it on a row where it was never set throws, so
            /// code that copies it between rows should test the cell with IsNull first.
            /// </summary>
            public decimal WEBORDERID {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.WEBORDERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WEBORDERID\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.WEBORDERIDColumn] = value;
                }
            }

            /// <summary>
            /// HEADER and DETAIL each have their own DEBTOR, BRANCH, WAREHOUSE and CUST_ORDER
            /// cells. Setting one on the header row writes only that row's cell, so every DETAIL
            /// row needs its own value.
            /// </summary>
            public string DEBTOR {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.DEBTORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEBTOR\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.DEBTORColumn] = value;
                }
            }

            public string BRANCH {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.BRANCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BRANCH\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.BRANCHColumn] = value;
                }
            }

            public string SALES_BRANCH {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.SALES_BRANCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SALES_BRANCH\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SALES_BRANCHColumn] = value;
                }
            }

            /// <summary>
            /// DATE_RAISED is returned by unboxing the stored DateTime. The setter passes the
            /// caller's DateTime to the indexer unchanged and does no Kind or time zone handling of
            /// its own.
            /// </summary>
            public global::System.DateTime DATE_RAISED {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHEADER.DATE_RAISEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DATE_RAISED\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.DATE_RAISEDColumn] = value;
                }
            }

            /// <summary>
            /// CUST_ORDER on the header is a separate cell from CUST_ORDER on each line, and these
            /// accessors copy nothing between the two.
            /// </summary>
            public string CUST_ORDER {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.CUST_ORDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CUST_ORDER\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.CUST_ORDERColumn] = value;
                }
            }

            public string COMMENT1 {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.COMMENT1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMMENT1\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.COMMENT1Column] = value;
                }
            }

            public string COMMENT2 {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.COMMENT2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMMENT2\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.COMMENT2Column] = value;
                }
            }

            public string CONTACT {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.CONTACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CONTACT\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.CONTACTColumn] = value;
                }
            }

            public string SALESMAN {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.SALESMANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SALESMAN\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SALESMANColumn] = value;
                }
            }

            public string WAREHOUSE {
                get {
                    try {
                        return ((string)(this[this.tableHEADER.WAREHOUSEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WAREHOUSE\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.WAREHOUSEColumn] = value;
                }
            }

            /// <summary>
            /// EXCHANGE_RATE goes in and out as decimal, so a rate such as 0.6543m keeps its exact
            /// base-10 digits.
            /// </summary>
            public decimal EXCHANGE_RATE {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.EXCHANGE_RATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXCHANGE_RATE\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.EXCHANGE_RATEColumn] = value;
                }
            }

            /// <summary>
            /// The header's DISC_PERCENT is read and written on its own. Nothing in these accessors
            /// takes it from the lines' DISC_PERCENT cells or pushes it to them.
            /// </summary>
            public decimal DISC_PERCENT {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.DISC_PERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISC_PERCENT\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.DISC_PERCENTColumn] = value;
                }
            }

            /// <summary>
            /// AGE is the only short property. Unboxing demands that the stored object be exactly a
            /// short. A literal such as 30 can be assigned because an in-range int constant
            /// converts to short; a non-constant int needs an explicit cast, and an out-of-range
            /// cast wraps, so (short)40000 gives -25536.
            /// </summary>
            public short AGE {
                get {
                    try {
                        return ((short)(this[this.tableHEADER.AGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.AGEColumn] = value;
                }
            }

            /// <summary>
            /// The six SPARE_NUM properties on HEADER read and write decimals the same way. Like
            /// the other typed getters, an unset one throws instead of returning 0.
            /// </summary>
            public decimal SPARE_NUM_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.SPARE_NUM_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_1\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SPARE_NUM_1Column] = value;
                }
            }

            public decimal SPARE_NUM_2 {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.SPARE_NUM_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_2\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SPARE_NUM_2Column] = value;
                }
            }

            public decimal SPARE_NUM_3 {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.SPARE_NUM_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_3\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SPARE_NUM_3Column] = value;
                }
            }

            public decimal SPARE_NUM_4 {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.SPARE_NUM_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_4\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SPARE_NUM_4Column] = value;
                }
            }

            public decimal SPARE_NUM_5 {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.SPARE_NUM_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_5\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SPARE_NUM_5Column] = value;
                }
            }

            public decimal SPARE_NUM_6 {
                get {
                    try {
                        return ((decimal)(this[this.tableHEADER.SPARE_NUM_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_6\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SPARE_NUM_6Column] = value;
                }
            }

            /// <summary>
            /// SPARE_DATE_1 follows DATE_RAISED: an unset cell throws StrongTypingException and
            /// does not return DateTime.MinValue.
            /// </summary>
            public global::System.DateTime SPARE_DATE_1 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHEADER.SPARE_DATE_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_DATE_1\' in table \'HEADER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEADER.SPARE_DATE_1Column] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DETAILRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed DETAIL table cached from this.Table at construction. It holds the column
            /// fields that every line property indexes with.
            /// </summary>
            private DETAILDataTable tableDETAIL;

            /// <summary>
            /// DETAILDataTable.NewRowFromBuilder creates rows through this constructor, so the cast
            /// of this.Table to DETAILDataTable holds for rows that table creates.
            /// </summary>
            internal DETAILRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDETAIL = ((DETAILDataTable)(this.Table));
            }

            /// <summary>
            /// The line properties index with DETAIL's column fields, which
            /// DETAILDataTable.InitVars rebinds on a clone. Rows of a cloned table therefore reach
            /// the clone's columns.
            /// </summary>
            public string CUST_ORDER {
                get {
                    try {
                        return ((string)(this[this.tableDETAIL.CUST_ORDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CUST_ORDER\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.CUST_ORDERColumn] = value;
                }
            }

            public decimal LINE_NUMBER {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.LINE_NUMBERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LINE_NUMBER\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.LINE_NUMBERColumn] = value;
                }
            }

            public string DEBTOR {
                get {
                    try {
                        return ((string)(this[this.tableDETAIL.DEBTORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEBTOR\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.DEBTORColumn] = value;
                }
            }

            public string BRANCH {
                get {
                    try {
                        return ((string)(this[this.tableDETAIL.BRANCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BRANCH\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.BRANCHColumn] = value;
                }
            }

            public string WAREHOUSE {
                get {
                    try {
                        return ((string)(this[this.tableDETAIL.WAREHOUSEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WAREHOUSE\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.WAREHOUSEColumn] = value;
                }
            }

            /// <summary>
            /// ITEM is a plain string cell. Any string can be assigned, and reading it throws only
            /// when the cell is DBNull.
            /// </summary>
            public string ITEM {
                get {
                    try {
                        return ((string)(this[this.tableDETAIL.ITEMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ITEM\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.ITEMColumn] = value;
                }
            }

            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableDETAIL.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DESCRIPTION\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.DESCRIPTIONColumn] = value;
                }
            }

            /// <summary>
            /// QUANTITY is decimal, so 0.5m is kept exactly. The setter places no limit on the
            /// sign, so a negative quantity is stored as given.
            /// </summary>
            public decimal QUANTITY {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.QUANTITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QUANTITY\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.QUANTITYColumn] = value;
                }
            }

            public decimal PRICE_CODE {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.PRICE_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRICE_CODE\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.PRICE_CODEColumn] = value;
                }
            }

            /// <summary>
            /// PRICE and the other money cells are stored as given. The row computes nothing from
            /// them, so a line with QUANTITY 2 and PRICE 5.00 has no line total unless a caller
            /// works one out.
            /// </summary>
            public decimal PRICE {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.PRICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRICE\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.PRICEColumn] = value;
                }
            }

            /// <summary>
            /// TAX is its own decimal cell. The row neither computes it from PRICE nor checks it
            /// against PRICE.
            /// </summary>
            public decimal TAX {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.TAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TAX\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.TAXColumn] = value;
                }
            }

            public decimal MISC_UNIT_COST {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.MISC_UNIT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MISC_UNIT_COST\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.MISC_UNIT_COSTColumn] = value;
                }
            }

            /// <summary>
            /// The setter neither scales nor limits the line's DISC_PERCENT, so 12.5m is stored and
            /// read back as 12.5m.
            /// </summary>
            public decimal DISC_PERCENT {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.DISC_PERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISC_PERCENT\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.DISC_PERCENTColumn] = value;
                }
            }

            /// <summary>
            /// The six SPARE_NUM properties on the line match the six decimal columns at indexes 13
            /// to 18. Reading any one that was never set throws.
            /// </summary>
            public decimal SPARE_NUM_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.SPARE_NUM_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_1\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.SPARE_NUM_1Column] = value;
                }
            }

            public decimal SPARE_NUM_2 {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.SPARE_NUM_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_2\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.SPARE_NUM_2Column] = value;
                }
            }

            public decimal SPARE_NUM_3 {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.SPARE_NUM_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_3\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.SPARE_NUM_3Column] = value;
                }
            }

            public decimal SPARE_NUM_4 {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.SPARE_NUM_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_4\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.SPARE_NUM_4Column] = value;
                }
            }

            public decimal SPARE_NUM_5 {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.SPARE_NUM_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_5\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.SPARE_NUM_5Column] = value;
                }
            }

            public decimal SPARE_NUM_6 {
                get {
                    try {
                        return ((decimal)(this[this.tableDETAIL.SPARE_NUM_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_NUM_6\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.SPARE_NUM_6Column] = value;
                }
            }

            /// <summary>
            /// SPARE_DATE_1 is the only DateTime on the line and matches the typeof(DateTime)
            /// column from InitClass. A read of an unset cell throws.
            /// </summary>
            public global::System.DateTime SPARE_DATE_1 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDETAIL.SPARE_DATE_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SPARE_DATE_1\' in table \'DETAIL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDETAIL.SPARE_DATE_1Column] = value;
                }
            }
        }
    }
}
