using System;
using System.Reflection;
using System.Data.SqlClient;
using Valtatia.DatabaseUpgrade;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;

namespace NexusPosSyncService
{

    public class DatabaseUpgrade
    {
        /// <summary>
        ///     Upgrade the connected database to the correct version.
        /// </summary>
        /// <param name="strConnectionString">The database connection string.</param>
        public static void UpgradeDatabasePCS(string strConnectionString)
        {
            SqlConnection scConnection = new SqlConnection(strConnectionString);

            try
            {
                scConnection.Open();

                // First check the database version.
                Version vDBVersion = GetDatabaseVersion(scConnection);
                // Only a strictly older stored version triggers an upgrade; a database stamped
                // newer than the program is left untouched and no downgrade is attempted.
                if (vDBVersion < My.MyProject.Application.Info.Version)
                {
                    Valtatia.Logging.Log.LogInfo(string.Format("PCS Database needs updating. Current version is {0}, required version is {1}", vDBVersion.ToString(), My.MyProject.Application.Info.Version.ToString()));
                    // The count is the number of scripts generated from the schema difference, so
                    // zero means the schema already matched and only the stored version moves
                    // forward.
                    int iCount = PerformDatabaseUpgrade(scConnection, "PCSDatabase.xml");
                    // Update the version number in the database.
                    SetDatabaseVersion(scConnection, My.MyProject.Application.Info.Version);
                    Valtatia.Logging.Log.LogInfo(string.Format("Upgrade complete, {0} actions performed", iCount));
                }
                scConnection.Close();
            }
            finally
            {
                if (scConnection != null)
                {
                    scConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Applies a schema to the database through the current sql connection, which must already be open.
        /// </summary>
        /// <param name="scConnection">The database connection to upgrade.</param>
        /// <param name="strXmlResourceName">The name of the xml resource in the main assembly containing the database schema.</param>
        /// <returns>The number of individual items upgraded.</returns>
        private static int PerformDatabaseUpgrade(SqlConnection scConnection, string strXmlResourceName)
        {
            Database sDatabaseTargetSchema;
            List<string> lstUpgradeScripts;
            List<string> lstTableList = new List<string>();

            // Retrieve the required schema from the embedded resources.
            using (var resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("NexusPosSyncService." + strXmlResourceName))
            {
                sDatabaseTargetSchema = Schema.LoadSchema(resource);
            }

            // Process the upgrade
            var tTransaction = scConnection.BeginTransaction();
            try
            {
                // The current schema is read inside the same transaction the scripts run in, so
                // the comparison and the changes see one consistent state.
                lstUpgradeScripts = Schema.GenerateUpgradeScripts(Schema.GetDatabaseSchema(scConnection, tTransaction, sDatabaseTargetSchema), sDatabaseTargetSchema, lstTableList);
                int iRetVal = lstUpgradeScripts.Count;
                for (int i = 0, loopTo = lstUpgradeScripts.Count - 1; i <= loopTo; i++)
                {
                    using (var cCommand = new SqlCommand(lstUpgradeScripts[i], scConnection, tTransaction))
                    {
                        // Allows each schema script up to 300 seconds, since table alterations on
                        // large tables can outlast the default command timeout.
                        cCommand.CommandTimeout = 300;
                        cCommand.ExecuteNonQuery();
                    }
                }

                // All scripts commit together; if any one fails, the catch rolls back every
                // earlier script as well.
                tTransaction.Commit();
                return iRetVal;
            }
            catch (Exception)
            {
                tTransaction.Rollback();
                throw;
            }
            finally
            {
                if (tTransaction != null)
                {
                    tTransaction.Dispose();
                }
            }
        }

        /// <summary>
        ///     Gets the database version stored in the database.  Returns 0.0.0.0 if not found.
        /// </summary>
        /// <param name="scConnection">An open connection to the database.</param>
        private static Version GetDatabaseVersion(SqlConnection scConnection)
        {
            string strSQL;
            Version returnValue = default;
            try
            {
                returnValue = new Version();

                strSQL =
@"SELECT [fldConfigValue]
FROM [Config]
WHERE [fldConfigKey] = 'NexusSyncVersion'";

                using (var cCommand = new SqlCommand(strSQL, scConnection))
                {
                    var drReader = cCommand.ExecuteReader();
                    try
                    {
                        if (drReader.Read())
                        {
                            // A null or malformed stored value raises one of the exceptions caught
                            // below and leaves the result at 0.0.0.0.
                            returnValue = Version.Parse(Conversions.ToString(drReader[0]));
                        }
                    }
                    finally
                    {
                        drReader.Close();
                    }
                }
            }
            catch (FormatException ex)
            {
            }
            catch (ArgumentException ex)
            {
            }
            catch (OverflowException ex)
            {
            }

            return returnValue;
        }

        /// <summary>
        ///     Sets the database version number if the record exists, or creates a new one.
        /// </summary>
        /// <param name="scConnection">An open connection to the database.</param>
        /// <param name="vVersion">The version to set.</param>
        private static void SetDatabaseVersion(SqlConnection scConnection, Version vVersion)
        {
            string strSQL;
            int iResult;
            strSQL =
@"UPDATE [Config]
SET [fldConfigValue] = @Value
WHERE [fldConfigKey] = 'NexusSyncVersion'";

            using (var cCommand = new SqlCommand(strSQL, scConnection))
            {
                cCommand.Parameters.Add("@Value", System.Data.SqlDbType.NVarChar).Value = vVersion.ToString();
                iResult = cCommand.ExecuteNonQuery();
            }

            // Zero rows affected means the version key has never been written, so the row is
            // inserted instead; the update is tried first so the key is never duplicated.
            if (iResult == 0)
            {
                // Create a new record
                strSQL =
@"INSERT INTO [Config] ([fldConfigKey], [fldConfigValue])
VALUES ('NexusSyncVersion', @Value)";

                using (var cCommand = new SqlCommand(strSQL, scConnection))
                {
                    cCommand.Parameters.Add("@Value", System.Data.SqlDbType.NVarChar).Value = vVersion.ToString();
                    cCommand.ExecuteNonQuery();
                }
            }
        }
    }

}
