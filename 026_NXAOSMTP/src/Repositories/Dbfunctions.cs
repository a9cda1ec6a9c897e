/*
 * Two repositories read a single string value by name through the shared sql data layer, each with
 * a parameterized scalar query. SysconfgRepo is strict and throws on an empty name or a missing
 * row. SysvarsRepo is lenient and returns "" in both cases, so callers can treat "" as unset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataIntegration;

namespace NXAOSMTP.Repositories
{
    public class SysconfgRepo
    {
        private readonly sql dataAccessLayer;

        public SysconfgRepo(sql sqlLayer)
        {
            dataAccessLayer = sqlLayer;
        }

        public string GetAValue(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new Exception("Name cannot be null or empty");
            }

            // The name is passed as a parameter rather than spliced into the SQL; Size is set to
            // the name's length, so the parameter fits it exactly.
            const string query = "SELECT CONFG_VALUES FROM sysconfg WHERE CONFG_NAME = @configName";

            var parameters = new SqlParameter[]
            {
                new SqlParameter()
                {
                    ParameterName = "@configName",
                    Size = name.Length,
                    SqlDbType = SqlDbType.VarChar,
                    Value = name
                }
            };

            var value = dataAccessLayer.executeScalar(query, parameters);

            // A missing configuration row is fatal here, and NxSmtp's constructors rely on this to
            // fail early.
            if (value == null)
            {
                throw new Exception("Cannot find sysconfg record for name \"" + name + "\"");
            }

            return (string)value;
        }
    }

    public class SysvarsRepo
    {
        private readonly sql sqlAccessLayer;

        public SysvarsRepo(sql sqlAccessLayer)
        {
            this.sqlAccessLayer = sqlAccessLayer;
        }

        public string GetAValue(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                // Empty string doubles as "not found", matching the missing-row case below.
                return "";
            }

            const string query = "SELECT VALUE FROM sysvars WHERE NAME = @configName";


            var parameters = new SqlParameter[]
            {
                new SqlParameter()
                {
                    ParameterName = "@configName",
                    Size = name.Length,
                    SqlDbType = SqlDbType.VarChar,
                    Value = name
                }
            };


            var value = sqlAccessLayer.executeScalar(query, parameters);

            if (value == null)
            {
                return "";
            }

            return (string)value;
        }
    }
}
