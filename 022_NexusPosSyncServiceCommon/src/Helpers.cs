/*
 * Builds a parameterised IN or NOT IN condition for a SQL WHERE clause. It appends the condition
 * text to one caller list and one VarChar parameter per value to another, so the caller can join
 * the conditions and attach the parameters to one command.
 */
namespace NexusPosSyncServiceCommon
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Microsoft.VisualBasic.CompilerServices;

    [StandardModule]
    internal sealed class Helpers
    {
        public static void AddSqlListFilter(string strParamPrefix, string strFieldName, List<string> lstFilterValues, bool blnInvertFilter, List<string> lstWhere, List<SqlParameter> lstParams)
        {
            // A null or empty value list adds nothing, so the field is left unfiltered rather than
            // given an empty IN list.
            if ((lstFilterValues != null) && (lstFilterValues.Count > 0))
            {
                List<string> lstParamNames = new List<string>();
                int intParamIndex = 0;
                foreach (string strValue in lstFilterValues)
                {
                    // Names are the prefix plus the value's position, e.g. prefix "St" with two
                    // values gives "@St0, @St1". Calls that share one parameter list need
                    // different prefixes, or the names repeat.
                    lstParamNames.Add(string.Format("@{0}{1}", strParamPrefix, intParamIndex));
                    lstParams.Add(new SqlParameter(string.Format("@{0}{1}", strParamPrefix, intParamIndex), SqlDbType.VarChar) { Value = strValue });
                    intParamIndex++;
                }
                if (blnInvertFilter)
                {
                    lstWhere.Add(string.Format("{0} NOT IN ({1})", strFieldName, string.Join(", ", lstParamNames)));
                }
                else
                {
                    lstWhere.Add(string.Format("{0} IN ({1})", strFieldName, string.Join(", ", lstParamNames)));
                }
            }
        }
    }
}
