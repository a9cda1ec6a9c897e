using System;
using Brarara;

namespace Brarara
{

public partial class Saaltsup
{

public int RECNUM
{
// Convert.ToInt32 throws if the parameter holds DBNull. This cannot happen after Clear.
get
{
//get value
return Convert.ToInt32(paramSQLsaaltsup[0].Value);
}
set
{
//set value
paramSQLsaaltsup[0].Value=value;
}
}

public string STOCK_CODE
{
// String getters trim trailing spaces, so fixed-width padding from the database is never returned.
// A DBNull value comes back as an empty string.
get
{
//get value
return paramSQLsaaltsup[1].Value.ToString().TrimEnd();
}
// String setters store the value untrimmed and without a length check.
set
{
//set value
paramSQLsaaltsup[1].Value=value;
}
}

public string SUPPLIER_CODE
{
get
{
//get value
return paramSQLsaaltsup[2].Value.ToString().TrimEnd();
}
set
{
//set value
paramSQLsaaltsup[2].Value=value;
}
}

public string SUP_STOCK_CODE
{
get
{
//get value
return paramSQLsaaltsup[3].Value.ToString().TrimEnd();
}
set
{
//set value
paramSQLsaaltsup[3].Value=value;
}
}

public string SUP_STOCK_DESC
{
get
{
//get value
return paramSQLsaaltsup[4].Value.ToString().TrimEnd();
}
set
{
//set value
paramSQLsaaltsup[4].Value=value;
}
}

public string BRANCH
{
get
{
//get value
return paramSQLsaaltsup[5].Value.ToString().TrimEnd();
}
set
{
//set value
paramSQLsaaltsup[5].Value=value;
}
}

public decimal LAST_QUOTE_COST
{
// Convert.ToDecimal throws InvalidCastException on DBNull. The numeric getters depend on Clear
// having set 0.
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[6].Value);
}
set
{
//set value
paramSQLsaaltsup[6].Value=value;
}
}

public decimal LAST_COST
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[7].Value);
}
set
{
//set value
paramSQLsaaltsup[7].Value=value;
}
}

public decimal LAST_OS_COST
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[8].Value);
}
set
{
//set value
paramSQLsaaltsup[8].Value=value;
}
}

public decimal LAST_RATE
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[9].Value);
}
set
{
//set value
paramSQLsaaltsup[9].Value=value;
}
}

public DateTime LAST_PUR_DATE
{
get
{
//get value
return Convert.ToDateTime(paramSQLsaaltsup[10].Value);
}
set
{
//set value
paramSQLsaaltsup[10].Value=(Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate);
}
}
public decimal LAST_PUR_QTY
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[11].Value);
}
set
{
//set value
paramSQLsaaltsup[11].Value=value;
}
}

public decimal PURCHASE_VOLUME
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[12].Value);
}
set
{
//set value
paramSQLsaaltsup[12].Value=value;
}
}

public decimal COSTING_UNIT
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[13].Value);
}
set
{
//set value
paramSQLsaaltsup[13].Value=value;
}
}

public string SUPPLIER_UNIT
{
get
{
//get value
return paramSQLsaaltsup[14].Value.ToString().TrimEnd();
}
set
{
//set value
paramSQLsaaltsup[14].Value=value;
}
}

public string RATING
{
get
{
//get value
return paramSQLsaaltsup[15].Value.ToString().TrimEnd();
}
set
{
//set value
paramSQLsaaltsup[15].Value=value;
}
}

public decimal MTD_QTY
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[16].Value);
}
set
{
//set value
paramSQLsaaltsup[16].Value=value;
}
}

public decimal MTD_COST
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[17].Value);
}
set
{
//set value
paramSQLsaaltsup[17].Value=value;
}
}

public decimal YTD_QTY
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[18].Value);
}
set
{
//set value
paramSQLsaaltsup[18].Value=value;
}
}

public decimal YTD_COST
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[19].Value);
}
set
{
//set value
paramSQLsaaltsup[19].Value=value;
}
}

public decimal LY_QTY
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[20].Value);
}
set
{
//set value
paramSQLsaaltsup[20].Value=value;
}
}

public decimal LY_COST
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[21].Value);
}
set
{
//set value
paramSQLsaaltsup[21].Value=value;
}
}

public DateTime SUPP_LQUOTE
{
get
{
//get value
return Convert.ToDateTime(paramSQLsaaltsup[22].Value);
}
// This setter uses the same clamp as LAST_PUR_DATE.
set
{
//set value
paramSQLsaaltsup[22].Value=(Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate);
}
}
public decimal EDIT_STATUS
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[23].Value);
}
set
{
//set value
paramSQLsaaltsup[23].Value=value;
}
}

public decimal SPARE_NUM_1
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[24].Value);
}
set
{
//set value
paramSQLsaaltsup[24].Value=value;
}
}

public decimal SPARE_NUM_2
{
get
{
//get value
return Convert.ToDecimal(paramSQLsaaltsup[25].Value);
}
set
{
//set value
paramSQLsaaltsup[25].Value=value;
}
}

public string SPARE_STR
{
get
{
//get value
return paramSQLsaaltsup[26].Value.ToString().TrimEnd();
}
set
{
//set value
paramSQLsaaltsup[26].Value=value;
}
}

/// <summary>
/// Each index is the parameter position set in the constructor, from 0 (RECNUM) to 26 (SPARE_STR).
/// The getter boxes the same converted values as the typed properties.
/// </summary>
public object this[int index]    
{    
get
{   
//implements the ordinal position based reference for fields
int cIndex=index;
switch (cIndex)
{    
case 0:    
//return number
return Convert.ToInt32(paramSQLsaaltsup[0].Value);
case 1:    
//get value
return paramSQLsaaltsup[1].Value.ToString().TrimEnd();
case 2:    
//get value
return paramSQLsaaltsup[2].Value.ToString().TrimEnd();
case 3:    
//get value
return paramSQLsaaltsup[3].Value.ToString().TrimEnd();
case 4:    
//get value
return paramSQLsaaltsup[4].Value.ToString().TrimEnd();
case 5:    
//get value
return paramSQLsaaltsup[5].Value.ToString().TrimEnd();
case 6:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[6].Value);
case 7:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[7].Value);
case 8:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[8].Value);
case 9:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[9].Value);
case 10:    
//get value
return Convert.ToDateTime(paramSQLsaaltsup[10].Value);
case 11:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[11].Value);
case 12:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[12].Value);
case 13:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[13].Value);
case 14:    
//get value
return paramSQLsaaltsup[14].Value.ToString().TrimEnd();
case 15:    
//get value
return paramSQLsaaltsup[15].Value.ToString().TrimEnd();
case 16:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[16].Value);
case 17:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[17].Value);
case 18:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[18].Value);
case 19:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[19].Value);
case 20:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[20].Value);
case 21:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[21].Value);
case 22:    
//get value
return Convert.ToDateTime(paramSQLsaaltsup[22].Value);
case 23:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[23].Value);
case 24:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[24].Value);
case 25:    
//return number
return Convert.ToDecimal(paramSQLsaaltsup[25].Value);
case 26:    
//get value
return paramSQLsaaltsup[26].Value.ToString().TrimEnd();

// An index outside 0 to 26 returns an empty string instead of throwing.
default:
return string.Empty;    
} //case    

} // get    
set
{  
//set the value of a field
int cIndex=index;
// The setter stores the object as given without converting it to the column's type. A wrong type
// only shows up when the value is read back or saved. An index outside 0 to 26 is silently
// ignored.
switch (cIndex)
{    
case 0:    
//set value
paramSQLsaaltsup[0].Value=value;
break;
case 1:    
//set value
paramSQLsaaltsup[1].Value=value;
break;
case 2:    
//set value
paramSQLsaaltsup[2].Value=value;
break;
case 3:    
//set value
paramSQLsaaltsup[3].Value=value;
break;
case 4:    
//set value
paramSQLsaaltsup[4].Value=value;
break;
case 5:    
//set value
paramSQLsaaltsup[5].Value=value;
break;
case 6:    
//set value
paramSQLsaaltsup[6].Value=value;
break;
case 7:    
//set value
paramSQLsaaltsup[7].Value=value;
break;
case 8:    
//set value
paramSQLsaaltsup[8].Value=value;
break;
case 9:    
//set value
paramSQLsaaltsup[9].Value=value;
break;
case 10:    
//set value
paramSQLsaaltsup[10].Value=(Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate);
break;
case 11:    
//set value
paramSQLsaaltsup[11].Value=value;
break;
case 12:    
//set value
paramSQLsaaltsup[12].Value=value;
break;
case 13:    
//set value
paramSQLsaaltsup[13].Value=value;
break;
case 14:    
//set value
paramSQLsaaltsup[14].Value=value;
break;
case 15:    
//set value
paramSQLsaaltsup[15].Value=value;
break;
case 16:    
//set value
paramSQLsaaltsup[16].Value=value;
break;
case 17:    
//set value
paramSQLsaaltsup[17].Value=value;
break;
case 18:    
//set value
paramSQLsaaltsup[18].Value=value;
break;
case 19:    
//set value
paramSQLsaaltsup[19].Value=value;
break;
case 20:    
//set value
paramSQLsaaltsup[20].Value=value;
break;
case 21:    
//set value
paramSQLsaaltsup[21].Value=value;
break;
case 22:    
//set value
paramSQLsaaltsup[22].Value=(Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate);
break;
case 23:    
//set value
paramSQLsaaltsup[23].Value=value;
break;
case 24:    
//set value
paramSQLsaaltsup[24].Value=value;
break;
case 25:    
//set value
paramSQLsaaltsup[25].Value=value;
break;
case 26:    
//set value
paramSQLsaaltsup[26].Value=value;
break;

} // switch    
} // set    
} // item    
} // class    
}//namespace
