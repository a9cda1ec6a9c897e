/*
 * Holds the current period and financial year for each module prefix (GL, CB, DR, CR, SA, JC, PR,
 * FA, PC), plus the period count and CB install value, all read as a single row by
 * SyscontRepository.GetPeriodAndYears.
 */
namespace SYCLDMOD.Models
{
    public class Syscont
    {
        public decimal GlPeriod { get; set; }
        public decimal GlFinancialYear { get; set; }
        public decimal CbPeriod { get; set; }
        public decimal CbFinancialYear { get; set; }
        public decimal DrPeriod { get; set; }
        public decimal DrFinancialYear { get; set; }
        public decimal CrPeriod { get; set; }
        public decimal CrFinancialYear { get; set; }
        public decimal SaPeriod { get; set; }
        public decimal SaFinancialYear { get; set; }
        public decimal JcPeriod { get; set; }
        public decimal JcFinancialYear { get; set; }
        public decimal PrPeriod { get; set; }
        public decimal PrFinancialYear { get; set; }
        public decimal FaPeriod { get; set; }
        public decimal FaFinancialYear { get; set; }
        public decimal PcPeriod { get; set; }
        public decimal PcFinancialYear { get; set; }
        public decimal Periods { get; set; }
        /// <summary>
        /// The only text field here; it is filled from the CB_INSTALL column.
        /// </summary>
        public string CbInstall { get; set; }
    }
}
