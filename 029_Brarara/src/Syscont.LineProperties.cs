/*
 * Exposes nine string properties, each bound to one fixed slot, 206 through 214, of the
 * paramSQLsyscont parameter array, so reading or writing a property reads or writes that SQL
 * parameter's Value directly and the properties hold no state of their own.
 */
using System;
using System.Data.SqlClient;
#pragma warning disable RECS0137
#pragma warning disable 219

namespace Brarara
{
    public partial class Syscont : AbstractTable
    {
        #region Properties
        public string REG_UPG_EXPIRED
        {set { paramSQLsyscont[206].Value = value; } 
       // Trailing whitespace is dropped on read, so a stored "AB  " comes back as "AB", and a
       // DBNull value reads as an empty string.
       get { return paramSQLsyscont[206].Value.ToString().TrimEnd();}
        }
        /// <summary>
        /// S1 to S8 use consecutive slots 207 to 214, one index per property.
        /// </summary>
        public string S1
        {set { paramSQLsyscont[207].Value = value; } 
       get { return paramSQLsyscont[207].Value.ToString().TrimEnd();}
        }
        public string S2
        {set { paramSQLsyscont[208].Value = value; } 
       get { return paramSQLsyscont[208].Value.ToString().TrimEnd();}
        }
        public string S3
        {set { paramSQLsyscont[209].Value = value; } 
       get { return paramSQLsyscont[209].Value.ToString().TrimEnd();}
        }
        public string S4
        {set { paramSQLsyscont[210].Value = value; } 
       get { return paramSQLsyscont[210].Value.ToString().TrimEnd();}
        }
        public string S5
        {set { paramSQLsyscont[211].Value = value; } 
       get { return paramSQLsyscont[211].Value.ToString().TrimEnd();}
        }
        public string S6
        {set { paramSQLsyscont[212].Value = value; } 
       get { return paramSQLsyscont[212].Value.ToString().TrimEnd();}
        }
        public string S7
        {set { paramSQLsyscont[213].Value = value; } 
       get { return paramSQLsyscont[213].Value.ToString().TrimEnd();}
        }
        public string S8
        {set { paramSQLsyscont[214].Value = value; } 
       // S8 reads slot 214, the highest index these properties touch.
       get { return paramSQLsyscont[214].Value.ToString().TrimEnd();}
        }
        #endregion Properties

    }
}
