/*
 * Reads and seeds the sysmdule table, which holds a status for each module code, financial year
 * and period. GetModuleStatus returns that status as an int for one exact key.
 * GeneratePeriodAndYears asks the ET_SYSMDULEInsertModuleCodes stored procedure to insert rows for
 * a number of years, and CreateSysMduleStoredProc runs scripts the caller supplies, so that
 * procedure must exist before generation is called.
 */
using DataIntegration;
using static SYCLDMOD.Properties.Resources;
using System.Data.SqlClient;
using System.Data;
using System;
using SYCLDMOD.Models;

namespace SYCLDMOD.Repositories
{
    class SysMduleRepostitory
    {
        private sql sqlDataAccessLayer;
        private const string TABLE_NAME = "sysmdule";

        public SysMduleRepostitory(sql sqlDataAccessLayer)
        {
            this.sqlDataAccessLayer = sqlDataAccessLayer;
        }

        /// <summary>
        /// Looks up STATUS for one exact module code, year and period; the code goes as up to 5
        /// characters, and year and period as whole decimals of 4 and 2 digits.
        /// </summary>
        public int GetModuleStatus(string moduleCode, int moduleYear, int modulePeriod)
        {
            string sqlString = "" +
                                "  SELECT     STATUS" +
                                "  FROM " + TABLE_NAME +
                                "     WHERE MODULE = @ModuleCode " +
                                "       AND FIN_YEAR     =   @ModuleYear " +
                                "       AND FIN_PERIOD   =   @ModulePeriod ";

            SqlParameter[] sqlParams = new SqlParameter[3] {
                                                        new SqlParameter(){ParameterName = "@ModuleCode", SqlDbType = SqlDbType.VarChar, Size =5, Value = moduleCode },
                                                        new SqlParameter(){ParameterName = "@ModuleYear", SqlDbType=SqlDbType.Decimal, Scale = 0, Precision = 4, Value = moduleYear},
                                                        new SqlParameter(){ParameterName = "@ModulePeriod", SqlDbType=SqlDbType.Decimal, Scale = 0, Precision = 2, Value = modulePeriod},
            };

            return sqlDataAccessLayer.executeSqlQueryToInt(sqlString, sqlParams);
        }

        /// <summary>
        ///     Executes the stored procedure ET_SYSMDULEInsertModuleCodes to insert the module codes for the given number of years.
        /// </summary>
        public void GeneratePeriodAndYears(int numberOfYears, bool priorPeriod)
        {
            SqlParameter[] objSqlParameters;
            string storedPrcName = "ET_SYSMDULEInsertModuleCodes";

            objSqlParameters = new SqlParameter[2]
            {
                new SqlParameter {ParameterName = "@noOfYears",  SqlDbType = SqlDbType.Int, Value = numberOfYears},
                new SqlParameter {ParameterName = "@priorYear",  SqlDbType = SqlDbType.Bit, Value = priorPeriod==true?1:0}
            };

            sqlDataAccessLayer.executeStoredProc(storedPrcName, objSqlParameters);
        }

        internal void CreateSysMduleStoredProc(string[] scriptsToExecute)
        {
            // Non-blank scripts run in array order, each as its own command.
            foreach (string sqlQueryString in scriptsToExecute)
            {
                if (!string.IsNullOrWhiteSpace(sqlQueryString))
                {
                    sqlDataAccessLayer.executeNonQuery(sqlQueryString);
                }
            }
        }

    }
}
