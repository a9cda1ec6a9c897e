// Stand-in for the FastReport reporting engine's process-wide settings (FastReport.Utils.Config),
// with only the two switches the report handlers (010, 011) set.
namespace FastReport.Utils
{
    public static class Config
    {
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
    }

    public class ReportSettings
    {
        /// <summary>Kept for the callers; the stand-in shows no progress window.</summary>
        public bool ShowProgress { get; set; } = true;

        /// <summary>When true, the preview title shows the line count and preparing time.</summary>
        public bool ShowPerformance { get; set; }
    }
}
