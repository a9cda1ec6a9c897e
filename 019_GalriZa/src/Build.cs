/*
 * Builds an assembly through a data layer created for the Request transfer type: the layer is
 * first initialised from the production XML path, then every argument is handed to sBuildAssembly.
 */
using System.Data.SqlTypes;
using Brarara;
using SYCLDMOD;
using TalvaLia;

namespace GalriZa
{
    public class Build
    {
        private readonly ETDataLayer data;

        public Build()
        { 
            data = new ETDataLayer(Transfer_Type.Request);
        }

        public string BuildAssembly(string sWarehouse, string sStockCode, string sLocation, 
            string sBatch, string sBatchDescription, decimal dQuantity, 
            string sReference, int iLevels, string sProductionXMLPath, SYCLDMOD.SYCLDMOD sysCalendarModule)
        {
            data.InitialiseRequest(sProductionXMLPath);

            // Any setup error returns the fixed failure string instead of attempting the build.
            if (data.dtErrors.Rows.Count > 0)
            {
                return "BUILD ASSEMBLY FAILED";
            }

            return data.sBuildAssembly(sWarehouse, sStockCode, sLocation, sBatch, sBatchDescription, dQuantity, sReference, iLevels, sysCalendarModule);
        }
    }
}
