/*
 * Reads the logon date from the syslogon table through the shared sql access object.
 */
using System;
using DataIntegration;
using System.Data.SqlClient;
using SYCLDMOD.Models;

namespace SYCLDMOD.Repositories
{
    class SysLogonRepo
    {
        private sql sqlDataAccessLayer;
        private const string TABLE_NAME = "syslogon";

        public SysLogonRepo(sql sqlDataAccessLayer)
        {
            this.sqlDataAccessLayer = sqlDataAccessLayer;
        }

        internal DateTime GetLogonDate()
        {
            string sqlString = " SELECT date FROM " + TABLE_NAME + "  ";

            // The query has no filter, so it reads the date column across the whole table, and the
            // result is cast to DateTime.
            return (DateTime)sqlDataAccessLayer.executeScalar(sqlString, null);
        }
    }
}
