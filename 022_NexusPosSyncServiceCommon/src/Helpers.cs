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
            if ((lstFilterValues != null) && (lstFilterValues.Count > 0))
            {
                List<string> list = new List<string>();
                int num = 0;
                foreach (string str in lstFilterValues)
                {
                    list.Add(string.Format("@{0}{1}", strParamPrefix, num));
                    lstParams.Add(new SqlParameter(string.Format("@{0}{1}", strParamPrefix, num), SqlDbType.VarChar) { Value = str });
                    num++;
                }
                if (blnInvertFilter)
                {
                    lstWhere.Add(string.Format("{0} NOT IN ({1})", strFieldName, string.Join(", ", list)));
                }
                else
                {
                    lstWhere.Add(string.Format("{0} IN ({1})", strFieldName, string.Join(", ", list)));
                }
            }
        }
    }
}
