/*
 * Reads and fills the sysclndr calendar table, where each row gives a financial year, a period and
 * that period's start and end dates. GetSysClndrRecord finds a row by exact year and period, and
 * GetRecordByDate finds the nearest start date on one side of a given date; both return null when
 * nothing matches. GeneratePeriodAndYears calls the CalendarInsertDatePeriod stored procedure by
 * name, and CreateSysCldrStoredProc runs scripts the caller supplies, so that procedure must exist
 * in the database before generation runs.
 */
using DataIntegration;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SYCLDMOD.Models;
using static SYCLDMOD.Properties.Resources;

namespace SYCLDMOD.Repositories
{
    class SysClndrRepository
    {
        /// <summary>
        /// Shared access object from the constructor; every statement in this class runs through
        /// it.
        /// </summary>
        private sql sqlDataAccessLayer;
        private const string TABLE_NAME = "sysclndr";

        public SysClndrRepository(sql sqlDataAccessLayer)
        {
            this.sqlDataAccessLayer = sqlDataAccessLayer;
        }

        ///<summary>
        ///	Returns a SysClndr object for the given financial year and period.
        ///</summary>
        internal SysClndr GetSysClndrRecord(decimal financialYear, decimal financialPeriod)
        {
            string strSqlString;
            SqlParameter[] sqlParameters;

            strSqlString = " SELECT         FIN_YEAR   AS FinYear " +
                           " ,      FIN_PERIOD AS FinPeriod " +
                           " ,      START_DATE AS StartDate " +
                           " ,      END_DATE   AS EndDate " +
                           "      FROM " + TABLE_NAME +
                           "  WHERE     FIN_YEAR = @FinancialYear " +
                           "       AND FIN_PERIOD = @FinancialPeriod ";

            // Year and period go as whole decimals of 4 and 2 digits, e.g. 2024 and 12, the same
            // widths the sysmdule and sysmdtrk queries use.
            sqlParameters = new SqlParameter[2]
            {
                new SqlParameter {ParameterName = "@FinancialYear",  SqlDbType = SqlDbType.Decimal, Scale = 0, Precision = 4, Value = financialYear},
                new SqlParameter {ParameterName = "@FinancialPeriod",SqlDbType = SqlDbType.Decimal, Scale = 0, Precision = 2, Value = financialPeriod}
            };

            // Returns null when no row has that year and period, so callers must check before
            // reading the dates.
            return sqlDataAccessLayer.ExecuteSqlQueryToNamedClass<SysClndr>(strSqlString, sqlParameters).FirstOrDefault();
        }

        /// <summary>
        ///	Gets the record from SysClndr for the given start date
        /// </summary>
        internal SysClndr GetRecordByDate(DateTime startDate, bool greaterThan)
        {
            string strSqlQueryString;
            SqlParameter[] objSqlParameters;

            strSqlQueryString = "SELECT TOP 1 " +
                                    "        START_DATE AS StartDate " +
                                "  ,    END_DATE AS EndDate " +
                                "  ,    FIN_YEAR AS FinYear " +
                                "  ,    FIN_PERIOD AS FinPeriod " +
                                "  FROM " + TABLE_NAME +
                                "  WHERE ";

            // Chooses the direction: true picks the earliest period starting on or after the date,
            // false the latest period starting on or before it. Example: with periods starting on
            // day 1 and day 31 and a date of day 15, true gives the day-31 period and false the
            // day-1 period; a date equal to a start date matches that period either way.
            if (greaterThan)
                strSqlQueryString += " START_DATE >= @StartDate ORDER BY START_DATE ";
            else
                strSqlQueryString += " START_DATE <= @StartDate ORDER BY START_DATE DESC ";


            objSqlParameters = new SqlParameter[1]
            {
                 new SqlParameter {ParameterName = "@StartDate", SqlDbType = SqlDbType.DateTime,  Value = startDate}
            };

            return sqlDataAccessLayer.ExecuteSqlQueryToNamedClass<SysClndr>(strSqlQueryString, objSqlParameters).FirstOrDefault();
        }

        /// <summary>
        /// Generates the period and year records by executing the CalendarInsertDatePeriod stored procedure.
        /// </summary>
        internal void GeneratePeriodAndYears(int noOfYears, bool priorPeriod)
        {
            SqlParameter[] objSqlParameters;
            string storedPrcName = "CalendarInsertDatePeriod";

            objSqlParameters = new SqlParameter[2]
            {
                new SqlParameter {ParameterName = "@noOfYears",  SqlDbType = SqlDbType.Int, Value = noOfYears},
                new SqlParameter {ParameterName = "@priorPeriod",  SqlDbType = SqlDbType.Bit, Value = priorPeriod==true?1:0}
            };

            sqlDataAccessLayer.executeStoredProc(storedPrcName, objSqlParameters);
        }

        internal void CreateSysCldrStoredProc(string[] scriptsToExecute)
        {
            // Non-blank strings are sent one by one in array order, each as its own command; blank
            // or whitespace-only entries are skipped.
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
