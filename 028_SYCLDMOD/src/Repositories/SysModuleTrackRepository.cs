/*
 * Manages rows of the sysmdtrk tracking table. Each row is tied to a module code, financial year,
 * period, user and program, and is keyed by the identity column RECNUM. GetModuleDetails finds a
 * row by those five values. SaveAndGetRecnum inserts a row and returns its new RECNUM, which
 * GetModuleDetailByRecnum, UpdateRecords and DeleteRecord then use as the key. Every SELECT
 * aliases its columns to SysMdTrk property names so the shared data layer can fill objects, and
 * every string parameter carries a fixed Size that limits the longest value sent.
 */
using DataIntegration;
using SYCLDMOD.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SYCLDMOD.Repositories
{
    class SysModuleTrackRepository
    {
        /// <summary>
        /// The table name is joined into each statement as text, while every value goes in as a
        /// parameter.
        /// </summary>
        private const string TABLE_NAME = "sysmdtrk";
        /// <summary>
        /// Shared access object from the constructor; every statement in this class runs through it
        /// as a separate call.
        /// </summary>
        private sql sqlDataAccessLayer;

        public SysModuleTrackRepository(sql sqlDataAccessLayer)
        {
            this.sqlDataAccessLayer = sqlDataAccessLayer;
        }

        /// <summary>
        /// Retrieves the details of a specific record in the SysMdTrk table.
        /// </summary>
        /// <param name="moduleCode">The module code</param>
        /// <param name="moduleYear">The module year</param>
        /// <param name="modulePeriod">The module period </param>
        /// <param name="userName">The user name</param>
        /// <param name="programName">The program name</param>
        /// <returns>An SysMdTrk object</returns>
        internal SysMdTrk GetModuleDetails(string moduleCode, int moduleYear, int modulePeriod, string userName, string programName)
        {
            // Finds the session row for one module, year, period, user and program; returns null
            // when none matches.
            string strSqlString;
            SqlParameter[] objSqlParameters;

            // INSTANCE < 999 leaves out rows whose instance is 999 or higher, so such rows are
            // never found here. TOP 1 has no ORDER BY, so when several instances below 999 match,
            // the database may return any one of them. DATE_TIME and TYPE are not selected, so use
            // GetModuleDetailByRecnum when the whole row is needed, for example before
            // UpdateRecords.
            strSqlString = " SELECT\tTOP 1 " +
                                        "        MODULE          AS ModuleCode " +
                                        "\t,\tFIN_YEAR        AS ModuleYear " +
                                        "\t,\tFIN_PERIOD      AS ModulePeriod " +
                                        "\t,\t[USER]          AS UserName " +
                                        "\t,\tPROGRAM         AS ProgramName " +
                                        "\t,\tINSTANCE        AS Instance" +
                                        "    ,   LAST_CLOCKED_IN AS LastClockedIn" +
                                        "    ,   MAIN_PROG       AS MainProgram" +
                                        "    ,   SMBKG_UPD_FLG   AS UpdatedFlag " +
                                        "\t,\tRECNUM          AS Recnum" +
                                        "   FROM " + TABLE_NAME +
                                        " \t\tWHERE" +
                                        "\t\t\tMODULE = @Module " +
                                        "\t\t\t\tAND" +
                                        "\t\tFIN_YEAR = @ModuleYear " +
                                        "\t\t\t\tAND" +
                                        "\t\tFIN_PERIOD = @ModulePeriod " +
                                        "\t\t\t\tAND" +
                                        "\t\t[USER] = @UserName " +
                                        "\t\t\t\tAND" +
                                        "\t\tPROGRAM = @ProgramName " +
                                        "\t\t\t\tAND" +
                                        "\t\tINSTANCE < 999";

            // Year and period go as whole decimals of 4 and 2 digits, e.g. 2024 and 12, and the
            // strings as up to 5, 10 and 50 characters. ADO.NET cuts a longer string to its Size,
            // so a 12-character user name is compared as only its first 10 characters.
            objSqlParameters = new SqlParameter[5]
            {
                new SqlParameter {ParameterName = "@Module",  SqlDbType = SqlDbType.VarChar, Size =5, Value = moduleCode},
                new SqlParameter {ParameterName = "@ModuleYear",  SqlDbType = SqlDbType.Decimal, Scale = 0, Precision = 4, Value = moduleYear},
                new SqlParameter {ParameterName = "@ModulePeriod",  SqlDbType = SqlDbType.Decimal, Scale = 0, Precision = 2, Value = modulePeriod},
                new SqlParameter {ParameterName = "@UserName",  SqlDbType = SqlDbType.VarChar, Size = 10, Value = userName},
                new SqlParameter {ParameterName = "@ProgramName",  SqlDbType = SqlDbType.VarChar, Size = 50, Value = programName}

            };

            // FirstOrDefault gives null when no row matches, so callers must test the result
            // before reading from it.
            return sqlDataAccessLayer.ExecuteSqlQueryToNamedClass<SysMdTrk>(strSqlString, objSqlParameters).FirstOrDefault();
        }

        /// <summary>
        ///	Updates the SysMdTrk record of the Recnum provided
        /// </summary>
        public void UpdateRecords(SysMdTrk sysMdTrk)
        {
            // Every column in the SET list is overwritten from the object, so load the row first,
            // for instance with GetModuleDetailByRecnum, and change only the fields that should
            // change.
            string strSqlString;
            // The string sizes cap what is written: 25 characters for DATE_TIME and
            // LAST_CLOCKED_IN, 15 for TYPE and MAIN_PROG, 10 for the user, 50 for the program and
            // 1 for the flag.
            SqlParameter[] objSqlParameters;

            // The module, year and period stay; the other fields on the object are written.
            // Instance is decimal on the model but is sent as Int. A Recnum with no matching row
            // updates nothing.
            strSqlString = " UPDATE " + TABLE_NAME + " SET  "
                                        + "\t    Instance    = @Instance "
                                        + "\t,\tDATE_TIME   = @DateTime "
                                        + "\t,\tTYPE        = @Type "
                                        + "\t,\t[USER]      = @UserName "
                                        + "\t,\tPROGRAM     = @ProgramName "
                                        + "\t,\tMAIN_PROG   = @MainProgram "
                                        + "\t,\tLAST_CLOCKED_IN = @LastClockedIn "
                                        + "\t,\tSMBKG_UPD_FLG   = @UpdatedFlag "
                                        + "\tWHERE   RECNUM = @Recnum";

            //Set the parameters
            objSqlParameters = new SqlParameter[9]
            {
                new SqlParameter {ParameterName = "@Instance",  SqlDbType = SqlDbType.Int, Value = sysMdTrk.Instance},
                new SqlParameter {ParameterName = "@DateTime",  SqlDbType = SqlDbType.VarChar, Size = 25, Value = sysMdTrk.DateTime},
                new SqlParameter {ParameterName = "@Type",  SqlDbType = SqlDbType.VarChar, Size = 15, Value = sysMdTrk.Type},
                new SqlParameter {ParameterName = "@UserName",  SqlDbType = SqlDbType.VarChar, Size = 10, Value = sysMdTrk.UserName},
                new SqlParameter {ParameterName = "@ProgramName",  SqlDbType = SqlDbType.VarChar, Size = 50, Value = sysMdTrk.ProgramName},
                new SqlParameter {ParameterName = "@MainProgram",  SqlDbType = SqlDbType.VarChar, Size = 15, Value = sysMdTrk.MainProgram},
                new SqlParameter {ParameterName = "@LastClockedIn",  SqlDbType = SqlDbType.VarChar, Size = 25, Value = sysMdTrk.LastClockedIn},
                new SqlParameter {ParameterName = "@UpdatedFlag",  SqlDbType = SqlDbType.VarChar, Size = 1, Value = sysMdTrk.UpdatedFlag},
                new SqlParameter {ParameterName = "@Recnum",  SqlDbType = SqlDbType.Int, Value = sysMdTrk.Recnum}

            };

            //Execute the update sql
            sqlDataAccessLayer.executeNonQuery(strSqlString, objSqlParameters);

        }

        /// <summary>
        /// Inserts one row from the object and returns its new RECNUM. The object's own Recnum is
        /// not sent and stays unchanged, so the caller must store the returned value on the object
        /// before passing it to UpdateRecords.
        /// </summary>
        public int SaveAndGetRecnum(SysMdTrk newSysMdTrk)
        {
            string strSqlString;
            SqlParameter[] objSqlParameters;

            // The insert and SELECT SCOPE_IDENTITY() run as one batch, so the identity read back
            // is the one made by this insert in this scope, not one made by a trigger or another
            // session. Convert.ToInt32 then turns that numeric result into an int.
            strSqlString = " INSERT INTO " + TABLE_NAME +
                                        "  (" +
                                        "   MODULE, FIN_YEAR, FIN_PERIOD, [USER], PROGRAM, INSTANCE, DATE_TIME, TYPE, MAIN_PROG, " +
                                        "   LAST_CLOCKED_IN, SMBKG_UPD_FLG" +
                                        "  )" +
                                        "  VALUES" +
                                        " (" +
                                        "   @Module, @ModuleYear, @ModulePeriod, @UserName, @ProgramName, @Instance, @DateTime, @Type, " +
                                        "   @MainProgram, @LastClockedIn, @UpdatedFlag" +
                                        "  )" +
                                        "  SELECT SCOPE_IDENTITY() ";

            //Set the parameters
            objSqlParameters = new SqlParameter[11]
            {
                new SqlParameter {ParameterName = "@Module",  SqlDbType = SqlDbType.VarChar, Size = 5, Value = newSysMdTrk.ModuleCode},
                new SqlParameter {ParameterName = "@ModuleYear",  SqlDbType = SqlDbType.Decimal, Scale = 0, Precision = 4, Value = newSysMdTrk.ModuleYear},
                new SqlParameter {ParameterName = "@ModulePeriod",  SqlDbType = SqlDbType.Decimal, Scale = 0, Precision = 2, Value = newSysMdTrk.ModulePeriod},
                new SqlParameter {ParameterName = "@UserName",  SqlDbType = SqlDbType.VarChar, Size = 10, Value = newSysMdTrk.UserName},
                new SqlParameter {ParameterName = "@ProgramName",  SqlDbType = SqlDbType.VarChar, Size = 50, Value = newSysMdTrk.ProgramName},
                new SqlParameter {ParameterName = "@Instance",  SqlDbType = SqlDbType.Int, Value = newSysMdTrk.Instance},
                new SqlParameter {ParameterName = "@DateTime",  SqlDbType = SqlDbType.VarChar, Size = 25, Value = newSysMdTrk.DateTime},
                new SqlParameter {ParameterName = "@Type",  SqlDbType = SqlDbType.VarChar, Size = 15, Value = newSysMdTrk.Type},
                new SqlParameter {ParameterName = "@MainProgram",  SqlDbType = SqlDbType.VarChar, Size = 15, Value = newSysMdTrk.MainProgram},
                new SqlParameter {ParameterName = "@LastClockedIn",  SqlDbType = SqlDbType.VarChar, Size = 25, Value = newSysMdTrk.LastClockedIn},
                new SqlParameter {ParameterName = "@UpdatedFlag",  SqlDbType = SqlDbType.VarChar, Size = 1, Value = newSysMdTrk.UpdatedFlag}
            };

            //insert the new record and return the Recnum for the newly inserted record
            return Convert.ToInt32(sqlDataAccessLayer.executeScalar(strSqlString, objSqlParameters));
        }


        /// <summary>
        /// Unlike GetModuleDetails, this lookup has no INSTANCE filter, so it returns the row
        /// whatever its instance value.
        /// </summary>
        public SysMdTrk GetModuleDetailByRecnum(int recnum)
        {
            string sqlQueryString;
            SqlParameter[] objSqlParameters;

            // Selects the whole row, so it can be written back by UpdateRecords. Returns null
            // when the Recnum is not found.
            sqlQueryString = " SELECT\t         MODULE     AS ModuleCode " +
                                        "\t,\tFIN_YEAR    AS ModuleYear " +
                                        "\t,\tFIN_PERIOD  AS ModulePeriod " +
                                        "\t,\t[USER]        AS UserName " +
                                        "\t,\tPROGRAM     AS ProgramName " +
                                        "\t,\tINSTANCE    AS Instance " +
                                        "\t,\tDATE_TIME   AS DateTime " +
                                        "\t,\tTYPE        AS Type " +
                                        "\t,\tLAST_CLOCKED_IN AS LastClockedIn " +
                                        "\t,\tMAIN_PROG   AS MainProgram " +
                                        "\t,\tSMBKG_UPD_FLG   AS UpdatedFlag " +
                                        "\t,\tRECNUM      AS Recnum" +
                                        "   FROM " + TABLE_NAME +
                                        "        WHERE RECNUM = @Recnum ";

            // Recnum is the only key, sent as Int just as in UpdateRecords and DeleteRecord.
            objSqlParameters = new SqlParameter[1]
            {
                new SqlParameter {ParameterName = "@Recnum",  SqlDbType = SqlDbType.Int,  Value = recnum}
            };

            return sqlDataAccessLayer.ExecuteSqlQueryToNamedClass<SysMdTrk>(sqlQueryString, objSqlParameters).FirstOrDefault();
        }

        /// <summary>
        /// Remove a record from the Database
        /// </summary>
        /// <param name="recnum"> the record number to delete</param>
        public int DeleteRecord(int recnum)
        {
            string sqlQueryString;
            SqlParameter[] objSqlParameters;

            // Deletes by RECNUM alone, with no check on module, user or program, so the caller
            // must pass a Recnum it got from SaveAndGetRecnum or from a lookup.
            sqlQueryString = "DELETE FROM " + TABLE_NAME + " WHERE RECNUM = @Recnum ";

            objSqlParameters = new SqlParameter[1]
            {
                new SqlParameter {ParameterName = "@Recnum",  SqlDbType = SqlDbType.Int,  Value = recnum}
            };

            // The int from executeNonQuery is passed back to the caller unchanged.
            return sqlDataAccessLayer.executeNonQuery(sqlQueryString, objSqlParameters);
        }

    }
}
