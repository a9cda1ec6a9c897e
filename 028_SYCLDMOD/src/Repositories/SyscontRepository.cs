/*
 * Reads system control values through the shared sql object given to the constructor. These are
 * the calendar-period setting, kept as a name and value pair in sysvars, and one row of current
 * periods and financial years per module from syscont. Neither method writes anything.
 */
using DataIntegration;
using System.Data;
using static SYCLDMOD.Properties.Resources;
using System.Data.SqlClient;
using System.Linq;
using SYCLDMOD.Models;

namespace SYCLDMOD.Repositories
{
    class SyscontRepository
    {
        private sql sqlDataAccessLayer;
        private const string TABLE_NAME = "sysvars";

        public SyscontRepository(sql sqlDataAccessLayer)
        {
            this.sqlDataAccessLayer = sqlDataAccessLayer;
        }

        /// <summary>
        ///	Gets the SY$CALENDAR$PERIOD value from the Sysvars table
        /// </summary>
        internal string GetUseCurrentPeriodValue()
        {
            // Looks up the row whose NAME is the fixed key SY$CALENDAR$PERIOD; its VALUE comes
            // back as a string and is not parsed here, so callers decide what it means.
            SqlParameter[] objSqlParameters = new SqlParameter[1]
            {
                new SqlParameter {ParameterName = "@name", SqlDbType = SqlDbType.VarChar, Size = 150, Value = "SY$CALENDAR$PERIOD" }
            };

            string sqlQuery = "SELECT VALUE FROM sysvars WHERE NAME = @name";
            return sqlDataAccessLayer.executeSqlQueryToString(sqlQuery, objSqlParameters);
        }

        internal Syscont GetPeriodAndYears()
        {
            // TOP 1 with no WHERE or ORDER BY reads one row of syscont; each alias matches a
            // Syscont property so the data layer can map the columns into the object.
            string sqlQueryString = " SELECT TOP 1 " +
                                "  GL_PERIOD AS GlPeriod " +
                                "  ,     GL_FIN_YEAR AS  GlFinancialYear  " +
                                "  ,     CB_PERIOD   AS  CbPeriod   " +
                                "  ,     CB_FIN_YEAR AS  CbFinancialYear  " +
                                "  ,     DR_PERIOD   AS  DrPeriod   " +
                                "  ,     DR_FIN_YEAR AS  DrFinancialYear  " +
                                "  ,     CR_PERIOD   AS  CrPeriod   " +
                                "  ,     CR_FIN_YEAR AS  CrFinancialYear  " +
                                "  ,     SA_PERIOD   AS  SaPeriod   " +
                                "  ,     SA_FIN_YEAR AS  SaFinancialYear  " +
                                "  ,     JC_PERIOD   AS  JcPeriod   " +
                                "  ,     JC_FIN_YEAR AS  JcFinancialYear  " +
                                "  ,     PR_PERIOD   AS  PrPeriod   " +
                                "  ,     PR_FIN_YEAR AS  PrFinancialYear  " +
                                "  ,     FA_PERIOD   AS  FaPeriod   " +
                                "  ,     FA_FIN_YEAR AS  FaFinancialYear  " +
                                "  ,     PC_PERIOD   AS  PcPeriod   " +
                                "  ,     PC_FIN_YEAR AS  PcFinancialYear  " +
                                "  ,     PERIODS     AS  Periods    " +
                                "  ,     CB_INSTALL AS  CbInstall " +
                                "   FROM syscont";

            // The call passes no parameters, and the result is null when syscont has no rows.
            return sqlDataAccessLayer.ExecuteSqlQueryToNamedClass<Syscont>(sqlQueryString).FirstOrDefault();
        }
    }
}
