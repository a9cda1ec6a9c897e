/*
 * Holds the sync service's settings as one lazily created, shared object that is read from and
 * written to XML files under the machine-wide application data folder. The first read of Instance
 * calls the parameterless LoadSettings. That method tries the main file, then the backup copy, and
 * finally falls back to constructor defaults, which it writes out. SaveSettings serializes the
 * current object to the main file and then copies that file over the backup, so both files hold
 * the last save that finished. The static UseTrain flag picks a separate set of file names and a
 * separate log folder. It must be set before Instance is first read, because the loaded object is
 * cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Valtatia.Logging;
using Valtatia.PropertyGridEditors;
using Microsoft.VisualBasic.CompilerServices;

namespace NexusPosSyncServiceCommon
{
    /// <summary>
    /// XmlSerializer writes every public read-write property and the get-only lists of this class
    /// as XML elements. It needs the public parameterless constructor below, which also supplies
    /// the defaults for elements missing from a file.
    /// </summary>
    public class SettingsStore
    {
        /// <summary>
        /// SettingsFile, SettingsFileBackup and ApplicationLogFolder read this flag on every call.
        /// Instance, however, caches its first load, so changing the flag later changes where
        /// SaveSettings writes without reloading the values held in memory. Being static, it is
        /// never written to the XML.
        /// </summary>
        public static bool UseTrain { get; set; } = false;
        /// <summary>
        /// Backing field for Instance. It is null until the first read and then holds the object
        /// that every later read returns.
        /// </summary>
        private static SettingsStore ms_ssSettings = null;
        /// <summary>
        /// The first read runs LoadSettings and caches the result, so the settings files are read
        /// once per process for as long as this field stays set.
        /// </summary>
        public static SettingsStore Instance
        {
            get
            {
                // On the first read the field is null and the file-backed load runs; after that
                // the cached object is reused.
                if (ms_ssSettings == null)
                {
                    ms_ssSettings = LoadSettings();
                }
                return ms_ssSettings;
            }
        }

        /// <summary>
        /// A PropertyGrid reads the Category, Description and Editor attributes on this and the
        /// following properties to group, explain and edit each setting; XmlSerializer ignores
        /// them. This property has no Category, so it appears under the grid's default group.
        /// </summary>
        [Description("Specifies the logging level for logging events to the file system.")]
        public LogLevel LogLevel { get; set; }

        [Category("Plant Control System")]
        [Description("Specifies the database connection string to use when connecting to the PCS database.")]
        [Editor(typeof(ConnectionStringEditor), typeof(UITypeEditor))]
        public string ConnectionString { get; set; }

        /// <summary>
        /// Stored as a decimal, so a rate such as 0.1 is written and read back as the exact text
        /// 0.1. The constructor sets 0.1 as the default.
        /// </summary>
        [Category("Plant Control System")]
        [Description("Tax rate to use when exporting sales, as a multiplier of the non-tax total. 10% tax should be 0.1.")]
        public decimal TaxRate { get; set; }

        [Category("Plant Control System")]
        [Description("ProductTypeID to use when importing new products into PCS.")]
        public int DefaultProductTypeID { get; set; }

        [Category("Plant Control System")]
        [Description("ProductCategoryID to use when importing new products into PCS.")]
        public long DefaultProductCategoryID { get; set; }

        /// <summary>
        /// The enable flags and the folder settings below work in pairs. The folders default to
        /// empty strings, so turning a flag on without choosing a folder leaves the matching path
        /// empty.
        /// </summary>
        [Category("Nexus Logging")]
        [Description("When true, any error results returned from Nexus will be saved to the [NexusErrorExportFolder] folder.")]
        public bool NexusErrorExportEnable { get; set; }

        [Category("Nexus Logging")]
        [Description("When true, any success results returned from Nexus will be saved to the [NexusSuccessExportFolder] folder.")]
        public bool NexusSuccessExportEnable { get; set; }

        [Category("Nexus Logging")]
        [Description("Specifies the folder to save export errors to.")]
        [Editor(typeof(FolderBrowserEditor), typeof(UITypeEditor))]
        public string NexusErrorExportFolder { get; set; }

        [Category("Nexus Logging")]
        [Description("Specifies the folder to save export successes to.")]
        [Editor(typeof(FolderBrowserEditor), typeof(UITypeEditor))]
        public string NexusSuccessExportFolder { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, payments will be uploaded to Nexus as receipts against the invoice.")]
        public bool NexusEnablePayments { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, refunds will be sent to Nexus as credit notes.")]
        public bool NexusEnableRefunds { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will reactivate any inactive PCS products that are found in Nexus.")]
        public bool NexusSyncAllowProductReactivation { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will inactivate any PCS products that are not found in Nexus.")]
        public bool NexusSyncAllowProductInactivation { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will add any missing Nexus products to PCS.")]
        public bool NexusSyncAllowProductCreation { get; set; }

        /// <summary>
        /// The constructor also sets each of the per-field update flags that follow to true, so by
        /// default every product field is eligible for update.
        /// </summary>
        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS products. Disabling this will disable all product updates.")]
        public bool NexusSyncAllowProductUpdate { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product barcodes.")]
        public bool NexusSyncAllowProductUpdateBarcode { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product brands (grades).")]
        public bool NexusSyncAllowProductUpdateBrand { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product descriptions.")]
        public bool NexusSyncAllowProductUpdateDescription { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product taxable status.")]
        public bool NexusSyncAllowProductUpdateTaxable { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product weight-based status.")]
        public bool NexusSyncAllowProductUpdateWeightBased { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product prices.")]
        public bool NexusSyncAllowProductUpdatePrice { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product CustCode values.")]
        public bool NexusSyncAllowProductUpdateCustCode { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS product stock levels.")]
        public bool NexusSyncAllowProductUpdateLevel { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, sales will be exported to Nexus.")]
        public bool NexusSyncEnableSaleExportSchedule { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, shift cash-ups will exported to Nexus.")]
        public bool NexusSyncEnableShiftExportSchedule { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, products will be imported from Nexus.")]
        public bool NexusSyncEnableProductImportSchedule { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, customers will be imported from Nexus.")]
        public bool NexusSyncEnableCustomerImportSchedule { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will reactivate any inactive PCS customers that are found in Nexus.")]
        public bool NexusSyncAllowCustomerReactivation { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will inactivate any PCS customers that are not found in Nexus.")]
        public bool NexusSyncAllowCustomerInactivation { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will add any missing Nexus customers to PCS.")]
        public bool NexusSyncAllowCustomerCreation { get; set; }

        [Category("Nexus Sync")]
        [Description("When true, the sync process will update PCS customers.")]
        public bool NexusSyncAllowCustomerUpdate { get; set; }

        /// <summary>
        /// The constructor sets Version_10 as the default. XmlSerializer writes the enum member's
        /// name, not its number, into the file.
        /// </summary>
        [Category("Nexus")]
        [Description("The version of the Nexus libraries to use.")]
        public NexusVersionEnum NexusVersion { get; set; }

        [Category("Nexus")]
        [Description("Specifies the database connection string to use when importing products from Nexus.")]
        [Editor(typeof(ConnectionStringEditor), typeof(UITypeEditor))]
        public string NexusConnectionString { get; set; }

        /// <summary>
        /// The constructor defaults this to the folder holding the running assembly, so the default
        /// is already a folder path with no file name.
        /// </summary>
        [Category("Nexus")]
        [Description("Specifies the path to the Nexus PFX.INI file to load into the Nexus interface. This is the path to where the file is stored, not the path to the file itself (do not include file name).")]
        public string NexusINIPath { get; set; }

        [Category("Nexus")]
        [Description("This value will be prepended to the CUST_ORDER field for any sales sent to Nexus. Resulting format is {NexusCustOrderPrefix}{SaleID}.")]
        public string NexusCustOrderPrefix { get; set; }

        [Category("Nexus")]
        [Description("This value will be prepended to the CUST_ORDER field for any credit notes sent to Nexus. Resulting format is {NexusCustOrderCreditPrefix}{SaleID}.")]
        public string NexusCustOrderCreditPrefix { get; set; }

        [Category("Nexus")]
        [Description("When true, items in a refund sale will be returned to stock.")]
        public bool NexusRefundReturnToStock { get; set; }

        [Category("Nexus")]
        [Description("This determines the source for the BRANCH field in Nexus invoices.")]
        public NexusOrderBranchSourceEnum NexusBranchCodeSource { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the BRANCH field in Nexus invoices when NexusBranchCodeSource is set to StaticValue.")]
        public string NexusBranchCode { get; set; }

        [Category("Nexus")]
        [Description("This determines the source for the SALES_BRANCH field in Nexus invoices.")]
        public NexusOrderBranchSourceEnum NexusSalesBranchCodeSource { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the SALES_BRANCH field in Nexus invoices when NexusSalesBranchCodeSource is set to StaticValue.")]
        public string NexusSalesBranchCode { get; set; }

        [Category("Nexus")]
        [Description("This value is the WAREHOUSE field sent to Nexus.")]
        public string NexusWarehouseCode { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the payment type sent to Nexus for cash payments.")]
        public string NexusReceiptTypePaymentCash { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the payment type sent to Nexus for EFTPOS payments.")]
        public string NexusReceiptTypePaymentEft { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the payment type sent to Nexus for voucher payments.")]
        public string NexusReceiptTypePaymentVoucher { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the payment type sent to Nexus for cheque payments.")]
        public string NexusReceiptTypePaymentCheque { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the payment type sent to Nexus for gift card payments.")]
        public string NexusReceiptTypePaymentGiftCard { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the payment type sent to Nexus for account debits.")]
        public string NexusReceiptTypePaymentAccount { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the payment type sent to Nexus for other payment types.")]
        public string NexusReceiptTypePaymentOther { get; set; }

        [Category("Nexus")]
        [Description("This determines the source for the CONTACT field in Nexus invoices.")]
        public NexusOrderContactSourceEnum NexusOrderContactSource { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the CONTACT field in Nexus invoices when NexusOrderContactSource is set to StaticValue.")]
        public string NexusOrderContactStaticValue { get; set; }

        [Category("Nexus")]
        [Description("This value is used to determine where PCS's CustCode value comes from in Nexus.")]
        public NexusProductBarcodePrefixSourceEnum NexusProductBarcodePrefixSource { get; set; }

        [Category("Nexus")]
        [Description("This determines the source for the DEBTOR field in Nexus invoices.")]
        public NexusOrderContactSourceEnum NexusOrderDebtorSource { get; set; }

        [Category("Nexus")]
        [Description("This value is used for the DEBTOR field in Nexus invoices when NexusOrderDebtorSource is set to StaticValue.")]
        public string NexusOrderDebtorStaticValue { get; set; }

        [Category("Nexus Payments")]
        [Description("This determines the source for the debtor for Nexus payments.")]
        public NexusOrderPaymentDebtorSourceEnum NexusOrderPaymentDebtorSource { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to StaticValue.")]
        public string NexusOrderPaymentDebtorStaticValue { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to PerPaymentType and the payment process is unknown/other.")]
        public string NexusOrderPaymentDebtorProcessUnknown { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to PerPaymentType and the payment process is cash.")]
        public string NexusOrderPaymentDebtorProcessCash { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to PerPaymentType and the payment process is EFTPOS.")]
        public string NexusOrderPaymentDebtorProcessEft { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to PerPaymentType and the payment process is cheque.")]
        public string NexusOrderPaymentDebtorProcessCheque { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to PerPaymentType and the payment process is voucher.")]
        public string NexusOrderPaymentDebtorProcessVoucher { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to PerPaymentType and the payment process is account.")]
        public string NexusOrderPaymentDebtorProcessAccount { get; set; }

        [Category("Nexus Payments")]
        [Description("This value is used for the debtor in Nexus payments when NexusOrderPaymentDebtorSource is set to PerPaymentType and the payment process is gift card.")]
        public string NexusOrderPaymentDebtorProcessGiftCard { get; set; }

        /// <summary>
        /// This list is get-only with an initializer, so XmlSerializer cannot assign a new list. On
        /// load it adds the saved entries to this existing empty list, and the grid edits the same
        /// list in place.
        /// </summary>
        [Category("Nexus")]
        [Description("This is a list of POS terminal names and the associated Nexus user that should be used with each terminal.")]
        public List<SettingsTerminalUser> NexusTerminalUsers { get; } = new List<SettingsTerminalUser>();

        [Category("Nexus")]
        [Description("This determines the debtor code used when checking for discounted products.")]
        public string NexusDiscountDebtor { get; set; }

        /// <summary>
        /// The constructor sets 1. Nothing in this class checks that a loaded or edited value stays
        /// between 1 and 15.
        /// </summary>
        [Category("Nexus")]
        [Description("Which price level (1 to 15) to use for the base, non-discount price of products.")]
        public int NexusPriceLevel { get; set; }

        /// <summary>
        /// The editor is given as an assembly-qualified type-name string rather than a typeof, so
        /// this class needs no compile-time reference to the assembly that holds that editor.
        /// </summary>
        [Category("Nexus Product Filters")]
        [Description("Products downloaded from Nexus use these values to filter the STATUS column. Leave empty to not filter this column.")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<string> NexusProductStatusFilter { get; } = new List<string>();

        [Category("Nexus Product Filters")]
        [Description("When True, the filter specified by NexusProductStatusFilter is inverted, returning record that DON'T match.")]
        public bool NexusProductStatusFilterInvert { get; set; }

        [Category("Nexus Product Filters")]
        [Description("Products downloaded from Nexus use these values to filter the TYPE column. Leave empty to not filter this column.")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<string> NexusProductTypeFilter { get; } = new List<string>();

        [Category("Nexus Product Filters")]
        [Description("When True, the filter specified by NexusProductTypeFilter is inverted, returning record that DON'T match.")]
        public bool NexusProductTypeFilterInvert { get; set; }

        [Category("Nexus Product Filters")]
        [Description("When specified, only products from this warehouse code will be downloaded.")]
        public string NexusProductWarehouseCodeFilter { get; set; }

        /// <summary>
        /// Unlike the product filter lists, the customer filter lists have setters. A caller may
        /// therefore replace a whole list instead of only editing its items.
        /// </summary>
        [Category("Nexus Customer Filters")]
        [Description("Customers downloaded from Nexus use these values to filter the CUST_CATEGORY column. Leave empty to not filter this column.")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<string> NexusCustomerCategoryFilter { get; set; } = new List<string>();

        [Category("Nexus Customer Filters")]
        [Description("When True, the filter specified by NexusCustomerCategoryFilter is inverted, returning record that DON'T match.")]
        public bool NexusCustomerCategoryFilterInvert { get; set; }

        [Category("Nexus Customer Filters")]
        [Description("Customers downloaded from Nexus use these values to filter the STATUS column. Leave empty to not filter this column.")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<string> NexusCustomerStatusFilter { get; set; } = new List<string>();

        [Category("Nexus Customer Filters")]
        [Description("When True, the filter specified by NexusCustomerStatusFilter is inverted, returning record that DON'T match.")]
        public bool NexusCustomerStatusFilterInvert { get; set; }

        [Category("Nexus Customer Filters")]
        [Description("Customers downloaded from Nexus use these values to filter the BRANCH column. Leave empty to not filter this column.")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<string> NexusCustomerBranchFilter { get; set; } = new List<string>();

        [Category("Nexus Customer Filters")]
        [Description("When True, the filter specified by NexusCustomerBranchFilter is inverted, returning record that DON'T match.")]
        public bool NexusCustomerBranchFilterInvert { get; set; }

        [Category("Nexus Customer Filters")]
        [Description("Customers downloaded from Nexus use these values to filter the CENTRAL_BRANCH column. Leave empty to not filter this column.")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<string> NexusCustomerCentralBranchFilter { get; set; } = new List<string>();

        [Category("Nexus Customer Filters")]
        [Description("When True, the filter specified by NexusCustomerCentralBranchFilter is inverted, returning record that DON'T match.")]
        public bool NexusCustomerCentralBranchFilterInvert { get; set; }

        [Category("Nexus Customer Filters")]
        [Description("Customers downloaded from Nexus use these values to filter the SALES_BRANCH column. Leave empty to not filter this column.")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<string> NexusCustomerSalesBranchFilter { get; set; } = new List<string>();

        [Category("Nexus Customer Filters")]
        [Description("When True, the filter specified by NexusCustomerSalesBranchFilter is inverted, returning record that DON'T match.")]
        public bool NexusCustomerCentralSalesFilterInvert { get; set; }

        /// <summary>
        /// XmlIgnore keeps this TimeSpan itself out of the file. Its value is saved and restored
        /// through ScheduleSaleSyncProxy instead, while the grid shows and edits this property
        /// directly in HH:MM:SS form.
        /// </summary>
        [XmlIgnore]
        [Category("Schedule")]
        [Description("This is the amount of time between sale sync triggers. Format is HH:MM:SS")]
        public TimeSpan ScheduleSaleSync { get; set; }

        /// <summary>
        /// As with ScheduleSaleSync, the file stores this interval only through
        /// ScheduleShiftSyncProxy.
        /// </summary>
        [XmlIgnore]
        [Category("Schedule")]
        [Description("This is the amount of time between shift sync triggers. Format is HH:MM:SS")]
        public TimeSpan ScheduleShiftSync { get; set; }

        /// <summary>
        /// As with ScheduleSaleSync, the file stores this interval only through
        /// ScheduleProductSyncProxy.
        /// </summary>
        [XmlIgnore]
        [Category("Schedule")]
        [Description("This is the amount of time between product sync triggers. Format is HH:MM:SS")]
        public TimeSpan ScheduleProductSync { get; set; }

        /// <summary>
        /// As with ScheduleSaleSync, the file stores this interval only through
        /// ScheduleCustomerSyncProxy.
        /// </summary>
        [XmlIgnore]
        [Category("Schedule")]
        [Description("This is the amount of time between customer sync triggers. Format is HH:MM:SS")]
        public TimeSpan ScheduleCustomerSync { get; set; }

        /// <summary>
        /// This property is hidden from the grid but serialized, and converts the sale interval to
        /// and from a count of seconds. For the default of 5 minutes the file holds 300. On load,
        /// 300 passes through TimeSpan.FromSeconds and becomes 00:05:00 again.
        /// </summary>
        [Browsable(false)]
        public double ScheduleSaleSyncProxy { get => ScheduleSaleSync.TotalSeconds; set => ScheduleSaleSync = TimeSpan.FromSeconds(value); }

        /// <summary>
        /// Uses the same seconds conversion as ScheduleSaleSyncProxy; the default 5-minute shift
        /// interval is written as 300.
        /// </summary>
        [Browsable(false)]
        public double ScheduleShiftSyncProxy { get => ScheduleShiftSync.TotalSeconds; set => ScheduleShiftSync = TimeSpan.FromSeconds(value); }

        /// <summary>
        /// Uses the same seconds conversion for products; the default of 30 minutes is written as
        /// 1800.
        /// </summary>
        [Browsable(false)]
        public double ScheduleProductSyncProxy { get => ScheduleProductSync.TotalSeconds; set => ScheduleProductSync = TimeSpan.FromSeconds(value); }

        /// <summary>
        /// Uses the same seconds conversion for customers; the default of 30 minutes is written as
        /// 1800.
        /// </summary>
        [Browsable(false)]
        public double ScheduleCustomerSyncProxy { get => ScheduleCustomerSync.TotalSeconds; set => ScheduleCustomerSync = TimeSpan.FromSeconds(value); }

        /// <summary>
        /// Sets the defaults in one place. XmlSerializer calls this constructor before applying the
        /// file's elements, so any setting missing from an older file keeps the value assigned
        /// here. The lists start empty through their initializers. NexusDiscountDebtor is not
        /// assigned here, so it stays null unless the file or the grid sets it.
        /// </summary>
        public SettingsStore()
        {
            LogLevel = LogLevel.Basic;

            ConnectionString = string.Empty;
            TaxRate = 0.1m;
            DefaultProductTypeID = 0;
            DefaultProductCategoryID = 0L;
            NexusErrorExportEnable = false;
            NexusSuccessExportEnable = false;
            NexusErrorExportFolder = string.Empty;
            NexusSuccessExportFolder = string.Empty;
            NexusEnablePayments = true;
            NexusEnableRefunds = false;
            NexusSyncAllowProductReactivation = true;
            NexusSyncAllowProductInactivation = true;
            NexusSyncAllowProductCreation = true;
            NexusSyncAllowProductUpdate = true;
            NexusSyncAllowProductUpdateBarcode = true;
            NexusSyncAllowProductUpdateBrand = true;
            NexusSyncAllowProductUpdateDescription = true;
            NexusSyncAllowProductUpdateTaxable = true;
            NexusSyncAllowProductUpdateWeightBased = true;
            NexusSyncAllowProductUpdatePrice = true;
            NexusSyncAllowProductUpdateCustCode = true;
            NexusSyncAllowProductUpdateLevel = true;
            NexusSyncEnableSaleExportSchedule = true;
            NexusSyncEnableShiftExportSchedule = true;
            NexusSyncEnableProductImportSchedule = true;
            NexusSyncEnableCustomerImportSchedule = true;
            NexusSyncAllowCustomerReactivation = true;
            NexusSyncAllowCustomerInactivation = true;
            NexusSyncAllowCustomerCreation = true;
            NexusSyncAllowCustomerUpdate = true;
            NexusVersion = NexusVersionEnum.Version_10;
            NexusConnectionString = string.Empty;
            // Resolves to the directory of the assembly containing this class, at the moment the
            // object is built, so this default follows where that assembly is installed. A value
            // read from the file replaces it.
            NexusINIPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            NexusCustOrderPrefix = string.Empty;
            NexusCustOrderCreditPrefix = string.Empty;
            NexusRefundReturnToStock = false;
            NexusBranchCodeSource = NexusOrderBranchSourceEnum.StaticValue;
            NexusBranchCode = "01";
            NexusSalesBranchCodeSource = NexusOrderBranchSourceEnum.StaticValue;
            NexusSalesBranchCode = "01";
            NexusWarehouseCode = "01";
            // Voucher, gift card, account and other payments default to the same CASH type as cash
            // payments. Only EFT and cheque get their own receipt type by default.
            NexusReceiptTypePaymentCash = "CASH";
            NexusReceiptTypePaymentEft = "EFT";
            NexusReceiptTypePaymentVoucher = "CASH";
            NexusReceiptTypePaymentCheque = "CHEQUE";
            NexusReceiptTypePaymentGiftCard = "CASH";
            NexusReceiptTypePaymentAccount = "CASH";
            NexusReceiptTypePaymentOther = "CASH";
            // The contact, debtor and payment-debtor sources all start at their Null enum member.
            // Their paired static-value and per-process strings start empty to match.
            NexusOrderContactSource = NexusOrderContactSourceEnum.Null;
            NexusOrderContactStaticValue = string.Empty;
            NexusProductBarcodePrefixSource = NexusProductBarcodePrefixSourceEnum.None;
            NexusOrderDebtorSource = NexusOrderContactSourceEnum.Null;
            NexusOrderDebtorStaticValue = string.Empty;
            NexusOrderPaymentDebtorSource = NexusOrderPaymentDebtorSourceEnum.Null;
            NexusOrderPaymentDebtorStaticValue = string.Empty;
            NexusOrderPaymentDebtorProcessUnknown = string.Empty;
            NexusOrderPaymentDebtorProcessCash = string.Empty;
            NexusOrderPaymentDebtorProcessEft = string.Empty;
            NexusOrderPaymentDebtorProcessCheque = string.Empty;
            NexusOrderPaymentDebtorProcessVoucher = string.Empty;
            NexusOrderPaymentDebtorProcessAccount = string.Empty;
            NexusOrderPaymentDebtorProcessGiftCard = string.Empty;

            NexusPriceLevel = 1;

            NexusProductStatusFilterInvert = false;

            // This is the only Invert flag set to true by default; every other filter Invert flag
            // assigned in this constructor starts false.
            NexusProductTypeFilterInvert = true;

            NexusProductWarehouseCodeFilter = string.Empty;

            NexusCustomerCategoryFilterInvert = false;

            NexusCustomerStatusFilterInvert = false;

            NexusCustomerBranchFilterInvert = false;

            NexusCustomerCentralBranchFilterInvert = false;

            NexusCustomerCentralSalesFilterInvert = false;

            // By default sales and shifts sync every 5 minutes, and products and customers every
            // 30 minutes.
            ScheduleSaleSync = TimeSpan.FromMinutes(5d);
            ScheduleShiftSync = TimeSpan.FromMinutes(5d);
            ScheduleProductSync = TimeSpan.FromMinutes(30d);
            ScheduleCustomerSync = TimeSpan.FromMinutes(30d);
        }
        /// <summary>
        /// Writes this object, which need not be Instance, to the current SettingsFile and then
        /// refreshes the backup. Errors inside the try are logged and swallowed, so the caller gets
        /// no signal that saving failed. The directory check sits before the try, so a failure to
        /// create the folder reaches the caller instead.
        /// </summary>
        public void SaveSettings()
        {
            // Getting Directory from a FileInfo only builds the path. Create then makes the whole
            // folder chain, which covers a first run where the application data folder does not
            // exist yet.
            var objFileInfo = new FileInfo(SettingsFile);
            if (!objFileInfo.Directory.Exists)
                objFileInfo.Directory.Create();
            try
            {
                // FileMode.Create truncates an existing file or creates a new one, so a shorter
                // document leaves no trailing bytes from the previous save. If serialization
                // throws partway, the main file can be left incomplete. The backup still holds the
                // previous save, because the copy below has not run.
                using (var objXmlWriter = new FileStream(objFileInfo.FullName, FileMode.Create))
                {
                    // A serializer is built for SettingsStore on each save. It writes the public
                    // read-write properties, the get-only lists and the seconds proxies. It skips
                    // the XmlIgnore TimeSpans and the static members.
                    var objXmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(SettingsStore));
                    objXmlSerializer.Serialize(objXmlWriter, this);
                    // Flush and Close inside the using finish the write before File.Copy below
                    // opens the file. Disposal at the end of the block then finds the stream
                    // already closed.
                    objXmlWriter.Flush();
                    objXmlWriter.Close();
                }
                // Runs only after the main file was written without an exception, and overwrites
                // any earlier backup. The backup therefore mirrors the last save whose write and
                // copy both finished.
                File.Copy(SettingsFile, SettingsFileBackup, true);
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError set and reset the Visual Basic runtime's
                // Err state around the logging. They do not change control flow, and the exception
                // stops here.
                ProjectData.SetProjectError(ex);
                Log.LogError("Error saving settings", ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Resolves the settings to use at start-up in three steps: the main file, then the backup
        /// (copied back over the main file), then a new default object saved to both files. Any
        /// exception at one step moves control to the next. Example on a first run with an empty
        /// folder: the main load throws FileNotFoundException and so does the backup load. Defaults
        /// are then built and saved, leaving settings.xml and settings_backup.xml behind, or the
        /// _train pair when UseTrain is true.
        /// </summary>
        private static SettingsStore LoadSettings()
        {
            try
            {
                // The folder is created up front, and a failure here is ignored. The single-path
                // load and SaveSettings each create the folder they need again and raise or log
                // their own errors.
                if (!Directory.Exists(ApplicationDataFolder))
                    Directory.CreateDirectory(ApplicationDataFolder);
            }
            catch (Exception ex)
            {
                // Records and clears the Visual Basic Err state only; the start-up path continues.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            SettingsStore objSettings;
            try
            {
                // Any exception sends control to the backup path, whether the file is missing or
                // its XML cannot be deserialized.
                objSettings = LoadSettings(SettingsFile);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                try
                {
                    // Reads the backup under the same rules. If the backup is also missing or
                    // unreadable, the catch below builds defaults.
                    objSettings = LoadSettings(SettingsFileBackup);
                    try
                    {
                        // Runs only after the backup has loaded, and restores the primary file
                        // from it. If this copy fails, the error is ignored and the backup-loaded
                        // settings are still returned.
                        File.Copy(SettingsFileBackup, SettingsFile, true);
                    }
                    catch (Exception ex2)
                    {
                        ProjectData.SetProjectError(ex2);
                        ProjectData.ClearProjectError();
                    }
                }
                catch (Exception ex3)
                {
                    ProjectData.SetProjectError(ex3);
                    // As a last resort, this creates a fresh object holding only constructor
                    // defaults. It is saved so that the next start finds both a main file and a
                    // backup. That save overwrites both unreadable files, so their contents are
                    // not kept.
                    objSettings = new SettingsStore();
                    objSettings.SaveSettings();
                    ProjectData.ClearProjectError();
                }
                // Clears the Err state that was set on entry to this catch, whichever fallback
                // succeeded.
                ProjectData.ClearProjectError();
            }
            // The object returned here came from the main file, the backup or the defaults, and
            // Instance caches whichever it is.
            return objSettings;
        }

        /// <summary>
        /// Loads one file by path and throws when it cannot. The folder is created even on this
        /// read path, so a missing folder ends as FileNotFoundException from the existence check
        /// rather than as an error from opening the stream.
        /// </summary>
        private static SettingsStore LoadSettings(string strPath)
        {
            SettingsStore objSettings;
            var objInputFile = new FileInfo(strPath);
            if (!objInputFile.Directory.Exists)
                objInputFile.Directory.Create();
            if (objInputFile.Exists)
            {
                // FileMode.Open requires an existing file. The Exists check above has already
                // turned a missing file into a FileNotFoundException that carries the path.
                using (var objXmlReader = new FileStream(objInputFile.FullName, FileMode.Open))
                {
                    var objXmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(SettingsStore));
                    // Deserialize runs the constructor and then applies each element present in
                    // the file, so older files that lack newer settings still load with those
                    // defaults. Malformed XML raises an exception from this call, which goes up to
                    // the caller.
                    objSettings = (SettingsStore)objXmlSerializer.Deserialize(objXmlReader);
                    objXmlReader.Close();
                }
            }
            else
            {
                // Throwing here makes the parameterless LoadSettings treat a missing file the same
                // as an unreadable one and move on to the next fallback.
                throw new FileNotFoundException("Settings file not found.", strPath);
            }
            return objSettings;
        }

        /// <summary>
        /// The main file path is chosen on each read from UseTrain. For example, it is
        /// settings_train.xml in ApplicationDataFolder when the flag is true, and settings.xml
        /// otherwise.
        /// </summary>
        private static string SettingsFile
        {
            get
            {
                string file;
                if (UseTrain)
                    file = Path.Combine(ApplicationDataFolder, "settings_train.xml");
                else
                    file = Path.Combine(ApplicationDataFolder, "settings.xml");
                return file;
            }
        }

        /// <summary>
        /// This backup path pairs with SettingsFile. The training and normal modes keep separate
        /// backups, so a fallback restores from the copy saved in the same mode.
        /// </summary>
        private static string SettingsFileBackup
        {
            get
            {
                string file;
                if (UseTrain)
                    file = Path.Combine(ApplicationDataFolder, "settings_train_backup.xml");
                else
                    file = Path.Combine(ApplicationDataFolder, "settings_backup.xml");
                return file;
            }
        }

        /// <summary>
        /// A machine-wide folder under the CommonApplicationData special folder with a fixed
        /// relative subpath. It is the same in training and normal mode, which differ only by file
        /// name. This getter only builds the path; LoadSettings and SaveSettings create the folder
        /// when needed.
        /// </summary>
        public static string ApplicationDataFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Valtatia Pty Ltd\NexusPosSyncService");
            }
        }

        /// <summary>
        /// Builds the log folder path under the same application data subpath. The subfolder is
        /// Logs_Train when UseTrain is true and Logs otherwise, so training logs stay apart. The
        /// getter does not create the folder.
        /// </summary>
        public static string ApplicationLogFolder
        {
            get
            {
                string folder;
                if (UseTrain)
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Valtatia Pty Ltd\NexusPosSyncService\Logs_Train");
                else
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Valtatia Pty Ltd\NexusPosSyncService\Logs");
                return folder;
            }
        }
    }
}
