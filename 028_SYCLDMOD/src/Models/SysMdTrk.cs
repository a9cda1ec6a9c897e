/*
 * Carries one sysmdtrk row; SysModuleTrackRepository fills it by matching column aliases to these
 * property names, and uses Recnum as the row key.
 */
using System;

namespace SYCLDMOD.Models
{
    class SysMdTrk
    {
        public string ProgramName { get; set; }
        public string UserName { get; set; }
        public decimal ModulePeriod { get; set; }
        public decimal ModuleYear { get; set; }
        public string ModuleCode { get; set; }
        public decimal Instance { get; set; }
        public string DateTime { get; set; }
        public string Type { get; set; }
        public string LastClockedIn { get; set; }
        /// <summary>
        /// New objects start with "N", which SaveAndGetRecnum writes unless the caller changes it.
        /// </summary>
        public string UpdatedFlag { get; set; } = "N";
        public string MainProgram { get; set; }
        public int Recnum { get; set; }
    }
}
