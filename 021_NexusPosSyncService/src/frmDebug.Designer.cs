using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace NexusPosSyncService
{
    [DesignerGenerated]
    public class frmDebug : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmDebug()
        {
            this.Load += new System.EventHandler(this.frmDebug_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDebug_Closing);
            this.m_lstPcsSpecialsToDelete = new List<NexusPosSyncServiceCommon.Special>();
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfigSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfigCheckDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.DebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDebugLoadMissingNexusSales = new System.Windows.Forms.ToolStripMenuItem();
            this.butLoadSales = new System.Windows.Forms.Button();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvSales = new System.Windows.Forms.DataGridView();
            this.TabControl2 = new System.Windows.Forms.TabControl();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.dgvSaleLines = new System.Windows.Forms.DataGridView();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.dgvPayments = new System.Windows.Forms.DataGridView();
            this.TabPage5 = new System.Windows.Forms.TabPage();
            this.pgCustomer = new System.Windows.Forms.PropertyGrid();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.butExportSelectedSale = new System.Windows.Forms.Button();
            this.lblExportStatusSale = new System.Windows.Forms.Label();
            this.butExportSales = new System.Windows.Forms.Button();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.dgvShifts = new System.Windows.Forms.DataGridView();
            this.butExportSelectedShift = new System.Windows.Forms.Button();
            this.lblExportStatusShift = new System.Windows.Forms.Label();
            this.butExportShifts = new System.Windows.Forms.Button();
            this.butLoadShifts = new System.Windows.Forms.Button();
            this.TabPage6 = new System.Windows.Forms.TabPage();
            this.butSaveSpecials = new System.Windows.Forms.Button();
            this.butApplyNexusSpecials = new System.Windows.Forms.Button();
            this.butLoadPcsSpecials = new System.Windows.Forms.Button();
            this.SplitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvPcsSpecials = new System.Windows.Forms.DataGridView();
            this.dgvPcsProducts = new System.Windows.Forms.DataGridView();
            this.dgvNexusProducts = new System.Windows.Forms.DataGridView();
            this.butLoadNexusProducts = new System.Windows.Forms.Button();
            this.butSaveProducts = new System.Windows.Forms.Button();
            this.lblExportStatusProducts = new System.Windows.Forms.Label();
            this.butApplyNexusProducts = new System.Windows.Forms.Button();
            this.butLoadPcsProducts = new System.Windows.Forms.Button();
            this.TabPage7 = new System.Windows.Forms.TabPage();
            this.dgvPcsCustomers = new System.Windows.Forms.DataGridView();
            this.butSaveCustomers = new System.Windows.Forms.Button();
            this.butApplyNexusCustomers = new System.Windows.Forms.Button();
            this.butLoadNexusCustomers = new System.Windows.Forms.Button();
            this.butLoadPcsCustomers = new System.Windows.Forms.Button();
            this.bwSalesExport = new System.ComponentModel.BackgroundWorker();
            this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ScreenLogListener1 = new Valtatia.Logging.ScreenLogListener();
            this.bwShiftsExport = new System.ComponentModel.BackgroundWorker();
            this.bwNexusLoad = new System.ComponentModel.BackgroundWorker();
            this.MenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSales)).BeginInit();
            this.TabControl2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleLines)).BeginInit();
            this.TabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayments)).BeginInit();
            this.TabPage5.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShifts)).BeginInit();
            this.TabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer3)).BeginInit();
            this.SplitContainer3.Panel1.SuspendLayout();
            this.SplitContainer3.Panel2.SuspendLayout();
            this.SplitContainer3.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcsSpecials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcsProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNexusProducts)).BeginInit();
            this.TabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcsCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).BeginInit();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.Panel2.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.ConfigToolStripMenuItem,
            this.DebugToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(782, 24);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExit});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "&File";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(93, 22);
            this.mnuFileExit.Text = "E&xit";
            // 
            // ConfigToolStripMenuItem
            // 
            this.ConfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuConfigSettings,
            this.mnuConfigCheckDatabase});
            this.ConfigToolStripMenuItem.Name = "ConfigToolStripMenuItem";
            this.ConfigToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.ConfigToolStripMenuItem.Text = "&Config";
            // 
            // mnuConfigSettings
            // 
            this.mnuConfigSettings.Name = "mnuConfigSettings";
            this.mnuConfigSettings.Size = new System.Drawing.Size(158, 22);
            this.mnuConfigSettings.Text = "&Settings";
            // 
            // mnuConfigCheckDatabase
            // 
            this.mnuConfigCheckDatabase.Name = "mnuConfigCheckDatabase";
            this.mnuConfigCheckDatabase.Size = new System.Drawing.Size(158, 22);
            this.mnuConfigCheckDatabase.Text = "Check &Database";
            // 
            // DebugToolStripMenuItem
            // 
            this.DebugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDebugLoadMissingNexusSales});
            this.DebugToolStripMenuItem.Name = "DebugToolStripMenuItem";
            this.DebugToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.DebugToolStripMenuItem.Text = "Debug";
            // 
            // mnuDebugLoadMissingNexusSales
            // 
            this.mnuDebugLoadMissingNexusSales.Name = "mnuDebugLoadMissingNexusSales";
            this.mnuDebugLoadMissingNexusSales.Size = new System.Drawing.Size(208, 22);
            this.mnuDebugLoadMissingNexusSales.Text = "Load missing Nexus sales";
            // 
            // butLoadSales
            // 
            this.butLoadSales.Location = new System.Drawing.Point(6, 6);
            this.butLoadSales.Name = "butLoadSales";
            this.butLoadSales.Size = new System.Drawing.Size(124, 23);
            this.butLoadSales.TabIndex = 1;
            this.butLoadSales.Text = "Load New Sales";
            this.butLoadSales.UseVisualStyleBackColor = true;
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitContainer1.Location = new System.Drawing.Point(6, 93);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.dgvSales);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.TabControl2);
            this.SplitContainer1.Size = new System.Drawing.Size(738, 414);
            this.SplitContainer1.SplitterDistance = 198;
            this.SplitContainer1.TabIndex = 0;
            // 
            // dgvSales
            // 
            this.dgvSales.AllowUserToAddRows = false;
            this.dgvSales.AllowUserToDeleteRows = false;
            this.dgvSales.AllowUserToResizeRows = false;
            this.dgvSales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSales.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSales.Location = new System.Drawing.Point(0, 0);
            this.dgvSales.Name = "dgvSales";
            this.dgvSales.ReadOnly = true;
            this.dgvSales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSales.Size = new System.Drawing.Size(738, 198);
            this.dgvSales.TabIndex = 0;
            // 
            // TabControl2
            // 
            this.TabControl2.Controls.Add(this.TabPage3);
            this.TabControl2.Controls.Add(this.TabPage4);
            this.TabControl2.Controls.Add(this.TabPage5);
            this.TabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl2.Location = new System.Drawing.Point(0, 0);
            this.TabControl2.Name = "TabControl2";
            this.TabControl2.SelectedIndex = 0;
            this.TabControl2.Size = new System.Drawing.Size(738, 212);
            this.TabControl2.TabIndex = 4;
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.dgvSaleLines);
            this.TabPage3.Location = new System.Drawing.Point(4, 22);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage3.Size = new System.Drawing.Size(730, 186);
            this.TabPage3.TabIndex = 0;
            this.TabPage3.Text = "Sale Lines";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvSaleLines
            // 
            this.dgvSaleLines.AllowUserToAddRows = false;
            this.dgvSaleLines.AllowUserToDeleteRows = false;
            this.dgvSaleLines.AllowUserToResizeRows = false;
            this.dgvSaleLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSaleLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSaleLines.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSaleLines.Location = new System.Drawing.Point(3, 3);
            this.dgvSaleLines.Name = "dgvSaleLines";
            this.dgvSaleLines.ReadOnly = true;
            this.dgvSaleLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSaleLines.Size = new System.Drawing.Size(724, 180);
            this.dgvSaleLines.TabIndex = 4;
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.dgvPayments);
            this.TabPage4.Location = new System.Drawing.Point(4, 22);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage4.Size = new System.Drawing.Size(730, 186);
            this.TabPage4.TabIndex = 1;
            this.TabPage4.Text = "Payments";
            this.TabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvPayments
            // 
            this.dgvPayments.AllowUserToAddRows = false;
            this.dgvPayments.AllowUserToDeleteRows = false;
            this.dgvPayments.AllowUserToResizeRows = false;
            this.dgvPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPayments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPayments.Location = new System.Drawing.Point(3, 3);
            this.dgvPayments.Name = "dgvPayments";
            this.dgvPayments.ReadOnly = true;
            this.dgvPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPayments.Size = new System.Drawing.Size(724, 180);
            this.dgvPayments.TabIndex = 3;
            // 
            // TabPage5
            // 
            this.TabPage5.Controls.Add(this.pgCustomer);
            this.TabPage5.Location = new System.Drawing.Point(4, 22);
            this.TabPage5.Name = "TabPage5";
            this.TabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage5.Size = new System.Drawing.Size(730, 186);
            this.TabPage5.TabIndex = 2;
            this.TabPage5.Text = "Customer";
            this.TabPage5.UseVisualStyleBackColor = true;
            // 
            // pgCustomer
            // 
            this.pgCustomer.CommandsVisibleIfAvailable = false;
            this.pgCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgCustomer.HelpVisible = false;
            this.pgCustomer.Location = new System.Drawing.Point(3, 3);
            this.pgCustomer.Name = "pgCustomer";
            this.pgCustomer.Size = new System.Drawing.Size(724, 180);
            this.pgCustomer.TabIndex = 0;
            this.pgCustomer.ToolbarVisible = false;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage6);
            this.TabControl1.Controls.Add(this.TabPage7);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(758, 539);
            this.TabControl1.TabIndex = 3;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.SplitContainer1);
            this.TabPage1.Controls.Add(this.butExportSelectedSale);
            this.TabPage1.Controls.Add(this.lblExportStatusSale);
            this.TabPage1.Controls.Add(this.butExportSales);
            this.TabPage1.Controls.Add(this.butLoadSales);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(750, 513);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Sale Sync";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // butExportSelectedSale
            // 
            this.butExportSelectedSale.Enabled = false;
            this.butExportSelectedSale.Location = new System.Drawing.Point(6, 64);
            this.butExportSelectedSale.Name = "butExportSelectedSale";
            this.butExportSelectedSale.Size = new System.Drawing.Size(124, 23);
            this.butExportSelectedSale.TabIndex = 6;
            this.butExportSelectedSale.Text = "Export Selected";
            this.butExportSelectedSale.UseVisualStyleBackColor = true;
            // 
            // lblExportStatusSale
            // 
            this.lblExportStatusSale.AutoSize = true;
            this.lblExportStatusSale.Location = new System.Drawing.Point(136, 11);
            this.lblExportStatusSale.Name = "lblExportStatusSale";
            this.lblExportStatusSale.Size = new System.Drawing.Size(70, 13);
            this.lblExportStatusSale.TabIndex = 4;
            this.lblExportStatusSale.Text = "Export Status";
            // 
            // butExportSales
            // 
            this.butExportSales.Enabled = false;
            this.butExportSales.Location = new System.Drawing.Point(6, 35);
            this.butExportSales.Name = "butExportSales";
            this.butExportSales.Size = new System.Drawing.Size(124, 23);
            this.butExportSales.TabIndex = 3;
            this.butExportSales.Text = "Export Sales";
            this.butExportSales.UseVisualStyleBackColor = true;
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.dgvShifts);
            this.TabPage2.Controls.Add(this.butExportSelectedShift);
            this.TabPage2.Controls.Add(this.lblExportStatusShift);
            this.TabPage2.Controls.Add(this.butExportShifts);
            this.TabPage2.Controls.Add(this.butLoadShifts);
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage2.Size = new System.Drawing.Size(750, 513);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "End of Shift";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvShifts
            // 
            this.dgvShifts.AllowUserToAddRows = false;
            this.dgvShifts.AllowUserToDeleteRows = false;
            this.dgvShifts.AllowUserToResizeRows = false;
            this.dgvShifts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvShifts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShifts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvShifts.Location = new System.Drawing.Point(6, 93);
            this.dgvShifts.Name = "dgvShifts";
            this.dgvShifts.ReadOnly = true;
            this.dgvShifts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShifts.Size = new System.Drawing.Size(738, 414);
            this.dgvShifts.TabIndex = 11;
            // 
            // butExportSelectedShift
            // 
            this.butExportSelectedShift.Enabled = false;
            this.butExportSelectedShift.Location = new System.Drawing.Point(6, 64);
            this.butExportSelectedShift.Name = "butExportSelectedShift";
            this.butExportSelectedShift.Size = new System.Drawing.Size(124, 23);
            this.butExportSelectedShift.TabIndex = 10;
            this.butExportSelectedShift.Text = "Export Selected";
            this.butExportSelectedShift.UseVisualStyleBackColor = true;
            // 
            // lblExportStatusShift
            // 
            this.lblExportStatusShift.AutoSize = true;
            this.lblExportStatusShift.Location = new System.Drawing.Point(136, 11);
            this.lblExportStatusShift.Name = "lblExportStatusShift";
            this.lblExportStatusShift.Size = new System.Drawing.Size(70, 13);
            this.lblExportStatusShift.TabIndex = 9;
            this.lblExportStatusShift.Text = "Export Status";
            // 
            // butExportShifts
            // 
            this.butExportShifts.Enabled = false;
            this.butExportShifts.Location = new System.Drawing.Point(6, 35);
            this.butExportShifts.Name = "butExportShifts";
            this.butExportShifts.Size = new System.Drawing.Size(124, 23);
            this.butExportShifts.TabIndex = 8;
            this.butExportShifts.Text = "Export Shifts";
            this.butExportShifts.UseVisualStyleBackColor = true;
            // 
            // butLoadShifts
            // 
            this.butLoadShifts.Location = new System.Drawing.Point(6, 6);
            this.butLoadShifts.Name = "butLoadShifts";
            this.butLoadShifts.Size = new System.Drawing.Size(124, 23);
            this.butLoadShifts.TabIndex = 7;
            this.butLoadShifts.Text = "Load New Shifts";
            this.butLoadShifts.UseVisualStyleBackColor = true;
            // 
            // TabPage6
            // 
            this.TabPage6.Controls.Add(this.butSaveSpecials);
            this.TabPage6.Controls.Add(this.butApplyNexusSpecials);
            this.TabPage6.Controls.Add(this.butLoadPcsSpecials);
            this.TabPage6.Controls.Add(this.SplitContainer3);
            this.TabPage6.Controls.Add(this.butLoadNexusProducts);
            this.TabPage6.Controls.Add(this.butSaveProducts);
            this.TabPage6.Controls.Add(this.lblExportStatusProducts);
            this.TabPage6.Controls.Add(this.butApplyNexusProducts);
            this.TabPage6.Controls.Add(this.butLoadPcsProducts);
            this.TabPage6.Location = new System.Drawing.Point(4, 22);
            this.TabPage6.Name = "TabPage6";
            this.TabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage6.Size = new System.Drawing.Size(750, 513);
            this.TabPage6.TabIndex = 2;
            this.TabPage6.Text = "Products";
            this.TabPage6.UseVisualStyleBackColor = true;
            // 
            // butSaveSpecials
            // 
            this.butSaveSpecials.Enabled = false;
            this.butSaveSpecials.Location = new System.Drawing.Point(136, 93);
            this.butSaveSpecials.Name = "butSaveSpecials";
            this.butSaveSpecials.Size = new System.Drawing.Size(124, 23);
            this.butSaveSpecials.TabIndex = 11;
            this.butSaveSpecials.Text = "Save Specials";
            this.butSaveSpecials.UseVisualStyleBackColor = true;
            // 
            // butApplyNexusSpecials
            // 
            this.butApplyNexusSpecials.Enabled = false;
            this.butApplyNexusSpecials.Location = new System.Drawing.Point(136, 64);
            this.butApplyNexusSpecials.Name = "butApplyNexusSpecials";
            this.butApplyNexusSpecials.Size = new System.Drawing.Size(124, 23);
            this.butApplyNexusSpecials.TabIndex = 10;
            this.butApplyNexusSpecials.Text = "Apply Nexus Specials";
            this.butApplyNexusSpecials.UseVisualStyleBackColor = true;
            // 
            // butLoadPcsSpecials
            // 
            this.butLoadPcsSpecials.Location = new System.Drawing.Point(136, 6);
            this.butLoadPcsSpecials.Name = "butLoadPcsSpecials";
            this.butLoadPcsSpecials.Size = new System.Drawing.Size(124, 23);
            this.butLoadPcsSpecials.TabIndex = 9;
            this.butLoadPcsSpecials.Text = "Load PCS Specials";
            this.butLoadPcsSpecials.UseVisualStyleBackColor = true;
            // 
            // SplitContainer3
            // 
            this.SplitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitContainer3.Location = new System.Drawing.Point(6, 122);
            this.SplitContainer3.Name = "SplitContainer3";
            this.SplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer3.Panel1
            // 
            this.SplitContainer3.Panel1.Controls.Add(this.TableLayoutPanel1);
            // 
            // SplitContainer3.Panel2
            // 
            this.SplitContainer3.Panel2.Controls.Add(this.dgvNexusProducts);
            this.SplitContainer3.Size = new System.Drawing.Size(738, 385);
            this.SplitContainer3.SplitterDistance = 191;
            this.SplitContainer3.TabIndex = 7;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel1.Controls.Add(this.dgvPcsSpecials, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.dgvPcsProducts, 0, 0);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(738, 191);
            this.TableLayoutPanel1.TabIndex = 6;
            // 
            // dgvPcsSpecials
            // 
            this.dgvPcsSpecials.AllowUserToAddRows = false;
            this.dgvPcsSpecials.AllowUserToDeleteRows = false;
            this.dgvPcsSpecials.AllowUserToResizeRows = false;
            this.dgvPcsSpecials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPcsSpecials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPcsSpecials.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPcsSpecials.Location = new System.Drawing.Point(372, 0);
            this.dgvPcsSpecials.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.dgvPcsSpecials.Name = "dgvPcsSpecials";
            this.dgvPcsSpecials.ReadOnly = true;
            this.dgvPcsSpecials.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPcsSpecials.Size = new System.Drawing.Size(366, 191);
            this.dgvPcsSpecials.TabIndex = 7;
            // 
            // dgvPcsProducts
            // 
            this.dgvPcsProducts.AllowUserToAddRows = false;
            this.dgvPcsProducts.AllowUserToDeleteRows = false;
            this.dgvPcsProducts.AllowUserToResizeRows = false;
            this.dgvPcsProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPcsProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPcsProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPcsProducts.Location = new System.Drawing.Point(0, 0);
            this.dgvPcsProducts.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dgvPcsProducts.Name = "dgvPcsProducts";
            this.dgvPcsProducts.ReadOnly = true;
            this.dgvPcsProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPcsProducts.Size = new System.Drawing.Size(366, 191);
            this.dgvPcsProducts.TabIndex = 5;
            // 
            // dgvNexusProducts
            // 
            this.dgvNexusProducts.AllowUserToAddRows = false;
            this.dgvNexusProducts.AllowUserToDeleteRows = false;
            this.dgvNexusProducts.AllowUserToResizeRows = false;
            this.dgvNexusProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNexusProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNexusProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvNexusProducts.Location = new System.Drawing.Point(0, 0);
            this.dgvNexusProducts.Name = "dgvNexusProducts";
            this.dgvNexusProducts.ReadOnly = true;
            this.dgvNexusProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNexusProducts.Size = new System.Drawing.Size(738, 190);
            this.dgvNexusProducts.TabIndex = 6;
            // 
            // butLoadNexusProducts
            // 
            this.butLoadNexusProducts.Location = new System.Drawing.Point(6, 35);
            this.butLoadNexusProducts.Name = "butLoadNexusProducts";
            this.butLoadNexusProducts.Size = new System.Drawing.Size(254, 23);
            this.butLoadNexusProducts.TabIndex = 1;
            this.butLoadNexusProducts.Text = "Load Nexus Products";
            this.butLoadNexusProducts.UseVisualStyleBackColor = true;
            // 
            // butSaveProducts
            // 
            this.butSaveProducts.Enabled = false;
            this.butSaveProducts.Location = new System.Drawing.Point(6, 93);
            this.butSaveProducts.Name = "butSaveProducts";
            this.butSaveProducts.Size = new System.Drawing.Size(124, 23);
            this.butSaveProducts.TabIndex = 3;
            this.butSaveProducts.Text = "Save Products";
            this.butSaveProducts.UseVisualStyleBackColor = true;
            // 
            // lblExportStatusProducts
            // 
            this.lblExportStatusProducts.AutoSize = true;
            this.lblExportStatusProducts.Location = new System.Drawing.Point(266, 6);
            this.lblExportStatusProducts.Name = "lblExportStatusProducts";
            this.lblExportStatusProducts.Size = new System.Drawing.Size(70, 13);
            this.lblExportStatusProducts.TabIndex = 4;
            this.lblExportStatusProducts.Text = "Export Status";
            // 
            // butApplyNexusProducts
            // 
            this.butApplyNexusProducts.Enabled = false;
            this.butApplyNexusProducts.Location = new System.Drawing.Point(6, 64);
            this.butApplyNexusProducts.Name = "butApplyNexusProducts";
            this.butApplyNexusProducts.Size = new System.Drawing.Size(124, 23);
            this.butApplyNexusProducts.TabIndex = 2;
            this.butApplyNexusProducts.Text = "Apply Nexus Products";
            this.butApplyNexusProducts.UseVisualStyleBackColor = true;
            // 
            // butLoadPcsProducts
            // 
            this.butLoadPcsProducts.Location = new System.Drawing.Point(6, 6);
            this.butLoadPcsProducts.Name = "butLoadPcsProducts";
            this.butLoadPcsProducts.Size = new System.Drawing.Size(124, 23);
            this.butLoadPcsProducts.TabIndex = 0;
            this.butLoadPcsProducts.Text = "Load PCS Products";
            this.butLoadPcsProducts.UseVisualStyleBackColor = true;
            // 
            // TabPage7
            // 
            this.TabPage7.Controls.Add(this.dgvPcsCustomers);
            this.TabPage7.Controls.Add(this.butSaveCustomers);
            this.TabPage7.Controls.Add(this.butApplyNexusCustomers);
            this.TabPage7.Controls.Add(this.butLoadNexusCustomers);
            this.TabPage7.Controls.Add(this.butLoadPcsCustomers);
            this.TabPage7.Location = new System.Drawing.Point(4, 22);
            this.TabPage7.Name = "TabPage7";
            this.TabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage7.Size = new System.Drawing.Size(750, 513);
            this.TabPage7.TabIndex = 3;
            this.TabPage7.Text = "Customers";
            this.TabPage7.UseVisualStyleBackColor = true;
            // 
            // dgvPcsCustomers
            // 
            this.dgvPcsCustomers.AllowUserToAddRows = false;
            this.dgvPcsCustomers.AllowUserToDeleteRows = false;
            this.dgvPcsCustomers.AllowUserToResizeRows = false;
            this.dgvPcsCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPcsCustomers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPcsCustomers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPcsCustomers.Location = new System.Drawing.Point(6, 122);
            this.dgvPcsCustomers.Name = "dgvPcsCustomers";
            this.dgvPcsCustomers.ReadOnly = true;
            this.dgvPcsCustomers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPcsCustomers.Size = new System.Drawing.Size(738, 385);
            this.dgvPcsCustomers.TabIndex = 6;
            // 
            // butSaveCustomers
            // 
            this.butSaveCustomers.Enabled = false;
            this.butSaveCustomers.Location = new System.Drawing.Point(6, 93);
            this.butSaveCustomers.Name = "butSaveCustomers";
            this.butSaveCustomers.Size = new System.Drawing.Size(142, 23);
            this.butSaveCustomers.TabIndex = 4;
            this.butSaveCustomers.Text = "Save Customers";
            this.butSaveCustomers.UseVisualStyleBackColor = true;
            // 
            // butApplyNexusCustomers
            // 
            this.butApplyNexusCustomers.Enabled = false;
            this.butApplyNexusCustomers.Location = new System.Drawing.Point(6, 64);
            this.butApplyNexusCustomers.Name = "butApplyNexusCustomers";
            this.butApplyNexusCustomers.Size = new System.Drawing.Size(142, 23);
            this.butApplyNexusCustomers.TabIndex = 3;
            this.butApplyNexusCustomers.Text = "Apply Nexus Customers";
            this.butApplyNexusCustomers.UseVisualStyleBackColor = true;
            // 
            // butLoadNexusCustomers
            // 
            this.butLoadNexusCustomers.Location = new System.Drawing.Point(6, 35);
            this.butLoadNexusCustomers.Name = "butLoadNexusCustomers";
            this.butLoadNexusCustomers.Size = new System.Drawing.Size(142, 23);
            this.butLoadNexusCustomers.TabIndex = 2;
            this.butLoadNexusCustomers.Text = "Load Nexus Customers";
            this.butLoadNexusCustomers.UseVisualStyleBackColor = true;
            // 
            // butLoadPcsCustomers
            // 
            this.butLoadPcsCustomers.Location = new System.Drawing.Point(6, 6);
            this.butLoadPcsCustomers.Name = "butLoadPcsCustomers";
            this.butLoadPcsCustomers.Size = new System.Drawing.Size(142, 23);
            this.butLoadPcsCustomers.TabIndex = 1;
            this.butLoadPcsCustomers.Text = "Load PCS Customers";
            this.butLoadPcsCustomers.UseVisualStyleBackColor = true;
            // 
            // bwSalesExport
            // 
            this.bwSalesExport.WorkerReportsProgress = true;
            this.bwSalesExport.WorkerSupportsCancellation = true;
            // 
            // SplitContainer2
            // 
            this.SplitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitContainer2.Location = new System.Drawing.Point(12, 27);
            this.SplitContainer2.Name = "SplitContainer2";
            this.SplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer2.Panel1
            // 
            this.SplitContainer2.Panel1.Controls.Add(this.TabControl1);
            // 
            // SplitContainer2.Panel2
            // 
            this.SplitContainer2.Panel2.Controls.Add(this.ScreenLogListener1);
            this.SplitContainer2.Size = new System.Drawing.Size(758, 680);
            this.SplitContainer2.SplitterDistance = 539;
            this.SplitContainer2.TabIndex = 5;
            // 
            // ScreenLogListener1
            // 
            this.ScreenLogListener1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenLogListener1.Location = new System.Drawing.Point(0, 0);
            this.ScreenLogListener1.Name = "ScreenLogListener1";
            this.ScreenLogListener1.Size = new System.Drawing.Size(758, 137);
            this.ScreenLogListener1.TabIndex = 0;
            this.ScreenLogListener1.Text = "ScreenLogListener1";
            // 
            // bwShiftsExport
            // 
            this.bwShiftsExport.WorkerReportsProgress = true;
            this.bwShiftsExport.WorkerSupportsCancellation = true;
            // 
            // bwNexusLoad
            // 
            this.bwNexusLoad.WorkerReportsProgress = true;
            // 
            // frmDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 719);
            this.Controls.Add(this.SplitContainer2);
            this.Controls.Add(this.MenuStrip1);
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "frmDebug";
            this.Text = "Nexus POS Sync Service Debug";
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSales)).EndInit();
            this.TabControl2.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleLines)).EndInit();
            this.TabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayments)).EndInit();
            this.TabPage5.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShifts)).EndInit();
            this.TabPage6.ResumeLayout(false);
            this.TabPage6.PerformLayout();
            this.SplitContainer3.Panel1.ResumeLayout(false);
            this.SplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer3)).EndInit();
            this.SplitContainer3.ResumeLayout(false);
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcsSpecials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcsProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNexusProducts)).EndInit();
            this.TabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcsCustomers)).EndInit();
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).EndInit();
            this.SplitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip _MenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem _FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem _ConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _mnuConfigSettings;
        private System.Windows.Forms.Button _butLoadSales;
        private System.Windows.Forms.SplitContainer _SplitContainer1;
        private System.Windows.Forms.DataGridView _dgvSales;
        private System.Windows.Forms.DataGridView _dgvPayments;
        private System.Windows.Forms.TabControl _TabControl1;
        private System.Windows.Forms.TabPage _TabPage1;
        private System.Windows.Forms.TabPage _TabPage2;
        private System.Windows.Forms.TabControl _TabControl2;
        private System.Windows.Forms.TabPage _TabPage3;
        private System.Windows.Forms.DataGridView _dgvSaleLines;
        private System.Windows.Forms.TabPage _TabPage4;
        private System.Windows.Forms.TabPage _TabPage5;
        private System.Windows.Forms.PropertyGrid _pgCustomer;
        private System.Windows.Forms.Button _butExportSales;
        private System.ComponentModel.BackgroundWorker _bwSalesExport;
        private System.Windows.Forms.Label _lblExportStatusSale;
        private System.Windows.Forms.SplitContainer _SplitContainer2;
        private System.Windows.Forms.Button _butExportSelectedSale;
        private Valtatia.Logging.ScreenLogListener _ScreenLogListener1;
        private System.Windows.Forms.Button _butExportSelectedShift;
        private System.Windows.Forms.Label _lblExportStatusShift;
        private System.Windows.Forms.Button _butExportShifts;
        private System.Windows.Forms.Button _butLoadShifts;
        private System.Windows.Forms.DataGridView _dgvShifts;
        private System.ComponentModel.BackgroundWorker _bwShiftsExport;
        private System.Windows.Forms.TabPage _TabPage6;
        private System.Windows.Forms.Button _butSaveProducts;
        private System.Windows.Forms.Label _lblExportStatusProducts;
        private System.Windows.Forms.Button _butApplyNexusProducts;
        private System.Windows.Forms.Button _butLoadPcsProducts;
        private System.Windows.Forms.DataGridView _dgvPcsProducts;
        private System.Windows.Forms.Button _butLoadNexusProducts;
        private System.Windows.Forms.SplitContainer _SplitContainer3;
        private System.Windows.Forms.DataGridView _dgvNexusProducts;
        private System.Windows.Forms.Button _butLoadPcsSpecials;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;
        private System.Windows.Forms.DataGridView _dgvPcsSpecials;
        private System.Windows.Forms.Button _butSaveSpecials;
        private System.Windows.Forms.Button _butApplyNexusSpecials;
        private System.ComponentModel.BackgroundWorker _bwNexusLoad;
        private System.Windows.Forms.ToolStripMenuItem _DebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _mnuDebugLoadMissingNexusSales;
        private System.Windows.Forms.ToolStripMenuItem _mnuConfigCheckDatabase;
        private System.Windows.Forms.TabPage _TabPage7;
        private System.Windows.Forms.DataGridView _dgvPcsCustomers;
        private System.Windows.Forms.Button _butSaveCustomers;
        private System.Windows.Forms.Button _butApplyNexusCustomers;
        private System.Windows.Forms.Button _butLoadNexusCustomers;
        private System.Windows.Forms.Button _butLoadPcsCustomers;

        internal virtual System.Windows.Forms.MenuStrip MenuStrip1
        {
            get
            {
                return _MenuStrip1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _MenuStrip1 = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem
        {
            get
            {
                return _FileToolStripMenuItem;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _FileToolStripMenuItem = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuFileExit
        {
            get
            {
                return _mnuFileExit;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.mnuFileExit_Click;
                System.Windows.Forms.ToolStripMenuItem PreviousMenuItem = this._mnuFileExit;
                if (PreviousMenuItem != null)
                {
                    PreviousMenuItem.Click -= EventHandler;
                }

                _mnuFileExit = value;
                if (_mnuFileExit != null)
                {
                    _mnuFileExit.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ConfigToolStripMenuItem
        {
            get
            {
                return _ConfigToolStripMenuItem;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ConfigToolStripMenuItem = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuConfigSettings
        {
            get
            {
                return _mnuConfigSettings;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.mnuConfigSettings_Click;
                System.Windows.Forms.ToolStripMenuItem PreviousMenuItem = this._mnuConfigSettings;
                if (PreviousMenuItem != null)
                {
                    PreviousMenuItem.Click -= EventHandler;
                }

                _mnuConfigSettings = value;
                if (_mnuConfigSettings != null)
                {
                    _mnuConfigSettings.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button butLoadSales
        {
            get
            {
                return _butLoadSales;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butLoadSales_Click;
                System.Windows.Forms.Button PreviousButton = this._butLoadSales;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butLoadSales = value;
                if (_butLoadSales != null)
                {
                    _butLoadSales.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.SplitContainer SplitContainer1
        {
            get
            {
                return _SplitContainer1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvSales
        {
            get
            {
                return _dgvSales;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.dgvSales_SelectionChanged;
                System.Windows.Forms.DataGridView PreviousDataGridView = this._dgvSales;
                if (PreviousDataGridView != null)
                {
                    PreviousDataGridView.SelectionChanged -= EventHandler;
                }

                _dgvSales = value;
                if (_dgvSales != null)
                {
                    _dgvSales.SelectionChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvPayments
        {
            get
            {
                return _dgvPayments;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvPayments = value;
            }
        }

        internal virtual System.Windows.Forms.TabControl TabControl1
        {
            get
            {
                return _TabControl1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabControl1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage1
        {
            get
            {
                return _TabPage1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage2
        {
            get
            {
                return _TabPage2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage2 = value;
            }
        }

        internal virtual System.Windows.Forms.TabControl TabControl2
        {
            get
            {
                return _TabControl2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabControl2 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage3
        {
            get
            {
                return _TabPage3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage3 = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvSaleLines
        {
            get
            {
                return _dgvSaleLines;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvSaleLines = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage4
        {
            get
            {
                return _TabPage4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage4 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage5
        {
            get
            {
                return _TabPage5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage5 = value;
            }
        }

        internal virtual System.Windows.Forms.PropertyGrid pgCustomer
        {
            get
            {
                return _pgCustomer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pgCustomer = value;
            }
        }

        internal virtual System.Windows.Forms.Button butExportSales
        {
            get
            {
                return _butExportSales;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butExportSales_Click;
                System.Windows.Forms.Button PreviousButton = this._butExportSales;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butExportSales = value;
                if (_butExportSales != null)
                {
                    _butExportSales.Click += EventHandler;
                }
            }
        }

        internal virtual System.ComponentModel.BackgroundWorker bwSalesExport
        {
            get
            {
                return _bwSalesExport;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler DoWorkEventHandler = this.bwSalesExport_DoWork;
                System.ComponentModel.ProgressChangedEventHandler ProgressChangedEventHandler = this.bwSalesExport_ProgressChanged;
                System.ComponentModel.RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler = this.bwSalesExport_RunWorkerCompleted;
                System.ComponentModel.BackgroundWorker PreviousBackgroundWorker = this._bwSalesExport;
                if (PreviousBackgroundWorker != null)
                {
                    PreviousBackgroundWorker.DoWork -= DoWorkEventHandler;
                    PreviousBackgroundWorker.ProgressChanged -= ProgressChangedEventHandler;
                    PreviousBackgroundWorker.RunWorkerCompleted -= RunWorkerCompletedEventHandler;
                }

                _bwSalesExport = value;
                if (_bwSalesExport != null)
                {
                    _bwSalesExport.DoWork += DoWorkEventHandler;
                    _bwSalesExport.ProgressChanged += ProgressChangedEventHandler;
                    _bwSalesExport.RunWorkerCompleted += RunWorkerCompletedEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblExportStatusSale
        {
            get
            {
                return _lblExportStatusSale;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblExportStatusSale = value;
            }
        }

        internal virtual System.Windows.Forms.SplitContainer SplitContainer2
        {
            get
            {
                return _SplitContainer2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer2 = value;
            }
        }

        internal virtual System.Windows.Forms.Button butExportSelectedSale
        {
            get
            {
                return _butExportSelectedSale;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butExportSelectedSale_Click;
                System.Windows.Forms.Button PreviousButton = this._butExportSelectedSale;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butExportSelectedSale = value;
                if (_butExportSelectedSale != null)
                {
                    _butExportSelectedSale.Click += EventHandler;
                }
            }
        }

        internal virtual Valtatia.Logging.ScreenLogListener ScreenLogListener1
        {
            get
            {
                return _ScreenLogListener1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ScreenLogListener1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button butExportSelectedShift
        {
            get
            {
                return _butExportSelectedShift;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butExportSelectedShift_Click;
                System.Windows.Forms.Button PreviousButton = this._butExportSelectedShift;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butExportSelectedShift = value;
                if (_butExportSelectedShift != null)
                {
                    _butExportSelectedShift.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblExportStatusShift
        {
            get
            {
                return _lblExportStatusShift;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblExportStatusShift = value;
            }
        }

        internal virtual System.Windows.Forms.Button butExportShifts
        {
            get
            {
                return _butExportShifts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butExportShifts_Click;
                System.Windows.Forms.Button PreviousButton = this._butExportShifts;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butExportShifts = value;
                if (_butExportShifts != null)
                {
                    _butExportShifts.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button butLoadShifts
        {
            get
            {
                return _butLoadShifts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butLoadShifts_Click;
                System.Windows.Forms.Button PreviousButton = this._butLoadShifts;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butLoadShifts = value;
                if (_butLoadShifts != null)
                {
                    _butLoadShifts.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvShifts
        {
            get
            {
                return _dgvShifts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.dgvShifts_SelectionChanged;
                System.Windows.Forms.DataGridView PreviousDataGridView = this._dgvShifts;
                if (PreviousDataGridView != null)
                {
                    PreviousDataGridView.SelectionChanged -= EventHandler;
                }

                _dgvShifts = value;
                if (_dgvShifts != null)
                {
                    _dgvShifts.SelectionChanged += EventHandler;
                }
            }
        }

        internal virtual System.ComponentModel.BackgroundWorker bwShiftsExport
        {
            get
            {
                return _bwShiftsExport;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler DoWorkEventHandler = this.bwShiftsExport_DoWork;
                System.ComponentModel.ProgressChangedEventHandler ProgressChangedEventHandler = this.bwShiftsExport_ProgressChanged;
                System.ComponentModel.RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler = this.bwShiftsExport_RunWorkerCompleted;
                System.ComponentModel.BackgroundWorker PreviousBackgroundWorker = this._bwShiftsExport;
                if (PreviousBackgroundWorker != null)
                {
                    PreviousBackgroundWorker.DoWork -= DoWorkEventHandler;
                    PreviousBackgroundWorker.ProgressChanged -= ProgressChangedEventHandler;
                    PreviousBackgroundWorker.RunWorkerCompleted -= RunWorkerCompletedEventHandler;
                }

                _bwShiftsExport = value;
                if (_bwShiftsExport != null)
                {
                    _bwShiftsExport.DoWork += DoWorkEventHandler;
                    _bwShiftsExport.ProgressChanged += ProgressChangedEventHandler;
                    _bwShiftsExport.RunWorkerCompleted += RunWorkerCompletedEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage6
        {
            get
            {
                return _TabPage6;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage6 = value;
            }
        }

        internal virtual System.Windows.Forms.Button butSaveProducts
        {
            get
            {
                return _butSaveProducts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butSaveProducts_Click;
                System.Windows.Forms.Button PreviousButton = this._butSaveProducts;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butSaveProducts = value;
                if (_butSaveProducts != null)
                {
                    _butSaveProducts.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblExportStatusProducts
        {
            get
            {
                return _lblExportStatusProducts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblExportStatusProducts = value;
            }
        }

        internal virtual System.Windows.Forms.Button butApplyNexusProducts
        {
            get
            {
                return _butApplyNexusProducts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butApplyNexusProducts_Click;
                System.Windows.Forms.Button PreviousButton = this._butApplyNexusProducts;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butApplyNexusProducts = value;
                if (_butApplyNexusProducts != null)
                {
                    _butApplyNexusProducts.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button butLoadPcsProducts
        {
            get
            {
                return _butLoadPcsProducts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butLoadPcsProducts_Click;
                System.Windows.Forms.Button PreviousButton = this._butLoadPcsProducts;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butLoadPcsProducts = value;
                if (_butLoadPcsProducts != null)
                {
                    _butLoadPcsProducts.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvPcsProducts
        {
            get
            {
                return _dgvPcsProducts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvPcsProducts = value;
            }
        }

        internal virtual System.Windows.Forms.Button butLoadNexusProducts
        {
            get
            {
                return _butLoadNexusProducts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butLoadNexusProducts_Click;
                System.Windows.Forms.Button PreviousButton = this._butLoadNexusProducts;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butLoadNexusProducts = value;
                if (_butLoadNexusProducts != null)
                {
                    _butLoadNexusProducts.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.SplitContainer SplitContainer3
        {
            get
            {
                return _SplitContainer3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer3 = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvNexusProducts
        {
            get
            {
                return _dgvNexusProducts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvNexusProducts = value;
            }
        }

        internal virtual System.Windows.Forms.Button butLoadPcsSpecials
        {
            get
            {
                return _butLoadPcsSpecials;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butLoadPcsSpecials_Click;
                System.Windows.Forms.Button PreviousButton = this._butLoadPcsSpecials;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butLoadPcsSpecials = value;
                if (_butLoadPcsSpecials != null)
                {
                    _butLoadPcsSpecials.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvPcsSpecials
        {
            get
            {
                return _dgvPcsSpecials;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvPcsSpecials = value;
            }
        }

        internal virtual System.Windows.Forms.Button butSaveSpecials
        {
            get
            {
                return _butSaveSpecials;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butSaveSpecials_Click;
                System.Windows.Forms.Button PreviousButton = this._butSaveSpecials;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butSaveSpecials = value;
                if (_butSaveSpecials != null)
                {
                    _butSaveSpecials.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button butApplyNexusSpecials
        {
            get
            {
                return _butApplyNexusSpecials;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butApplyNexusSpecials_Click;
                System.Windows.Forms.Button PreviousButton = this._butApplyNexusSpecials;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butApplyNexusSpecials = value;
                if (_butApplyNexusSpecials != null)
                {
                    _butApplyNexusSpecials.Click += EventHandler;
                }
            }
        }

        private System.ComponentModel.BackgroundWorker bwNexusLoad
        {
            get
            {
                return _bwNexusLoad;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler DoWorkEventHandler = this.bwNexusLoad_DoWork;
                System.ComponentModel.ProgressChangedEventHandler ProgressChangedEventHandler = this.bwNexusLoad_ProgressChanged;
                System.ComponentModel.RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler = this.bwNexusLoad_RunWorkerCompleted;
                System.ComponentModel.BackgroundWorker PreviousBackgroundWorker = this._bwNexusLoad;
                if (PreviousBackgroundWorker != null)
                {
                    PreviousBackgroundWorker.DoWork -= DoWorkEventHandler;
                    PreviousBackgroundWorker.ProgressChanged -= ProgressChangedEventHandler;
                    PreviousBackgroundWorker.RunWorkerCompleted -= RunWorkerCompletedEventHandler;
                }

                _bwNexusLoad = value;
                if (_bwNexusLoad != null)
                {
                    _bwNexusLoad.DoWork += DoWorkEventHandler;
                    _bwNexusLoad.ProgressChanged += ProgressChangedEventHandler;
                    _bwNexusLoad.RunWorkerCompleted += RunWorkerCompletedEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem DebugToolStripMenuItem
        {
            get
            {
                return _DebugToolStripMenuItem;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _DebugToolStripMenuItem = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuDebugLoadMissingNexusSales
        {
            get
            {
                return _mnuDebugLoadMissingNexusSales;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.mnuDebugLoadMissingNexusSales_Click;
                System.Windows.Forms.ToolStripMenuItem PreviousMenuItem = this._mnuDebugLoadMissingNexusSales;
                if (PreviousMenuItem != null)
                {
                    PreviousMenuItem.Click -= EventHandler;
                }

                _mnuDebugLoadMissingNexusSales = value;
                if (_mnuDebugLoadMissingNexusSales != null)
                {
                    _mnuDebugLoadMissingNexusSales.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuConfigCheckDatabase
        {
            get
            {
                return _mnuConfigCheckDatabase;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.mnuConfigCheckDatabase_Click;
                System.Windows.Forms.ToolStripMenuItem PreviousMenuItem = this._mnuConfigCheckDatabase;
                if (PreviousMenuItem != null)
                {
                    PreviousMenuItem.Click -= EventHandler;
                }

                _mnuConfigCheckDatabase = value;
                if (_mnuConfigCheckDatabase != null)
                {
                    _mnuConfigCheckDatabase.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage7
        {
            get
            {
                return _TabPage7;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage7 = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvPcsCustomers
        {
            get
            {
                return _dgvPcsCustomers;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvPcsCustomers = value;
            }
        }

        internal virtual System.Windows.Forms.Button butSaveCustomers
        {
            get
            {
                return _butSaveCustomers;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butSaveCustomers_Click;
                System.Windows.Forms.Button PreviousButton = this._butSaveCustomers;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butSaveCustomers = value;
                if (_butSaveCustomers != null)
                {
                    _butSaveCustomers.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button butApplyNexusCustomers
        {
            get
            {
                return _butApplyNexusCustomers;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butApplyNexusCustomers_Click;
                System.Windows.Forms.Button PreviousButton = this._butApplyNexusCustomers;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butApplyNexusCustomers = value;
                if (_butApplyNexusCustomers != null)
                {
                    _butApplyNexusCustomers.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button butLoadNexusCustomers
        {
            get
            {
                return _butLoadNexusCustomers;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butLoadNexusCustomers_Click;
                System.Windows.Forms.Button PreviousButton = this._butLoadNexusCustomers;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butLoadNexusCustomers = value;
                if (_butLoadNexusCustomers != null)
                {
                    _butLoadNexusCustomers.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button butLoadPcsCustomers
        {
            get
            {
                return _butLoadPcsCustomers;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = this.butLoadPcsCustomers_Click;
                System.Windows.Forms.Button PreviousButton = this._butLoadPcsCustomers;
                if (PreviousButton != null)
                {
                    PreviousButton.Click -= EventHandler;
                }

                _butLoadPcsCustomers = value;
                if (_butLoadPcsCustomers != null)
                {
                    _butLoadPcsCustomers.Click += EventHandler;
                }
            }
        }

        private List<NexusPosSyncServiceCommon.Sale> m_lstSales;
        private List<NexusPosSyncServiceCommon.Shift> m_lstShifts;
        private BindingList<NexusPosSyncServiceCommon.Product> m_blPcsProducts;
        private List<NexusPosSyncServiceCommon.Grade> m_lstPcsGrades;
        private BindingList<NexusPosSyncServiceCommon.Special> m_blPcsSpecials;
        private List<NexusPosSyncServiceCommon.Special> m_lstPcsSpecialsToDelete;
        private List<NexusPosSyncServiceCommon.NexusProduct> m_lstNexusProducts;
        private long m_lngCurrentBarcode;
        private ProductSync.ProductSyncResult m_psrResult;
        private BindingList<NexusPosSyncServiceCommon.Customer> m_blPcsCustomers;
        private List<NexusPosSyncServiceCommon.NexusCustomer> m_lstNexusCustomers;
        private long m_lngPosDefaultSaleCustomerID;
        private void frmDebug_Load(object sender, System.EventArgs e)
        {
            if (NexusPosSyncService.My.MySettingsProperty.Settings.UseTrain)
            {
                this.Text += " - TRAIN";
            }
        }

        private void frmDebug_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bwSalesExport.IsBusy)
            {
                bwSalesExport.CancelAsync();
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuConfigSettings_Click(object sender, EventArgs e)
        {
            using (var frmConfigDialog = new frmConfig())
            {
                frmConfigDialog.ShowDialog(this);
                modMain.FileLog.MinLogLevel = NexusPosSyncServiceCommon.SettingsStore.Instance.LogLevel;
            }
        }

        private void mnuConfigCheckDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                Valtatia.Logging.Log.LogInfo("Checking database version...");
                DatabaseUpgrade.UpgradeDatabasePCS(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString);
                Valtatia.Logging.Log.LogInfo("Database check complete");
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to check database.", exception);
            }
        }
        private void mnuDebugLoadMissingNexusSales_Click(object sender, EventArgs e)
        {
            try
            {
                this.PopulateMissingSales();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load missing sales from database.", exception);
            }
        }

        private void butLoadSales_Click(object sender, EventArgs e)
        {
            try
            {
                this.PopulateNewSales();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load new sales from database.", exception);
            }
        }

        private void butExportSales_Click(object sender, EventArgs e)
        {
            this.butLoadSales.Enabled = false;
            this.butExportSales.Enabled = false;
            this.butExportSelectedSale.Enabled = false;
            Valtatia.Logging.Log.LogInfo("Exporting sales to Nexus...");
            this.bwSalesExport.RunWorkerAsync(this.m_lstSales);
        }

        private void butExportSelectedSale_Click(object sender, EventArgs e)
        {
            this.butLoadSales.Enabled = false;
            this.butExportSales.Enabled = false;
            this.butExportSelectedSale.Enabled = false;
            Valtatia.Logging.Log.LogInfo("Exporting single sale to Nexus...");
            this.bwSalesExport.RunWorkerAsync(new List<NexusPosSyncServiceCommon.Sale>() { (NexusPosSyncServiceCommon.Sale)this.dgvSales.SelectedRows[0].DataBoundItem });
        }

        private void dgvSales_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvSales.SelectedRows.Count > 0 && !this.dgvSales.SelectedRows[0].IsNewRow)
            {
                var sSale = (NexusPosSyncServiceCommon.Sale)this.dgvSales.SelectedRows[0].DataBoundItem;

                this.dgvSaleLines.DataSource = sSale.SaleLines;
                this.dgvPayments.DataSource = sSale.Payments;
                this.pgCustomer.SelectedObject = sSale.Customer;
                this.butExportSelectedSale.Enabled = true;
            }
            else
            {
                this.dgvSaleLines.DataSource = null;
                this.dgvPayments.DataSource = null;
                this.pgCustomer.SelectedObject = null;
                this.butExportSelectedSale.Enabled = false;
            }
        }

        private void butLoadShifts_Click(object sender, EventArgs e)
        {
            try
            {
                this.PopulateNewShifts();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load new shifts from database.", exception);
            }
        }

        private void butExportShifts_Click(object sender, EventArgs e)
        {
            this.butLoadShifts.Enabled = false;
            this.butExportShifts.Enabled = false;
            this.butExportSelectedShift.Enabled = false;
            Valtatia.Logging.Log.LogInfo("Exporting shifts to Nexus...");
            this.bwShiftsExport.RunWorkerAsync(this.m_lstShifts);
        }

        private void butExportSelectedShift_Click(object sender, EventArgs e)
        {
            this.butLoadShifts.Enabled = false;
            this.butExportShifts.Enabled = false;
            this.butExportSelectedShift.Enabled = false;
            Valtatia.Logging.Log.LogInfo("Exporting single shift to Nexus...");
            this.bwShiftsExport.RunWorkerAsync(new List<NexusPosSyncServiceCommon.Shift>() { (NexusPosSyncServiceCommon.Shift)this.dgvShifts.SelectedRows[0].DataBoundItem });
        }

        private void dgvShifts_SelectionChanged(object sender, EventArgs e)
        {
            this.butExportSelectedShift.Enabled = this.dgvShifts.SelectedRows.Count > 0 && !this.dgvShifts.SelectedRows[0].IsNewRow;
        }

        private void butLoadPcsProducts_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadPcsProducts();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load PCS products.", exception);
            }
        }

        private void butLoadPcsSpecials_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadPcsSpecials();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load PCS specials.", exception);
            }
        }

        private void butLoadNexusProducts_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.bwNexusLoad.RunWorkerAsync();
        }

        private void butApplyNexusProducts_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_psrResult = ProductSync.ApplyNexusProducts(this.m_blPcsProducts, this.m_lstPcsGrades, this.m_lstNexusProducts, ref this.m_lngCurrentBarcode);
                this.butSaveProducts.Enabled = true;
                MessageBox.Show(this, "Products processed. " + this.m_psrResult.GetResultString() + " " + this.m_psrResult.GetChangesString());
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to apply Nexus products.", exception);
            }
        }

        private void butApplyNexusSpecials_Click(object sender, EventArgs e)
        {
            try
            {
                var vProcessSpecials = ProductSync.ProcessSpecials(this.m_blPcsSpecials, this.m_lstNexusProducts);

                if (this.m_psrResult == null)
                {
                    this.m_psrResult = new ProductSync.ProductSyncResult();
                }

                this.m_psrResult.CountSpecialsAdded = vProcessSpecials.CountAdded;
                this.m_psrResult.CountSpecialsUpdated = vProcessSpecials.CountUpdated;
                this.m_psrResult.CountSpecialsDeleted = vProcessSpecials.CountDeleted;

                foreach (var vNewSpecial in vProcessSpecials.Specials)
                {
                    this.m_blPcsSpecials.Add(vNewSpecial);
                }

                this.m_lstPcsSpecialsToDelete.AddRange(vProcessSpecials.SpecialsToDelete);
                this.butSaveSpecials.Enabled = true;
                MessageBox.Show(this, "Specials processed. " + this.m_psrResult.GetSpecialsChangesString());
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to apply Nexus specials.", exception);
            }
        }

        private void butSaveProducts_Click(object sender, EventArgs e)
        {
            try
            {
                this.SavePcsProducts();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to save PCS products.", exception);
            }
        }

        private void butSaveSpecials_Click(object sender, EventArgs e)
        {
            try
            {
                this.SavePcsSpecials();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to save PCS specials.", exception);
            }
        }

        private void butLoadPcsCustomers_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadPcsCustomers();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load PCS customers.", exception);
            }
        }

        private void butLoadNexusCustomers_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadNexusCustomers();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load Nexus customers.", exception);
            }
        }


        private void butApplyNexusCustomers_Click(object sender, EventArgs e)
        {
            try
            {
                CustomerSync.CustomerSyncResult vResult = CustomerSync.ApplyNexusCustomers(this.m_blPcsCustomers, this.m_lstNexusCustomers, this.m_lngPosDefaultSaleCustomerID);
                this.butSaveCustomers.Enabled = true;
                MessageBox.Show(this, "Customers processed. " + vResult.GetResultString());
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to apply Nexus customers.", exception);
            }
        }

        private void butSaveCustomers_Click(object sender, EventArgs e)
        {
            try
            {
                this.SavePcsCustomers();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to save PCS customers.", exception);
            }
        }

        private void bwSalesExport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<NexusPosSyncServiceCommon.Sale> lstExportSales = (List<NexusPosSyncServiceCommon.Sale>)e.Argument;
            var dctTerminalUsers = new Dictionary<string, string>();
            List<frmDebug.ExportSaleResult> lstExportSaleResults = new List<frmDebug.ExportSaleResult>();

            foreach (var vTerminalUser in NexusPosSyncServiceCommon.SettingsStore.Instance.NexusTerminalUsers)
            {
                if (!dctTerminalUsers.ContainsKey(vTerminalUser.Name.ToLower()))
                {
                    dctTerminalUsers.Add(vTerminalUser.Name.ToLower(), vTerminalUser.NexusUsername);
                }
                else
                {
                    dctTerminalUsers[vTerminalUser.Name.ToLower()] = vTerminalUser.NexusUsername;
                }
            }

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                var dctSaleStates = NexusPosSyncServiceCommon.SaleStateTracker.Load(lstExportSales);

                for (int i = 0, loopTo = lstExportSales.Count - 1; i <= loopTo; i++)
                {
                    var sSale = lstExportSales[i];

                    Valtatia.Logging.Log.LogInfo("Exporting SaleID " + sSale.SaleID + "...");
                    this.bwSalesExport.ReportProgress(0, "Exporting sale " + (i + 1) + " of " + lstExportSales.Count + "...");

                    var blnSaved = false;

                    try
                    {
                        if (dctTerminalUsers.ContainsKey(sSale.TerminalName.ToLower()))
                        {
                            NexusPosSyncServiceCommon.SaleStateTracker sSaleState = null;

                            if (dctSaleStates.ContainsKey(sSale.SaleID))
                            {
                                sSaleState = dctSaleStates[sSale.SaleID];
                            }
                            else
                            {
                                sSaleState = new NexusPosSyncServiceCommon.SaleStateTracker(sSale.SaleID);
                                dctSaleStates.Add(sSale.SaleID, sSaleState);
                            }

                            var sNexusLog = new NexusPosSyncServiceCommon.NexusLog();

                            try
                            {
                                Nexus.Instance.ImportSale(sSale, sSaleState, sNexusLog, dctTerminalUsers[sSale.TerminalName.ToLower()]);
                            }
                            catch (Exception)
                            {
                                sNexusLog.SaveFailure();
                                throw;
                            }
                            finally
                            {
                                blnSaved = sSaleState.SaleUploadState == NexusPosSyncServiceCommon.PosUploadState.FullyUploaded && sSaleState.RefundUploadState == NexusPosSyncServiceCommon.PosUploadState.FullyUploaded;
                                sSaleState.Save();
                            }

                            if (NexusPosSyncServiceCommon.SettingsStore.Instance.NexusSuccessExportEnable)
                            {
                                sNexusLog.SaveSuccess();
                            }

                            lstExportSaleResults.Add(new frmDebug.ExportSaleResult(sSale));
                        }
                        else
                        {
                            Valtatia.Logging.Log.LogWarning("Failed to export SaleID " + sSale.SaleID + ": No Nexus user configured for terminal.");
                            lstExportSaleResults.Add(new frmDebug.ExportSaleResult(sSale, "No Nexus user configured for terminal."));
                        }
                    }
                    catch (Exception exception)
                    {
                        Valtatia.Logging.Log.LogError("General failure exporting sale", exception);
                        lstExportSaleResults.Add(new frmDebug.ExportSaleResult(sSale, exception));
                        break;
                    }

                    if (blnSaved == true)
                    {
                        sSale.Exported = true;
                        sSale.Update(conn);
                    }
                }

                conn.Close();
            }

            e.Result = lstExportSaleResults;
        }

        private void bwSalesExport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.lblExportStatusSale.Text = Conversions.ToString(e.UserState);
        }

        private void bwSalesExport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.lblExportStatusSale.Text = e.Error.GetType().Name + ": " + e.Error.Message;
                this.ShowError("Critical failure exporting sales to Nexus.", e.Error);
            }
            else
            {
                var vConpiledResult = this.CompileExportSalesResult((List<frmDebug.ExportSaleResult>)e.Result);

                if (vConpiledResult.FailCount > 0)
                {
                    Valtatia.Logging.Log.LogWarning(vConpiledResult.Message);
                }
                else
                {
                    Valtatia.Logging.Log.LogInfo(vConpiledResult.Message);
                }

                this.lblExportStatusSale.Text = vConpiledResult.Message;
                MessageBox.Show(this, vConpiledResult.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            try
            {
                this.PopulateNewSales();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load new sales from database.", exception);
            }
            this.butLoadSales.Enabled = true;
        }

        private void bwShiftsExport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<NexusPosSyncServiceCommon.Shift> lstExportShifts = (List<NexusPosSyncServiceCommon.Shift>)e.Argument;
            var dctTerminalUsers = new Dictionary<string, string>();
            var lstExportShiftResults = new List<frmDebug.ExportShiftResult>();

            foreach (var vTerminalUser in NexusPosSyncServiceCommon.SettingsStore.Instance.NexusTerminalUsers)
            {
                if (!dctTerminalUsers.ContainsKey(vTerminalUser.Name.ToLower()))
                {
                    dctTerminalUsers.Add(vTerminalUser.Name.ToLower(), vTerminalUser.NexusUsername);
                }
                else
                {
                    dctTerminalUsers[vTerminalUser.Name.ToLower()] = vTerminalUser.NexusUsername;
                }
            }

            using (System.Data.SqlClient.SqlConnection vConn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                vConn.Open();

                for (int i = 0, loopTo = lstExportShifts.Count - 1; i <= loopTo; i++)
                {
                    var sShift = lstExportShifts[i];
                    Valtatia.Logging.Log.LogInfo("Exporting ShiftID " + sShift.ShiftID + "...");
                    this.bwShiftsExport.ReportProgress(0, "Exporting shift " + (i + 1) + " of " + lstExportShifts.Count + "...");

                    try
                    {
                        if (dctTerminalUsers.ContainsKey(sShift.TerminalName.ToLower()))
                        {
                            Nexus.Instance.ImportShift(sShift, dctTerminalUsers[sShift.TerminalName.ToLower()]);
                            lstExportShiftResults.Add(new frmDebug.ExportShiftResult(sShift));
                            sShift.MarkExported(vConn);
                        }
                        else
                        {
                            lstExportShiftResults.Add(new frmDebug.ExportShiftResult(sShift, "No Nexus user configured for terminal."));
                        }

                    }
                    catch (Exception exception)
                    {
                        lstExportShiftResults.Add(new frmDebug.ExportShiftResult(sShift, exception));
                    }
                }

                vConn.Close();
            }

            e.Result = lstExportShiftResults;
        }

        private void bwShiftsExport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.lblExportStatusShift.Text = Conversions.ToString(e.UserState);
        }

        private void bwShiftsExport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.lblExportStatusShift.Text = e.Error.GetType().Name + ": " + e.Error.Message;
                this.ShowError("Critical failure exporting shifts to Nexus.", e.Error);
            }
            else
            {
                var vConpiledResult = this.CompileExportShiftsResult((List<frmDebug.ExportShiftResult>)e.Result);

                if (vConpiledResult.FailCount > 0)
                {
                    Valtatia.Logging.Log.LogWarning(vConpiledResult.Message);
                }
                else
                {
                    Valtatia.Logging.Log.LogInfo(vConpiledResult.Message);
                }


                this.lblExportStatusShift.Text = vConpiledResult.Message;
                MessageBox.Show(this, vConpiledResult.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            try
            {
                this.PopulateNewShifts();
            }
            catch (Exception exception)
            {
                this.ShowError("Failed to load new shifts from database.", exception);
            }
            this.butLoadShifts.Enabled = true;
        }

        private (string Message, int SuccessCount, int FailCount) CompileExportSalesResult(List<frmDebug.ExportSaleResult> lstResults)
        {
            var lstMessageLines = new List<string>();
            int intSuccess = 0;
            int intFail = 0;

            foreach (var vResult in lstResults)
            {
                if (vResult.Success)
                {
                    intSuccess += 1;
                }
                else
                {
                    intFail += 1;
                }
            }

            lstMessageLines.Add("Export complete. " + intSuccess + " sales exported successfully, " + intFail + " sales failed.");

            foreach (var vResult in lstResults)
            {
                if (vResult.Success == false)
                {
                    lstMessageLines.Add("SaleID " + vResult.Sale.SaleID + ": " + vResult.FailureReason);

                    if (vResult.Exception != null)
                    {
                        lstMessageLines.Add(string.Format("Exception: {0}: {1}", vResult.Exception.GetType().Name, vResult.Exception.Message));
                        lstMessageLines.Add(vResult.Exception.StackTrace);
                    }
                }
            }

            return (string.Join("\r\n", lstMessageLines), intSuccess, intFail);
        }

        private (string Message, int SuccessCount, int FailCount) CompileExportShiftsResult(List<frmDebug.ExportShiftResult> lstResults)
        {
            var lstMessageLines = new List<string>();
            var intSuccess = 0;
            var intFail = 0;

            foreach (var vResult in lstResults)
            {
                if (vResult.Success)
                {
                    intSuccess += 1;
                }
                else
                {
                    intFail += 1;
                }
            }

            lstMessageLines.Add("Export complete. " + intSuccess + " shifts exported successfully, " + intFail + " shifts failed.");

            foreach (var vResult in lstResults)
            {
                if (vResult.Success == false)
                {
                    lstMessageLines.Add("ShiftID " + vResult.Shift.ShiftID + ": " + vResult.FailureReason);

                    if (vResult.Exception != null)
                    {
                        lstMessageLines.Add(vResult.Exception.StackTrace);
                    }
                }
            }

            return (string.Join("\r\n", lstMessageLines), intSuccess, intFail);
        }

        private void PopulateMissingSales()
        {
            var lstTransIDs = new List<long>();

            Valtatia.Logging.Log.LogDebug("Loading missing sales from PCS database...");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.NexusConnectionString))
            {
                conn.Open();

                using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT [CUST_ORDER] FROM [artrans] WHERE [WAREHOUSE] = @Warehouse AND [TYPE] IN ('DI', 'DC')", conn))
                {
                    cmd.Parameters.Add("@Warehouse", System.Data.SqlDbType.VarChar).Value = NexusPosSyncServiceCommon.SettingsStore.Instance.NexusWarehouseCode;

                    using (var rdrTransIDs = cmd.ExecuteReader())
                    {
                        while (rdrTransIDs.Read())
                        {
                            lstTransIDs.Add(Conversions.ToLong(rdrTransIDs[0]));
                        }
                    }
                }

                conn.Close();
            }

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                this.m_lstSales = NexusPosSyncServiceCommon.Sale.LoadMissing(lstTransIDs, new DateTime(2023, 12, 1), conn, NexusPosSyncServiceCommon.SettingsStore.Instance.TaxRate);
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(this.m_lstSales.Count.ToString() + " sales loaded");

            this.butExportSelectedSale.Enabled = false;
            this.dgvSales.DataSource = this.m_lstSales;
            this.butExportSales.Enabled = this.m_lstSales.Count > 0;
        }

        private void PopulateNewSales()
        {
            Valtatia.Logging.Log.LogDebug("Loading sales from PCS database...");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                this.m_lstSales = NexusPosSyncServiceCommon.Sale.LoadUnsent(conn, NexusPosSyncServiceCommon.SettingsStore.Instance.TaxRate);
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(this.m_lstSales.Count.ToString() + " sales loaded");

            this.butExportSelectedSale.Enabled = false;
            this.dgvSales.DataSource = this.m_lstSales;
            this.butExportSales.Enabled = this.m_lstSales.Count > 0;
        }

        private void PopulateNewShifts()
        {
            Valtatia.Logging.Log.LogDebug("Loading shifts from PCS database...");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                this.m_lstShifts = NexusPosSyncServiceCommon.Shift.LoadUnsent(conn);
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(this.m_lstShifts.Count.ToString() + " shifts loaded");

            this.butExportSelectedShift.Enabled = false;
            this.dgvShifts.DataSource = this.m_lstShifts;
            this.butExportShifts.Enabled = this.m_lstShifts.Count > 0;
        }

        private void LoadPcsProducts()
        {
            Valtatia.Logging.Log.LogDebug("Loading products from PCS database...");

            List<NexusPosSyncServiceCommon.Product> lstPcsProducts;

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                lstPcsProducts = NexusPosSyncServiceCommon.Product.LoadAll(conn);
                this.m_lstPcsGrades = NexusPosSyncServiceCommon.Grade.LoadAll(conn);
                NexusPosSyncServiceCommon.Product.PopulateEmptyExpiries(lstPcsProducts, conn);
                this.m_lngCurrentBarcode = ProductSync.GetCurrentBarcode(conn);
                conn.Close();
            }

            this.m_blPcsProducts = new BindingList<NexusPosSyncServiceCommon.Product>(lstPcsProducts);
            Valtatia.Logging.Log.LogDebug(this.m_blPcsProducts.Count.ToString() + " products loaded");
            this.dgvPcsProducts.DataSource = this.m_blPcsProducts;
            this.butApplyNexusProducts.Enabled = this.m_blPcsProducts is object && this.m_lstNexusProducts is object;
        }

        private void LoadPcsSpecials()
        {
            Valtatia.Logging.Log.LogDebug("Loading specials from PCS database...");

            List<NexusPosSyncServiceCommon.Special> lstPcsSpecials;

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                lstPcsSpecials = NexusPosSyncServiceCommon.Special.LoadAll(conn, NexusPosSyncServiceCommon.SettingsStore.Instance.TaxRate);
                conn.Close();
            }

            this.m_blPcsSpecials = new BindingList<NexusPosSyncServiceCommon.Special>(lstPcsSpecials);
            Valtatia.Logging.Log.LogDebug(this.m_blPcsSpecials.Count.ToString() + " specials loaded");
            this.dgvPcsSpecials.DataSource = this.m_blPcsSpecials;
            this.butApplyNexusSpecials.Enabled = this.m_blPcsSpecials is object && this.m_lstNexusProducts is object;
        }

        private void SavePcsProducts()
        {
            Valtatia.Logging.Log.LogDebug("Saving products to PCS database...");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                NexusPosSyncServiceCommon.Grade.Save(this.m_lstPcsGrades, conn);
                NexusPosSyncServiceCommon.Product.Save(this.m_blPcsProducts, conn);
                ProductSync.ProductSyncLog.SaveLogs(this.m_psrResult.UpdateLogs.Values, conn, null);
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(this.m_blPcsProducts.Count.ToString() + " products saved");
        }

        private void SavePcsSpecials()
        {
            Valtatia.Logging.Log.LogDebug("Saving specials to PCS database...");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                NexusPosSyncServiceCommon.Special.Delete(conn, this.m_lstPcsSpecialsToDelete);
                NexusPosSyncServiceCommon.Special.Save(conn, this.m_blPcsSpecials);
                this.m_lstPcsSpecialsToDelete.Clear();
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(this.m_blPcsSpecials.Count.ToString() + " specials saved");
        }

        private void LoadPcsCustomers()
        {
            Valtatia.Logging.Log.LogDebug("Loading customers from PCS database...");

            List<NexusPosSyncServiceCommon.Customer> lstPcsCustomers;

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                lstPcsCustomers = NexusPosSyncServiceCommon.Customer.LoadAll(conn);
                this.m_lngPosDefaultSaleCustomerID = -1L;
                long.TryParse(CustomerSync.GetConfigValue("POSDefaultSaleCustomerID", conn), out this.m_lngPosDefaultSaleCustomerID);
                conn.Close();
            }

            this.m_blPcsCustomers = new BindingList<NexusPosSyncServiceCommon.Customer>(lstPcsCustomers);
            Valtatia.Logging.Log.LogDebug(this.m_blPcsCustomers.Count.ToString() + " customers loaded");
            this.dgvPcsCustomers.DataSource = this.m_blPcsCustomers;
            this.butApplyNexusCustomers.Enabled = this.m_blPcsCustomers is object && this.m_lstNexusCustomers is object;
        }

        private void LoadNexusCustomers()
        {
            Valtatia.Logging.Log.LogDebug("Loading customers from Nexus database...");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.NexusConnectionString))
            {
                conn.Open();
                this.m_lstNexusCustomers = NexusPosSyncServiceCommon.NexusCustomer.LoadAll(conn);
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(this.m_lstNexusCustomers.Count.ToString() + " customers loaded");
            this.butApplyNexusCustomers.Enabled = this.m_blPcsCustomers is object && this.m_lstNexusCustomers is object;
        }



        private void SavePcsCustomers()
        {
            Valtatia.Logging.Log.LogDebug("Saving customers to PCS database...");

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.ConnectionString))
            {
                conn.Open();
                NexusPosSyncServiceCommon.Customer.Save(this.m_blPcsCustomers, conn);
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(this.m_blPcsCustomers.Count.ToString() + " customers saved");
        }

        private void ShowError(string strMessage, Exception eException)
        {
            Valtatia.Logging.Log.LogError(strMessage, eException);
            MessageBox.Show(this, strMessage + "\r\n\r\n" + eException.GetType().Name + ": " + eException.Message + "\r\n" + eException.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void bwNexusLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Valtatia.Logging.Log.LogDebug("Loading products from Nexus database...");

            List<NexusPosSyncServiceCommon.NexusProduct> lstNexusProducts;

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(NexusPosSyncServiceCommon.SettingsStore.Instance.NexusConnectionString))
            {
                conn.Open();
                lstNexusProducts = Nexus.Instance.LoadProducts(conn, NexusPosSyncServiceCommon.SettingsStore.Instance.NexusPriceLevel, NexusPosSyncServiceCommon.SettingsStore.Instance.NexusProductStatusFilter, NexusPosSyncServiceCommon.SettingsStore.Instance.NexusProductStatusFilterInvert, NexusPosSyncServiceCommon.SettingsStore.Instance.NexusProductTypeFilter, NexusPosSyncServiceCommon.SettingsStore.Instance.NexusProductTypeFilterInvert, NexusPosSyncServiceCommon.SettingsStore.Instance.NexusProductWarehouseCodeFilter, NexusPosSyncServiceCommon.SettingsStore.Instance.NexusProductBarcodePrefixSource, (int intCurrent, int intToal) =>
                {
                    this.bwNexusLoad.ReportProgress(0, new frmDebug.NexusLoadProgress() { Current = intCurrent, Total = intToal });
                });
                conn.Close();
            }

            Valtatia.Logging.Log.LogDebug(lstNexusProducts.Count.ToString() + " products loaded");
            e.Result = lstNexusProducts;
        }

        private void bwNexusLoad_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            var vUpdate = e.UserState as frmDebug.NexusLoadProgress;

            if (vUpdate != null)
            {
                this.lblExportStatusProducts.Text = $"Checking product specials... ({vUpdate.Current}/{vUpdate.Total})";
            }
        }

        private void bwNexusLoad_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.lblExportStatusProducts.Text = e.Error.GetType().Name + ": " + e.Error.Message;
                this.ShowError("Failed to load Nexus products.", e.Error);
                this.Enabled = true;
                return;
            }

            this.lblExportStatusProducts.Text = "Products loaded";
            this.m_lstNexusProducts = (List<NexusPosSyncServiceCommon.NexusProduct>)e.Result;
            this.dgvNexusProducts.DataSource = this.m_lstNexusProducts;
            this.butApplyNexusProducts.Enabled = this.m_blPcsProducts is object && this.m_lstNexusProducts is object;
            this.butApplyNexusSpecials.Enabled = this.m_blPcsSpecials is object && this.m_lstNexusProducts is object;
            this.Enabled = true;
        }

        private class ExportSaleResult
        {
            private bool _Success;

            public bool Success
            {
                get
                {
                    return _Success;
                }
            }

            private NexusPosSyncServiceCommon.Sale _Sale;

            public NexusPosSyncServiceCommon.Sale Sale
            {
                get
                {
                    return _Sale;
                }
            }

            private Exception _Exception;

            public Exception Exception
            {
                get
                {
                    return _Exception;
                }
            }

            private string _FailureReason;

            public string FailureReason
            {
                get
                {
                    return _FailureReason;
                }
            }

            public ExportSaleResult(NexusPosSyncServiceCommon.Sale sSale)
            {
                _Success = true;
                _Sale = sSale;
            }

            public ExportSaleResult(NexusPosSyncServiceCommon.Sale sSale, string strFailureReason)
            {
                _Success = false;
                _Sale = sSale;
                _FailureReason = strFailureReason;
            }

            public ExportSaleResult(NexusPosSyncServiceCommon.Sale sSale, Exception eException)
            {
                _Success = false;
                _Sale = sSale;
                _Exception = eException;
                _FailureReason = eException.Message;
            }
        }

        private class ExportShiftResult
        {
            private bool _Success;

            public bool Success
            {
                get
                {
                    return _Success;
                }
            }

            private NexusPosSyncServiceCommon.Shift _Shift;
            public NexusPosSyncServiceCommon.Shift Shift
            {
                get
                {
                    return _Shift;
                }
            }

            private Exception _Exception;
            public Exception Exception
            {
                get
                {
                    return _Exception;
                }
            }

            private string _FailureReason;
            public string FailureReason
            {
                get
                {
                    return _FailureReason;
                }
            }

            public ExportShiftResult(NexusPosSyncServiceCommon.Shift sShift)
            {
                _Success = true;
                _Shift = sShift;
            }

            public ExportShiftResult(NexusPosSyncServiceCommon.Shift sShift, string strFailureReason)
            {
                _Success = false;
                _Shift = sShift;
                _FailureReason = strFailureReason;
            }

            public ExportShiftResult(NexusPosSyncServiceCommon.Shift sShift, Exception eException)
            {
                _Success = false;
                _Shift = sShift;
                _Exception = eException;
                _FailureReason = eException.Message;
            }
        }

        private class NexusLoadProgress
        {
            public int Current;
            public int Total;
        }
    }
}
