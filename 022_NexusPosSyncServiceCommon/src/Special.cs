/*
 * Models a product price special stored in the PosOnSpecial table, editable through a bound UI.
 * LoadAll reads the undeleted, undated specials together with each product's tax flag. The
 * property setters keep the ex-tax and inc-tax prices in step through one tax rate and mark the
 * object dirty. Save then inserts new specials and updates changed ones, and Delete marks rows
 * deleted by ID instead of removing them. PropertyChanged fires for an edited property and again
 * for the price recomputed from it.
 */
namespace NexusPosSyncServiceCommon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using Microsoft.VisualBasic.CompilerServices;

    public class Special : INotifyPropertyChanged
    {
        // Events
        public event PropertyChangedEventHandler PropertyChanged;

        // Methods
        public Special(string strProductCode, bool blnTaxable, decimal decPriceExTax, bool blnEnabled, decimal decTaxRate)
        {
            this.m_strProductCode = strProductCode;
            // The tax flag is stored as a decimal: true becomes a non-zero value and false becomes
            // zero, and Convert.ToBoolean reads any non-zero value as true.
            this.m_decTaxable = Conversions.ToDecimal(blnTaxable);
            this.m_decTaxRate = decTaxRate;
            this.m_decPriceExTax = decPriceExTax;
            this.m_blnEnabled = blnEnabled;
            this.m_blnIsNew = true;
            if (Convert.ToBoolean(this.m_decTaxable))
            {
                this.m_decPriceIncTax = this.m_decPriceExTax * (decimal.One + this.m_decTaxRate);
            }
            else
            {
                this.m_decPriceIncTax = this.m_decPriceExTax;
            }
        }

        /// <summary>
        /// Rebuilds a saved special from a row of the select query. The inc-tax price is the stored
        /// value and the ex-tax price is derived from it, e.g. 115 at rate 0.15 gives 100 when
        /// taxable. The object is neither new nor dirty, so Save skips it until a setter changes
        /// it.
        /// </summary>
        private Special(SqlDataReader drReader, decimal decTaxRate)
        {
            this.m_intID = Conversions.ToInteger(drReader["ID"]);
            this.m_strProductCode = Conversions.ToString(drReader["ProductCode"]);
            // Taxable comes from the product's fldProductTax column through the join, not from
            // PosOnSpecial, and neither the insert nor the update writes it.
            this.m_decTaxable = Conversions.ToDecimal(drReader["Taxable"]);
            this.m_decPriceIncTax = Conversions.ToDecimal(drReader["PriceIncTax"]);
            this.m_blnEnabled = Conversions.ToBoolean(drReader["Enabled"]);
            this.m_decPriceExTax = Convert.ToBoolean(this.m_decTaxable) ? (this.m_decPriceIncTax / (decimal.One + decTaxRate)) : this.m_decPriceIncTax;
            this.m_decTaxRate = decTaxRate;
        }

        private static SqlCommand CreateDeleteCommand(SqlConnection scConnection)
        {
            // This is a soft delete: the row stays with IsDeleted = 1, and the select query then
            // filters it out.
            string cmdText = "UPDATE [PosOnSpecial] SET [IsDeleted] = 1 WHERE [ID] = @ID";
            // The parameter is created without a value; SetParamsDelete fills it before each
            // execution, so one command serves the whole list.
            return new SqlCommand(cmdText, scConnection) { Parameters = { { "@ID", SqlDbType.Int } } };
        }

        private static SqlCommand CreateInsertCommand(SqlConnection scConnection)
        {
            // The dates are written as NULL and IsDeleted as 0, matching what the select query
            // loads. The trailing SELECT SCOPE_IDENTITY() returns the new row's ID, which Save
            // reads through ExecuteScalar.
            string cmdText = "INSERT INTO [PosOnSpecial] ([ProductCode], [DateStart], [DateEnd], [PriceIncTax], [Enabled], [IsDeleted]) VALUES (@ProductCode, NULL, NULL, @PriceIncTax, @Enabled, 0); SELECT SCOPE_IDENTITY();";
            return new SqlCommand(cmdText, scConnection) { 
                Parameters = { 
                    { "@ProductCode", SqlDbType.VarChar },
                    { "@PriceIncTax", SqlDbType.Money },
                    { "@Enabled", SqlDbType.Bit }
                 }
             };
        }

        private static SqlCommand CreateSelectCommand(SqlConnection scConnection)
        {
            // Loads only rows that are not deleted and have no start or end date. The inner join
            // drops specials whose product code has no Product row. Results are ordered by product
            // code.
            string cmdText = "SELECT s.[ID], s.[ProductCode], p.[fldProductTax] AS [Taxable], s.[PriceIncTax], s.[Enabled]\r\nFROM [PosOnSpecial] s\r\nINNER JOIN [Product] p ON p.[fldProductCode] = s.[ProductCode]\r\nWHERE s.[IsDeleted] = 0 AND s.[DateStart] IS NULL AND s.[DateEnd] IS NULL\r\nORDER BY s.[ProductCode] ASC";
            return new SqlCommand(cmdText, scConnection);
        }

        private static SqlCommand CreateUpdateCommand(SqlConnection scConnection)
        {
            // Rewrites every editable column of the row with this ID and resets both dates to
            // NULL.
            string cmdText = "UPDATE [PosOnSpecial] SET [ProductCode] = @ProductCode, [DateStart] = NULL, [DateEnd] = NULL, [PriceIncTax] = @PriceIncTax, [Enabled] = @Enabled WHERE [ID] = @ID";
            return new SqlCommand(cmdText, scConnection) { 
                Parameters = { 
                    { "@ID", SqlDbType.Int },
                    { "@ProductCode", SqlDbType.VarChar },
                    { "@PriceIncTax", SqlDbType.Money },
                    { "@Enabled", SqlDbType.Bit }
                 }
             };
        }

        /// <summary>
        /// Reuses one command, setting the ID and executing once per special. The specials stay in
        /// the caller's list with their in-memory state unchanged, and an empty list runs no query.
        /// </summary>
        public static void Delete(SqlConnection scConnection, List<Special> lstSpecials)
        {
            using (SqlCommand scCommand = CreateDeleteCommand(scConnection))
            {
                List<Special>.Enumerator enumerator = lstSpecials.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        enumerator.Current.SetParamsDelete(scCommand);
                        scCommand.ExecuteNonQuery();
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
        }

        /// <summary>
        /// Needs an open connection. The same tax rate is applied to every loaded special to derive
        /// its ex-tax price, and each special keeps that rate for later setter recalculations.
        /// </summary>
        public static List<Special> LoadAll(SqlConnection scConnection, decimal decTaxRate)
        {
            List<Special> lstSpecials = new List<Special>();
            using (SqlCommand cmdCommand = CreateSelectCommand(scConnection))
            {
                using (SqlDataReader drReader = cmdCommand.ExecuteReader())
                {
                    try
                    {
                        while (drReader.Read())
                        {
                            lstSpecials.Add(new Special(drReader, decTaxRate));
                        }
                    }
                    finally
                    {
                        drReader.Close();
                    }
                }
            }
            return lstSpecials;
        }

        private void RaisePropertyChanged(string strPropertyName)
        {
            PropertyChangedEventHandler propertyChangedEvent = this.PropertyChanged;
            if (propertyChangedEvent != null)
            {
                propertyChangedEvent(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }

        /// <summary>
        /// First sorts the collection into new and dirty specials, then runs one insert command for
        /// all the new ones and one update command for all the dirty ones. A new special takes only
        /// the insert path, even when also dirty, because the insert writes all its stored fields.
        /// If an exception stops the loop partway, rows already written stay in the table with
        /// their flags cleared, while the remaining specials keep their flags.
        /// </summary>
        public static void Save(SqlConnection scConnection, ICollection<Special> lstSpecials)
        {
            List<Special> lstNew = new List<Special>();
            List<Special> lstDirty = new List<Special>();
            IEnumerator<Special> enumAll = lstSpecials.GetEnumerator();
            try
            {
                while (enumAll.MoveNext())
                {
                    Special current = enumAll.Current;
                    if (current.m_blnIsNew)
                    {
                        lstNew.Add(current);
                        continue;
                    }
                    if (current.m_blnIsDirty)
                    {
                        lstDirty.Add(current);
                    }
                }
            }
            finally
            {
                if (enumAll != null)
                {
                    enumAll.Dispose();
                }
            }
            if (lstNew.Count > 0)
            {
                using (SqlCommand scCommand = CreateInsertCommand(scConnection))
                {
                    List<Special>.Enumerator enumerator = lstNew.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            Special current;
                            current = enumerator.Current;
                            current.SetParamsInsert(scCommand);
                            // ExecuteScalar returns the SCOPE_IDENTITY value, which becomes the ID
                            // that later updates and deletes use; setting ID also raises
                            // PropertyChanged for it.
                            current.ID = Conversions.ToInteger(scCommand.ExecuteScalar());
                            // Clearing both flags after the write keeps the next Save from
                            // inserting the same special again.
                            current.m_blnIsNew = false;
                            current.m_blnIsDirty = false;
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
            }
            if (lstDirty.Count > 0)
            {
                using (SqlCommand scCommand = CreateUpdateCommand(scConnection))
                {
                    List<Special>.Enumerator enumDirty = lstDirty.GetEnumerator();
                    try
                    {
                        while (enumDirty.MoveNext())
                        {
                            Special current;
                            current = enumDirty.Current;
                            current.SetParamsUpdate(scCommand);
                            scCommand.ExecuteNonQuery();
                            current.m_blnIsDirty = false;
                        }
                    }
                    finally
                    {
                        enumDirty.Dispose();
                    }
                }
            }
        }

        private void SetParamsDelete(SqlCommand scCommand)
        {
            scCommand.Parameters["@ID"].Value = this.m_intID;
        }

        private void SetParamsInsert(SqlCommand scCommand)
        {
            scCommand.Parameters["@ProductCode"].Value = this.m_strProductCode;
            // The price is rounded to two places for the Money column, e.g. 114.9885 is sent as
            // 114.99; midpoints round to even.
            scCommand.Parameters["@PriceIncTax"].Value = Math.Round(this.m_decPriceIncTax, 2);
            scCommand.Parameters["@Enabled"].Value = this.m_blnEnabled;
        }

        private void SetParamsUpdate(SqlCommand scCommand)
        {
            scCommand.Parameters["@ID"].Value = this.m_intID;
            scCommand.Parameters["@ProductCode"].Value = this.m_strProductCode;
            scCommand.Parameters["@PriceIncTax"].Value = Math.Round(this.m_decPriceIncTax, 2);
            scCommand.Parameters["@Enabled"].Value = this.m_blnEnabled;
        }

        // Properties
        [Browsable(false)]
        public int ID
        {
            get
            {
                return this.m_intID;
            }
            private set
            {
                if (!object.Equals(this.m_intID, value))
                {
                    this.m_intID = value;
                    RaisePropertyChanged("ID");
                }
            }
        }

        public string ProductCode
        {
            get
            {
                return this.m_strProductCode;
            }
            set
            {
                // Assigning the same code again neither marks the special dirty nor raises
                // PropertyChanged.
                if (!object.Equals(this.m_strProductCode, value))
                {
                    this.m_strProductCode = value;
                    this.m_blnIsDirty = true;
                    RaisePropertyChanged("ProductCode");
                }
            }
        }

        public bool Taxable
        {
            get
            {
                return Convert.ToBoolean(this.m_decTaxable);
            }
            set
            {
                if (!object.Equals(this.m_decTaxable, value))
                {
                    this.m_decTaxable = Conversions.ToDecimal(value);
                    this.m_blnIsDirty = true;
                    RaisePropertyChanged("Taxable");
                    // Changing the tax flag keeps the ex-tax price and recomputes the inc-tax one,
                    // e.g. ex-tax 100 at rate 0.15 goes from 100 to 115 inc tax when the special
                    // is made taxable.
                    if (Convert.ToBoolean(this.m_decTaxable))
                    {
                        this.m_decPriceIncTax = this.m_decPriceExTax * (decimal.One + this.m_decTaxRate);
                    }
                    else
                    {
                        this.m_decPriceIncTax = this.m_decPriceExTax;
                    }
                    RaisePropertyChanged("PriceIncTax");
                }
            }
        }

        public decimal PriceExTax
        {
            get
            {
                return this.m_decPriceExTax;
            }
            set
            {
                if (!object.Equals(this.m_decPriceExTax, value))
                {
                    this.m_decPriceExTax = value;
                    this.m_blnIsDirty = true;
                    RaisePropertyChanged("PriceExTax");
                    // Here the ex-tax price is the input and the inc-tax price follows, so two
                    // events are raised: PriceExTax, then PriceIncTax.
                    if (Convert.ToBoolean(this.m_decTaxable))
                    {
                        this.m_decPriceIncTax = this.m_decPriceExTax * (decimal.One + this.m_decTaxRate);
                    }
                    else
                    {
                        this.m_decPriceIncTax = this.m_decPriceExTax;
                    }
                    RaisePropertyChanged("PriceIncTax");
                }
            }
        }

        public decimal PriceIncTax
        {
            get
            {
                // Reads round to two places while the field keeps full precision for later
                // conversions, e.g. 99.99 ex tax at rate 0.15 is stored as 114.9885 and reads as
                // 114.99.
                return Math.Round(this.m_decPriceIncTax, 2);
            }
            set
            {
                // The comparison is against the unrounded field, so setting back the rounded value
                // shown by the getter, e.g. 114.99 over a stored 114.9885, still counts as a
                // change and marks the special dirty.
                if (!object.Equals(this.m_decPriceIncTax, value))
                {
                    this.m_decPriceIncTax = value;
                    this.m_blnIsDirty = true;
                    RaisePropertyChanged("PriceIncTax");
                    if (Convert.ToBoolean(this.m_decTaxable))
                    {
                        // The inc-tax price now drives the ex-tax one, e.g. 115 at rate 0.15 gives
                        // 100 when taxable.
                        this.m_decPriceExTax = this.m_decPriceIncTax / (decimal.One + this.m_decTaxRate);
                    }
                    else
                    {
                        this.m_decPriceExTax = this.m_decPriceIncTax;
                    }
                    RaisePropertyChanged("PriceExTax");
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return this.m_blnEnabled;
            }
            set
            {
                if (!object.Equals(this.m_blnEnabled, value))
                {
                    this.m_blnEnabled = value;
                    this.m_blnIsDirty = true;
                    RaisePropertyChanged("Enabled");
                }
            }
        }

        // Fields
        private int m_intID;
        private string m_strProductCode;
        /// <summary>
        /// The tax flag is kept as a decimal; zero means not taxable.
        /// </summary>
        private decimal m_decTaxable;
        private decimal m_decPriceExTax;
        private decimal m_decPriceIncTax;
        private bool m_blnEnabled;
        /// <summary>
        /// The rate is a fraction, used as 1 + rate in every price conversion, e.g. 0.15 multiplies
        /// by 1.15.
        /// </summary>
        private decimal m_decTaxRate;
        /// <summary>
        /// True until the special has been inserted; it routes the special to the INSERT path in
        /// Save.
        /// </summary>
        private bool m_blnIsNew;
        /// <summary>
        /// Set by the property setters and cleared by Save after a write; Save updates only
        /// specials that are dirty and not new.
        /// </summary>
        private bool m_blnIsDirty;
    }
}
