/*
 * Checks an imported sales order, made of one HEADER row and any number of DETAIL rows, against
 * ledger, stock and lookup tables, and adds each problem it finds as a row in dtErrors. It first
 * opens four lookup tables. It then validates the header fields in a fixed order: order existence,
 * debtor, salesman, branches, warehouse, delivery run, carrier, discount, status and delivery
 * address. After that it walks the detail rows, checking line types, assembly and component
 * grouping, line numbering, stock codes, dissections and, optionally, prices. The header steps set
 * shared fields such as READ_DEBTOR, DEF_WAREHOUSE, READ_SALES_BRANCH_HEADER and FORWARD_ORDER,
 * and the detail loop reads them, so the header steps must come first. Only setup failures and a
 * missing or duplicated header row return early; every other check keeps going and adds to
 * dtErrors.
 */
namespace MidaLix {
  public partial class ZALROTIX {
    public System.Data.DataTable ValidateData(System.Data.DataSet ImportDataSet, ref System.Data.DataTable dtErrors, string sSubstitute)
    {
      // The log points 50000 and 59999 bracket a run that reached the end, so a trace without
      // 59999 shows an early return or an exception.
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidateData - LogPoint: 50000");
      decimal
        dcDiscPercent, dcStatus;
      try
      {
        ((Brarara.AbstractTable)SYSDESC).Open();
        ((Brarara.AbstractTable)SACUSSTK).Open();
        ((Brarara.AbstractTable)ARCARIER).Open();
        ((Brarara.AbstractTable)ARDELIV).Open();
      }
      catch (System.Exception exception)
      {
        // An open failure on any of the four tables is logged and reported with severity "I", and
        // the method returns before any import data is read.
        dataClass.logTrace.WriteException(exception);
        AddError(ref dtErrors, "SOIMP003",
          "System error", "Cannot open Nexus Tables - " + exception.Message.ToString(), "I"
        );
        return dtErrors;
      }
      // Each of the four tables must report a table number of at least 1. Without that, the Find
      // calls further down would run against tables that are not usable.
      if (!(((Brarara.AbstractTable)SYSDESC).TableNumber() >= 1 && ((Brarara.AbstractTable)SACUSSTK).TableNumber() >= 1 && ((Brarara.AbstractTable)ARCARIER).TableNumber() >= 1) || ((Brarara.AbstractTable)ARDELIV).TableNumber() < 1)
      {
        AddError(ref dtErrors, "SOIMP004",
          "System error", "Cannot open Nexus Tables", "I"
        );
        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidateData: Cannot open Nexus Tables");
        return dtErrors;
      }
      // Every header check below reads Rows[0], so exactly one header row is required. Zero rows
      // and several rows both return at once.
      if (ImportDataSet.Tables["HEADER"].Rows.Count < 1)
      {
        AddError(ref dtErrors, "SOIMP100",
          "Client data error", "No Records in Import Header", "E"
        );
        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidateData: No Records in Import Header");
        return dtErrors;
      }
      if (ImportDataSet.Tables["HEADER"].Rows.Count > 1)
      {
        AddError(ref dtErrors, "SOIMP101",
          "Client data error", "There must not be more than 1 record in the Import Header", "E"
        );
        dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.ValidateData: There must not be more than 1 record in the Import Header");
        return dtErrors;
      }
      // The OVERWRITE_SO column is read without a Contains check, so the header must carry it.
      // CHECK_PRICE and CUSTOMER_SPECIFIC are optional and default to "N" and false.
      OVERWRITE_SO = ImportDataSet.Tables["HEADER"].Rows[0]["OVERWRITE_SO"].ToString().ToUpper() == "Y";
      if (ImportDataSet.Tables["HEADER"].Columns.Contains("CHECK_PRICE"))
      {
        CHECK_PRICE = ImportDataSet.Tables["HEADER"].Rows[0]["CHECK_PRICE"].ToString().ToUpper();
      }
      else CHECK_PRICE = "N";
      if (ImportDataSet.Tables["HEADER"].Columns.Contains("CUSTOMER_SPECIFIC"))
      {
        CUST_SPECIFIC = ImportDataSet.Tables["HEADER"].Rows[0]["CUSTOMER_SPECIFIC"].ToString().ToUpper() == "Y";
      }
      else CUST_SPECIFIC = false;
      INC_WAREHOUSE = ImportDataSet.Tables["HEADER"].Rows[0]["INC_WAREHOUSE"].ToString().ToUpper() == "Y";
      // SOHEADER_FIND also loads soheader_STATUS, which the cancelled-order check below reads. The
      // order number is trimmed and upper-cased before the lookup.
      FOUND = SOHEADER_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().Trim().ToUpper());
      // The overwrite flag and the existing order must agree. A new order must not already exist,
      // and an overwrite must target an existing order.
      if (FOUND && !OVERWRITE_SO)
      {
        AddError(ref dtErrors, "SOIMP305",
          "Client data error", "Order No '" + ImportDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().Trim().ToUpper() + "' already exists", "E"
        );
      }
   
      if (!FOUND && OVERWRITE_SO)
      {
        AddError(ref dtErrors, "SOIMP118",
          "Client data error", "Order No '" + ImportDataSet.Tables["HEADER"].Rows[0]["ORDER_NO"].ToString().Trim().ToUpper() + "' not found", "E"
        );
      }
      // A stored status of 9 is reported as a cancelled order, whatever the overwrite flag says.
      if (FOUND && soheader_STATUS == new decimal(9))
      {
        AddError(ref dtErrors, "SOIMP170",
          "Client data error", "This order has been cancelled", "E"
        );
      }
      READ_DEBTOR = ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper().Trim();
      // If the first debtor lookup fails, CheckDebtorTag runs and the lookup is retried once with
      // READ_DEBTOR. Only the result of the retry decides the SOIMP102 error.
      FOUND = dataClass.ARMASTER_FIND(READ_DEBTOR);
      if (!FOUND)
      {
        CheckDebtorTag();
        FOUND = dataClass.ARMASTER_FIND(READ_DEBTOR);
      }
      if (FOUND)
      {
        // Counts SYSTAGS rows tagged NOCUSTDUPS for the debtor's central debtor. A count above
        // zero clears bAllowDuplicateCustomerOrders. A count of zero leaves the flag as it was,
        // because this code never sets it to true.
        sSQLSelect.Length = 0;
        sSQLSelect.Append("SELECT COUNT(*) FROM SYSTAGS ");
        sSQLSelect.Append(
          "WHERE TAG_TYPE = 'ARMASTER' AND TAG_OWNER1 = @CentralDebtor AND TAG_CODE = 'NOCUSTDUPS'");
        DbCommand.Parameters.Clear();
        DbCommand.Parameters.AddWithValue(
          "CentralDebtor",
          dataClass.armaster_CENTRAL_DEBTOR.Trim()
        );
        DbCommand.Connection =
          dataClass.sqlInterface.dbConnection;
        DbCommand.CommandText = sSQLSelect.ToString();
        DbCommand.CommandTimeout = 60;
        int iTagCount = 0;
        try
        {
          // COUNT(*) comes back as a boxed int. Any failure of the query is caught and treated as
          // a count of 0, so a failed query never blocks duplicate orders.
          iTagCount = (int) DbCommand.ExecuteScalar();
        }
        catch (System.Exception)
        {
          iTagCount = 0;
        }
        if (!iTagCount.Equals(0)) bAllowDuplicateCustomerOrders = false;
      }
      if (!FOUND)
      {
        AddError(ref dtErrors, "SOIMP102",
          "Client data error", "Debtor '" + ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().Trim().ToUpper() + "' not found", "E"
        );
      }
   
      // TrimEnd with an empty char array trims trailing white space. A blank salesman is therefore
      // allowed and skips the lookup.
      if (!ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().TrimEnd(new char[0]).Equals(string.Empty))
      {
        FOUND = dataClass.ARSALES_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().TrimEnd(new char[0]).ToUpper());
        if (!FOUND)
        {
          AddError(ref dtErrors, "SOIMP180",
            "Client data error", "Salesman '" + ImportDataSet.Tables["HEADER"].Rows[0]["SALESMAN"].ToString().Trim().ToUpper() + "' not found", "E"
          );
        }
      }
      // A blank header branch falls back to the debtor's branch when the debtor was found, and to
      // an empty string otherwise. The SOIMP103 message then quotes the blank header value, not
      // the branch that was tried.
      if (ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().Trim().Equals(string.Empty))
      {
        if (dataClass.ARMASTER_Found) READ_BRANCH_HEADER = dataClass.armaster_BRANCH;
        else READ_BRANCH_HEADER = string.Empty;
      }
      else
      {
        READ_BRANCH_HEADER = ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().ToUpper();
      }
      FOUND = dataClass.SYSBRNCH_FIND(READ_BRANCH_HEADER);
      if (!FOUND)
      {
        AddError(ref dtErrors, "SOIMP103",
          "Client data error", "Branch '" + ImportDataSet.Tables["HEADER"].Rows[0]["BRANCH"].ToString().Trim().ToUpper() + "' not found", "E"
        );
      }
      // Clearing the warehouse fields first means that the SAWHOUSE_Found test in the sales-branch
      // step reflects only the lookups made below.
      dataClass.Clear_SAWHOUSE_Fields();
      // With both warehouse flags set, the header warehouse becomes DEF_WAREHOUSE only when it is
      // found. A miss adds no error here, and DEF_WAREHOUSE keeps its earlier value.
      if (INC_WAREHOUSE && MULTI_WAREHOUSE)
      {
        FOUND = dataClass.SAWHOUSE_FIND(ImportDataSet.Tables["HEADER"].Rows[0]["WAREHOUSE"].ToString().Trim().ToUpper());
        if (FOUND) DEF_WAREHOUSE = dataClass.sawhouse_CODE.Trim();
      }
      // Without INC_WAREHOUSE, the default warehouse comes from the debtor's sales branch, and
      // only if the header branch was found. If INC_WAREHOUSE is set but MULTI_WAREHOUSE is not,
      // neither block runs.
      if (!INC_WAREHOUSE && dataClass.SYSBRNCH_Found)
      {
        FOUND = dataClass.SYSBRNCH_FIND(dataClass.armaster_SALES_BRANCH);
        if (FOUND)
        {
          DEF_WAREHOUSE = dataClass.sysbrnch_DEFAULT_WAREHSE;
          READ_WAREHOUSE = DEF_WAREHOUSE;
          FOUND = dataClass.SAWHOUSE_FIND(DEF_WAREHOUSE);
        }
      }
      // The sales branch is taken from the header when present. Otherwise SA_Sales_Branch_Def
      // picks the source: "W" uses the warehouse's branch and "C" uses the debtor's sales branch.
      // For example, with "C" and a debtor whose sales branch is blank, the header branch is used.
      if (!ImportDataSet.Tables["HEADER"].Columns.Contains("SALES_BRANCH") || ImportDataSet.Tables["HEADER"].Rows[0]["SALES_BRANCH"].ToString().Trim().Equals(string.Empty))
      {
        if (SA_Sales_Branch_Def == "W" && dataClass.SAWHOUSE_Found) READ_SALES_BRANCH_HEADER = dataClass.sawhouse_BRANCH.Trim();
        else if (SA_Sales_Branch_Def == "C" && dataClass.ARMASTER_Found) READ_SALES_BRANCH_HEADER = dataClass.armaster_SALES_BRANCH;
        else READ_SALES_BRANCH_HEADER = string.Empty;
        if (READ_SALES_BRANCH_HEADER.Equals(string.Empty)) READ_SALES_BRANCH_HEADER = READ_BRANCH_HEADER;
      }
      else
      {
        READ_SALES_BRANCH_HEADER = ImportDataSet.Tables["HEADER"].Rows[0]["SALES_BRANCH"].ToString().ToUpper();
      }
      FOUND = dataClass.SYSBRNCH_FIND(READ_SALES_BRANCH_HEADER);
      if (!FOUND)
      {
        AddError(ref dtErrors, "SOIMP104",
          "Client data error", "Sales Branch '" + READ_SALES_BRANCH_HEADER.Trim().ToUpper() + "' not found", "E"
        );
      }
      // The delivery run is optional. When given, it must exist in SYSDESC under record type
      // RUNCD. Find with EQ on key 1 sets FOUND.
      if (!ImportDataSet.Tables["HEADER"].Rows[0]["DELIVERY_RUN"].ToString().TrimEnd(new char[0]).Equals(string.Empty))
      {
        ((Brarara.AbstractTable)SYSDESC).Clear();
        SYSDESC.RECORD_TYPE = "RUNCD";
        SYSDESC.CODE = ImportDataSet.Tables["HEADER"].Rows[0]["DELIVERY_RUN"].ToString().ToUpper();
        ((Brarara.AbstractTable)SYSDESC).Find(ref FOUND, EQ, 1);
        if (!FOUND)
        {
          AddError(ref dtErrors, "SOIMP105",
            "Client data error", "Delivery run not found", "E"
          );
        }
      }
      // The carrier code is optional. When given, it must match an ARCARIER code exactly after
      // upper-casing.
      if (!ImportDataSet.Tables["HEADER"].Rows[0]["CARRIER_CODE"].ToString().TrimEnd(new char[0]).Equals(string.Empty))
      {
        ((Brarara.AbstractTable)ARCARIER).Clear();
        ARCARIER.CODE = ImportDataSet.Tables["HEADER"].Rows[0]["CARRIER_CODE"].ToString().ToUpper();
        ((Brarara.AbstractTable)ARCARIER).Find(ref FOUND, EQ, 1);
        if (!FOUND)
        {
          AddError(ref dtErrors, "SOIMP106",
            "Client data error", "Carrier code not found", "E"
          );
        }
      }
      dcDiscPercent = new decimal(0, 0, 0, false, (byte) 2);
      // "Header" finds the same table as "HEADER" because a DataSet looks up table names
      // case-insensitively when there is no exact match. An unparsable discount counts as 0.00 and
      // skips the check.
      if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["DISC_PERCENT"].ToString(), out dcDiscPercent))
      {
        dcDiscPercent = new decimal(0, 0, 0, false, (byte) 2);
      }
      // Any positive discount needs a "DISCOUNT" stock item in DEF_WAREHOUSE. A missing one is
      // reported with severity "I", not "E".
      if (dcDiscPercent > decimal.Zero)
      {
        FOUND = dataClass.SAMASTER_FIND(DEF_WAREHOUSE, "DISCOUNT");
        if (!FOUND)
        {
          AddError(ref dtErrors, "SOIMP182",
            "Client data error", "Discount stock code has not been setup in header warehouse", "I"
          );
        }
      }
      // The decimal constructor takes the value and then the scale, so new decimal(100, 0, 0,
      // false, 2) is 1.00; likewise 200 and 400 give 2.00 and 4.00. A blank or unparsable status
      // defaults to 1.00.
      dcStatus = new decimal(0, 0, 0, false, (byte) 2);
      if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["STATUS"].ToString(), out dcStatus))
      {
        dcStatus = new decimal(100, 0, 0, false, (byte) 2);
      }
      // Only 1, 2 or 4 pass; for example "3" fails. Status 2 marks the order as a forward order,
      // which later blocks build-assembly lines.
      if (!(dcStatus == new decimal(100, 0, 0, false, (byte) 2)) & !(dcStatus == new decimal(200, 0, 0, false, (byte) 2)) & !(dcStatus == new decimal(400, 0, 0, false, (byte) 2)))
      {
        AddError(ref dtErrors, "SOIMP121",
          "Client data error", "Invalid status in header", "E"
        );
      }
      FORWARD_ORDER = dcStatus == new decimal(200, 0, 0, false, (byte) 2);
      // A blank delivery address type is an error. Only "Y" leads to further checks, so any other
      // non-blank value is accepted here without a lookup.
      if (ImportDataSet.Tables["Header"].Rows[0]["DELIVERY_ADDRESS_TYPE"].ToString().TrimEnd(new char[0]).Equals(string.Empty))
      {
        AddError(ref dtErrors, "SOIMP107",
          "Client data error", "Delivery address type must be 'Y','S', or 'N'", "E"
        );
      }
      else
      {
        if (ImportDataSet.Tables["Header"].Rows[0]["DELIVERY_ADDRESS_TYPE"].ToString().ToUpper().Equals("Y"))
        {
          decimal
            dcDelivNum = new decimal(0, 0, 0, false, (byte) 2);
          // For type "Y", DELIV_NUM must parse as a decimal. The address is then looked up by the
          // header debtor and that number.
          if (!decimal.TryParse(ImportDataSet.Tables["Header"].Rows[0]["DELIV_NUM"].ToString(), out dcDelivNum))
          {
            AddError(ref dtErrors, "SOIMP108",
              "Client data error", "Delivery address number invalid format, must be a decimal value", "E"
            );
          }
          else
          {
            ((Brarara.AbstractTable)ARDELIV).Clear();
            ARDELIV.DEBTOR_CODE = ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper();
            ARDELIV.NUMBER = System.Convert.ToDecimal(ImportDataSet.Tables["HEADER"].Rows[0]["DELIV_NUM"].ToString());
            ((Brarara.AbstractTable)ARDELIV).Find(ref FOUND, EQ, 1);
            if (!FOUND)
            {
              AddError(ref dtErrors, "SOIMP109",
                "Client data error", "Delivery address number invalid", "E"
              );
            }
          }
        }
      }
 
      // The line-number trackers start at 0.00 and the assembly flags start false before the first
      // detail row. The loop updates them row by row, so each row's checks depend on the rows
      // before it.
      dcLastLineNumber = new decimal(0, 0, 0, false, (byte) 2);
      dcLastCompLine = new decimal(0, 0, 0, false, (byte) 2);
      bAssembly = false;
      bComponent = false;
      bBuild = false;
      bSilent = false;
      bExplode = false;
      bProcessAssembly = false;
      bStandardBuild = false;
      if (ImportDataSet.Tables["DETAIL"].Rows.Count < 1)
      {
        AddError(ref dtErrors, "SOIMP120",
          "Client data error", "No Detail Lines Found", "E"
        );
      }
      // Error messages use iRow + 1, so detail rows are numbered from 1 in the order they appear
      // in the DETAIL table.
      for (int
           iRow = 0; iRow < ImportDataSet.Tables["DETAIL"].Rows.Count; iRow++)
      {
        // A missing LINE_TYPE column or a blank value is treated as "N".
        if (ImportDataSet.Tables["DETAIL"].Columns.Contains("LINE_TYPE") && !ImportDataSet.Tables["DETAIL"].Rows[iRow]["LINE_TYPE"].ToString().Trim().Equals(string.Empty))
          sLineType = ImportDataSet.Tables["DETAIL"].Rows[iRow]["LINE_TYPE"].ToString().TrimEnd(new char[0]).ToUpper();
        else sLineType = "N";
        if (!"A|N|B|C|L|S|T".Contains(sLineType) || sLineType.Length < 1)
        {
          AddError(ref dtErrors, "SOIMP150",
            "Client data error", "Invalid line type for Line no: '" + (iRow + 1).ToString() + "'", "E"
          );
        }
        // A, B, S and T are assembly lines, and T alone is a standard build. A "B" line on a
        // forward order (header status 2) is an error.
        bAssembly = "A|B|S|T".Contains(sLineType) && sLineType.Length > 0;
        bStandardBuild = sLineType.Equals("T");
        if (bAssembly)
        {
          if (FORWARD_ORDER && sLineType.CompareTo("B") == 0)
          {
            AddError(ref dtErrors, "SOIMP156",
              "Client data error", "Cannot build assembly for Forward Order for Line no: '" + (iRow + 1).ToString() + "'", "E"
            );
          }
        }
        bComponent = sLineType.Equals("C");
        // bProcessAssembly records whether the last non-component line was an assembly. For
        // example, the sequence A, C, C passes, but N, C flags the C line.
        if (bComponent && !bProcessAssembly)
        {
          AddError(ref dtErrors, "SOIMP151",
            "Client data error", "Component line without an assembly for Line no: '" + (iRow + 1).ToString() + "'", "E"
          );
        }
        if (!bComponent) bProcessAssembly = bAssembly;
        if (bAssembly)
        {
          if (bStandardBuild)
          {
            // A standard build (T) must not be followed directly by a component line.
            if (iRow + 1 < ImportDataSet.Tables["DETAIL"].Rows.Count && ImportDataSet.Tables["DETAIL"].Rows[iRow + 1]["LINE_TYPE"].ToString().TrimEnd(new char[0]).ToUpper().Equals("C"))
            {
              AddError(ref dtErrors, "SOIMP152",
                "Client data error", "Component lines should not be supplied for assembly on Line no: '" + (iRow + 1).ToString() + "'", "E"
              );
            }
          }
          else
          {
            // Every other assembly type needs a "C" line right after it. The last detail row can
            // never satisfy this, because iRow + 2 then exceeds the row count.
            if (iRow + 2 > ImportDataSet.Tables["DETAIL"].Rows.Count || !ImportDataSet.Tables["DETAIL"].Rows[iRow + 1]["LINE_TYPE"].ToString().TrimEnd(new char[0]).ToUpper().Equals("C"))
            {
              AddError(ref dtErrors, "SOIMP152",
                "Client data error", "No Component lines supplied for assembly on Line no: '" + (iRow + 1).ToString() + "'", "E"
              );
            }
          }
        }
        if (bComponent)
        {
          // On component lines, COMPONENT_HISTORY and COMPONENT_PRINT must each be "Y" or "N"
          // after trimming and upper-casing.
          if (!ImportDataSet.Tables["DETAIL"].Rows[iRow]["COMPONENT_HISTORY"].ToString().TrimEnd(new char[0]).ToUpper().Equals("Y") && !ImportDataSet.Tables["DETAIL"].Rows[iRow]["COMPONENT_HISTORY"].ToString().TrimEnd(new char[0]).ToUpper().Equals("N"))
          {
            AddError(ref dtErrors, "SOIMP160",
              "Client data error", "Invalid Component History flag on Line no: '" + (iRow + 1).ToString() + "'", "E"
            );
          }
          if (!ImportDataSet.Tables["DETAIL"].Rows[iRow]["COMPONENT_PRINT"].ToString().TrimEnd(new char[0]).ToUpper().Equals("Y") && !ImportDataSet.Tables["DETAIL"].Rows[iRow]["COMPONENT_PRINT"].ToString().TrimEnd(new char[0]).ToUpper().Equals("N"))
          {
            AddError(ref dtErrors, "SOIMP161",
              "Client data error", "Invalid Component Print flag on Line no: '" + (iRow + 1).ToString() + "'", "E"
            );
          }
        }
        // With supplied line numbers, a main line must be the last main line plus 1.00 and a
        // component line the last component plus 0.01 (the constant 1 at scale 2). For example: 1,
        // 2 (assembly), 2.01, 2.02, 3. An unparsable number counts as 0.00.
        if (SUPPLIED_LINE_NUMBERS)
        {
          if (!decimal.TryParse(ImportDataSet.Tables["DETAIL"].Rows[iRow]["LINE_NUMBER"].ToString().TrimEnd(new char[0]), out READ_LINE_NUMBER))
          {
            READ_LINE_NUMBER = new decimal(0, 0, 0, false, (byte) 2);
          }
          // An assembly line seeds the component counter with its own number, so its first
          // component must be that number plus 0.01.
          if (bAssembly) dcLastCompLine = READ_LINE_NUMBER;
          if (!bComponent && READ_LINE_NUMBER != dcLastLineNumber + new decimal(100, 0, 0, false, (byte) 2))
          {
            AddError(ref dtErrors, "SOIMP153",
              "Client data error", "Line numbers must be consecutive on Line no: '" + (iRow + 1).ToString() + "'", "E"
            );
          }
          if (bComponent && READ_LINE_NUMBER != dcLastCompLine + new decimal(1, 0, 0, false, (byte) 2))
          {
            AddError(ref dtErrors, "SOIMP154",
              "Client data error", "Component line numbers must be consecutive on Line no: '" + (iRow + 1).ToString() + "'", "E"
            );
          }
          if (bComponent) dcLastCompLine = READ_LINE_NUMBER;
          else dcLastLineNumber = READ_LINE_NUMBER;
        }
        // Each detail row must carry the header debtor. Case and trailing white space are ignored
        // in the comparison.
        if (!ImportDataSet.Tables["DETAIL"].Rows[iRow]["DEBTOR"].ToString().ToUpper().TrimEnd(new char[0]).Equals(ImportDataSet.Tables["HEADER"].Rows[0]["DEBTOR"].ToString().ToUpper().TrimEnd(new char[0])))
        {
          AddError(ref dtErrors, "SOIMP110",
            "Client data error", "The debtor code for Line no: '" + (iRow + 1).ToString() + "' not the same as the header", "E"
          );
        }
        // Detail status follows the header rule: it defaults to 1.00 and must be 1, 2 or 4.
        if (!decimal.TryParse(ImportDataSet.Tables["DETAIL"].Rows[iRow]["STATUS"].ToString(), out dcStatus))
        {
          dcStatus = new decimal(100, 0, 0, false, (byte) 2);
        }
        if (!(dcStatus == new decimal(100, 0, 0, false, (byte) 2)) & !(dcStatus == new decimal(200, 0, 0, false, (byte) 2)) & !(dcStatus == new decimal(400, 0, 0, false, (byte) 2)))
        {
          AddError(ref dtErrors, "SOIMP122",
            "Client data error", "Invalid status in Detail Line no: '" + (iRow + 1).ToString().Trim() + "'", "E"
          );
        }
        if (INC_WAREHOUSE && MULTI_WAREHOUSE)
        {
          FOUND = dataClass.SAWHOUSE_FIND(ImportDataSet.Tables["DETAIL"].Rows[iRow]["WAREHOUSE"].ToString().ToUpper());
          if (!FOUND)
          {
            AddError(ref dtErrors, "SOIMP111",
              "Client data error", "Invalid warehouse on Line no: '" + (iRow + 1).ToString() + "'", "E"
            );
          }
        }
        // The first two characters, padded with spaces, select special items. For example, "X"
        // becomes "X ", and codes starting "/C", "/M", "/F" or "/O" skip the stock lookups below.
        string sItem = ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().ToUpper();
        string
          sItemPrefix = sItem.PadRight(2).Substring(0, 2);
        CUST_SC_EXISTS = false;
        bConvertCustQuantity = true;
        // For customer-specific orders, Find_Base_Stock_Code maps the customer's item to a base
        // stock code. The matching SACUSSTK record then supplies the unit conversion and rounding
        // settings. Unit "BASE" turns quantity conversion off.
        if (CUST_SPECIFIC)
        {
          READ_CUST_ITEM = ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().Trim().ToUpper();
          READ_ITEM = READ_CUST_ITEM;
          FOUND = dataClass.ARMASTER_Found;
          if (FOUND)
          {
            if (Find_Base_Stock_Code(dataClass.armaster_CODE, dataClass.armaster_CENTRAL_DEBTOR, READ_CUST_ITEM))
            {
              READ_ITEM = SACUSSTK.STOCK_CODE;
              CUST_SC_EXISTS = true;
              bConvertCustQuantity = !SACUSSTK.CUST_UNIT.ToUpper().Equals("BASE");
              dcCustVolume = SACUSSTK.CUST_VOLUME;
              iCustDecPlaces = System.Convert.ToUInt16(SACUSSTK.CUST_DEC_PLACES);
              cFrBaseQtyRnd = System.Convert.ToChar(SACUSSTK.FR_BASE_QTY_RND);
              cFrBasePriRnd = System.Convert.ToChar(SACUSSTK.FR_BASE_PRI_RND);
              cToBaseQtyRnd = System.Convert.ToChar(SACUSSTK.TO_BASE_QTY_RND);
              cToBasePriRnd = System.Convert.ToChar(SACUSSTK.TO_BASE_PRI_RND);
            }
            else
            {
              CUST_SC_EXISTS = false;
              dcCustVolume = decimal.One;
              iCustDecPlaces = 0;
              cFrBaseQtyRnd = 'N';
              cFrBasePriRnd = 'N';
              cToBaseQtyRnd = 'N';
              cToBasePriRnd = 'N';
            }
          }
        }
        else
        {
          // Without customer-specific items, the conversion settings are reset to a volume of 1, 0
          // decimal places and rounding flags 'N'.
          CUST_SC_EXISTS = false;
          dcCustVolume = decimal.One;
          iCustDecPlaces = 0;
          cFrBaseQtyRnd = 'N';
          cFrBasePriRnd = 'N';
          cToBaseQtyRnd = 'N';
          cToBasePriRnd = 'N';
          READ_ITEM = ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().Trim().ToUpper();
        }
        if (INC_WAREHOUSE && MULTI_WAREHOUSE)
        {
          if (!(sItemPrefix.StartsWith("/") && "/C|/M|/F|/O".Contains(sItemPrefix)))
          {
            // A mapped item is looked up by its base code, and an unmapped one by the raw ITEM
            // text. If a non-blank substitute code is given, it is tried when the first lookup
            // misses.
            if (CUST_SC_EXISTS) FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iRow]["WAREHOUSE"].ToString().ToUpper(), READ_ITEM.Trim());
            else FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iRow]["WAREHOUSE"].ToString().ToUpper(), ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().ToUpper());
            if (!FOUND && !sSubstitute.Trim().Equals(string.Empty))
              FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iRow]["WAREHOUSE"].ToString().ToUpper(), sSubstitute);
            if (!FOUND)
            {
              AddError(ref dtErrors, "SOIMP112",
                "Client data error", "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().Trim().ToUpper() + "' not found at wh:'" + ImportDataSet.Tables["DETAIL"].Rows[iRow]["WAREHOUSE"].ToString().Trim() + "', Line no:'" + (iRow + 1).ToString().Trim() + "'", "E"
              );
            }
            else
            {
              // A found item on an assembly line must have samaster_ASSEMBLY set to "Y".
              if (bAssembly && !dataClass.samaster_ASSEMBLY.Trim().Equals("Y"))
              {
                AddError(ref dtErrors, "SOIMP155",
                  "Client data error", "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().Trim().ToUpper() + "' is not an assembly, Line no:'" + (iRow + 1).ToString() + "'", "E"
                );
              }
            }
          }
        }
        else
        {
          if (!(sItemPrefix.StartsWith("/") && "/C|/M|/F|/O".Contains(sItemPrefix)))
          {
            // This is the single-warehouse path. It makes the same lookups without a warehouse
            // key, and its not-found message quotes READ_ITEM.
            if (CUST_SC_EXISTS) FOUND = dataClass.SAMASTER_FIND(READ_ITEM);
            else FOUND = dataClass.SAMASTER_FIND(ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().ToUpper());
            if (!FOUND && !sSubstitute.Trim().Equals(string.Empty))
              FOUND = dataClass.SAMASTER_FIND(sSubstitute);
            if (!FOUND)
            {
              AddError(ref dtErrors, "SOIMP113",
                "Client data error", "Can not find stock code '" + READ_ITEM.ToUpper().Trim() + "', Line no:'" + (iRow + 1).ToString() + "'", "E"
              );
            }
            else
            {
              if (bAssembly && !dataClass.samaster_ASSEMBLY.Trim().Equals("Y"))
              {
                AddError(ref dtErrors, "SOIMP155",
                  "Client data error", "Stock code '" + ImportDataSet.Tables["DETAIL"].Rows[iRow]["ITEM"].ToString().ToUpper().Trim() + "' is not an assembly, Line no:'" + (iRow + 1).ToString() + "'", "E"
                );
              }
            }
          }
        }
        // /M items skip the lookups above, but they are still rejected here.
        if (sItemPrefix.Equals("/M"))
        {
          AddError(ref dtErrors, "SOIMP114",
            "Client data error", "Can not accept /M stock code", "E"
          );
        }
        if (!(sItemPrefix.StartsWith("/") && "/C|/M|/F|/O".Contains(sItemPrefix)))
        {
          // When no customer mapping applies, the decimal places come from the stock master record
          // that was just looked up.
          if (!CUST_SC_EXISTS && dataClass.SAMASTER_Found) iCustDecPlaces = (ushort) dataClass.samaster_DECIMAL_PLACES;
          string
            sSalesDiss = ImportDataSet.Tables["DETAIL"].Rows[iRow]["DISSECTION"].ToString().ToUpper(), sCostDiss = ImportDataSet.Tables["DETAIL"].Rows[iRow]["DISSECTION_COS"].ToString().ToUpper(), sBranch = ImportDataSet.Tables["DETAIL"].Rows[iRow]["BRANCH"].ToString().ToUpper();
          // A blank line branch falls back to the header sales branch. Blank dissections fall back
          // to the stock item's sales and cost-of-sales dissections, and each non-blank dissection
          // must exist for that branch.
          if (sBranch.Trim().Equals(string.Empty)) sBranch = READ_SALES_BRANCH_HEADER;
          if (sSalesDiss.TrimEnd(new char[0]).Equals(string.Empty) && dataClass.SAMASTER_Found)
          {
            sSalesDiss = dataClass.samaster_SALES_DISS.TrimEnd(new char[0]);
          }
          if (sCostDiss.TrimEnd(new char[0]).Equals(string.Empty) && dataClass.SAMASTER_Found)
          {
            sCostDiss = dataClass.samaster_COST_DISS.TrimEnd(new char[0]);
          }
          if (!sSalesDiss.TrimEnd(new char[0]).Equals(string.Empty))
          {
            FOUND = dataClass.ARDISSEC_FIND(sBranch, sSalesDiss);
            if (!FOUND)
            {
              AddError(ref dtErrors, "SOIMP115",
                "Client data error", "Branch '" + sBranch + "'Dissection not found '" + sSalesDiss.Trim() + "' line no:'" + (iRow + 1).ToString() + "'", "E"
              );
            }
          }
          if (!sCostDiss.TrimEnd(new char[0]).Equals(string.Empty))
          {
            FOUND = dataClass.ARDISSEC_FIND(sBranch, sCostDiss);
            if (!FOUND)
            {
              AddError(ref dtErrors, "SOIMP116",
                "Client data error", "Branch '" + sBranch + "'COS Dissection not found '" + sCostDiss.Trim() + "' line no:'" + (iRow + 1).ToString() + "'", "E"
              );
            }
          }
        }
        // Prices are checked only on non-component lines with a found stock item, and only when
        // CHECK_PRICE is not "N".
        if (!bComponent && dataClass.SAMASTER_Found && !(sItemPrefix.StartsWith("/") && "/C|/M|/F|/O".Contains(sItemPrefix)))
        {
          if (!CHECK_PRICE.Equals("N"))
          {
            // The unboxing cast needs PRICE, QUANTITY and BO_QTY to hold decimal values. A DBNull
            // value counts as 0.
            if (ImportDataSet.Tables["DETAIL"].Rows[iRow]["PRICE"] == System.DBNull.Value)
            {
              nLinePrice = default (decimal);
            }
            else
            {
              nLinePrice = (decimal)ImportDataSet.Tables["DETAIL"].Rows[iRow]["PRICE"];
            }
            if (ImportDataSet.Tables["DETAIL"].Rows[iRow]["QUANTITY"] == System.DBNull.Value)
            {
              READ_ORD_QTY = default (decimal);
            }
            else
            {
              READ_ORD_QTY = (decimal)ImportDataSet.Tables["DETAIL"].Rows[iRow]["QUANTITY"];
            }
            READ_BO_QTY =  default (decimal);
            if (ImportDataSet.Tables["DETAIL"].Columns.Contains("BO_QTY"))
            {
              if (ImportDataSet.Tables["DETAIL"].Rows[iRow]["BO_QTY"] == System.DBNull.Value)
              {
                READ_BO_QTY = default (decimal);
              }
              else
              {
                READ_BO_QTY = (decimal)ImportDataSet.Tables["DETAIL"].Rows[iRow]["BO_QTY"];
              }
            }
            // A back-order quantity above the ordered quantity is capped at that quantity; for
            // example, ordered 5 with back order 8 becomes 5. Only in that case is
            // READ_CUST_BO_QTY set.
            if (!READ_BO_QTY.Equals(decimal.Zero) && READ_BO_QTY > READ_ORD_QTY)
            {
              READ_BO_QTY = READ_ORD_QTY;
              READ_CUST_BO_QTY = READ_BO_QTY;
            }
            decimal
              dcExpectedPrice = nLinePrice;
            bool bPriceOk = true;
            nDefaultPrice = SODETAIL.PRICE;
            string
              sPriceType = string.Empty;
            bool
              bPriceFlag = false;
            decimal
              dcValue1,
              dcValue2,
              dcCalcPrice,
              dcValue4;
            dcValue1 = default (decimal);
            dcValue2 = default (decimal);
            dcCalcPrice =  default (decimal);
            dcValue4 =  default (decimal);
            // A new clsDiscountTax is created for each checked line. It is loaded with the debtor,
            // the tax header for the sales branch, and the stock item for READ_WAREHOUSE, in that
            // order, before any price is asked for.
            PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
            PriceDiscTaxAPI.ClearArmasterFieldsValue();
            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CheckPrice - LogPoint: 11000");
            PriceDiscTaxAPI.GetArmaster(READ_DEBTOR.TrimEnd(new char[0]));
            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CheckPrice - LogPoint: 11001");
            PriceDiscTaxAPI.InitTaxHeaderData("C", READ_SALES_BRANCH_HEADER);
            dataClass.logTrace.WriteVersbose("MidaLix.ZALROTIX.CheckPrice - LogPoint: 11002");
            PriceDiscTaxAPI.ClearSamasterFieldsValue();
            if (INC_WAREHOUSE && MULTI_WAREHOUSE) READ_WAREHOUSE = ImportDataSet.Tables["DETAIL"].Rows[iRow]["WAREHOUSE"].ToString().Trim().ToUpper();
            PriceDiscTaxAPI.GetSamaster(READ_ITEM, ref READ_WAREHOUSE);
            USED_PRICE = string.Empty;
            // A contract or rebate price valid today takes precedence. Otherwise the GetDiscount
            // price is used when StringEx.In accepts the returned price type against "ADCMPQT". If
            // neither applies, the expected price stays equal to the line price, so no mismatch
            // arises.
            if (PriceDiscTaxAPI.ContractRebatePrice(READ_DEBTOR, PriceDiscTaxAPI.armasterCustCategory, PriceDiscTaxAPI.armasterUserCategory, READ_ITEM, System.DateTime.Now.Date, ref dcCalcPrice))
            {
              dcExpectedPrice = dcCalcPrice;
              USED_PRICE = "C";
            }
            if (USED_PRICE.CompareTo("C") != 0)
            {
              PriceDiscTaxAPI.GetDiscount(READ_DEBTOR, PriceDiscTaxAPI.armasterCustCategory, PriceDiscTaxAPI.armasterDiscount, READ_WAREHOUSE, READ_ITEM, READ_ORD_QTY, System.DateTime.Now.Date, READ_PRICE, ref sPriceType, ref bPriceFlag, ref dcValue1, ref dcValue2, ref dcCalcPrice, ref dcValue4);
              if (StringEx.In(sPriceType, 1, "ADCMPQT"))
              {
                dcExpectedPrice = dcCalcPrice;
              }
            }
            // Modes "L" and "O" fail only prices below the expected price; other modes fail any
            // difference. For example, with an expected price of 10.00, a line at 10.50 passes
            // under "L" but fails under "Y".
            if (!nLinePrice.Equals(dcExpectedPrice))
            {
              if (CHECK_PRICE.Equals("L") || CHECK_PRICE.Equals("O"))
              {
                if (nLinePrice < dcExpectedPrice) bPriceOk = false;
              }
              else bPriceOk = false;
              if (!bPriceOk)
              {
                // Modes "W" and "L" report a mismatch as a warning with severity "W". Every other
                // mode reports it as an error with severity "E".
                if (CHECK_PRICE.Equals("W") || CHECK_PRICE.Equals("L"))
                {
                  AddError(ref dtErrors, "SOIMP680",
                    "Client data warning", "Stock Item: " + READ_ITEM.Trim() + " on line: " + (iRow + 1).ToString() + " has a price mismatch", "W"
                  );
                }
                else
                {
                  AddError(ref dtErrors, "SOIMP680",
                    "Client data error", "Stock Item: " + READ_ITEM.Trim() + " on line: " + (iRow + 1).ToString() + " has a price mismatch", "E"
                  );
                }
              }
            }
          }
        }
      }
      ((Brarara.AbstractTable)SYSDESC).Close();
      ((Brarara.AbstractTable)SACUSSTK).Close();
      ((Brarara.AbstractTable)ARCARIER).Close();
      ((Brarara.AbstractTable)ARDELIV).Close();
      // The four tables are closed only on this path. The returned table holds every error and
      // warning collected from the header and detail checks.
      dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ValidateData - LogPoint: 59999");
      return dtErrors;
    }
  }
}
