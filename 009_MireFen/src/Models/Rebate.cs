namespace MireFen.Models
{
    /// <summary>
    /// Result of a rebate price lookup. RebatePriceFound tells whether any rebate price was found,
    /// and the reseller fields only carry meaning when ResellerRebateFound is true.
    /// </summary>
    public class Rebate
    {
        /// <summary>
        /// Reseller rebate price,selling price for reseller
        /// </summary>
        public decimal ResellerSellingPrice { get; set; }
        /// <summary>
        /// Rebate(discount) price,final sales price
        /// </summary>
        public decimal DiscountPrice { get; set; }
        /// <summary>
        /// Rebate(discount) percentage
        /// </summary>
        public decimal DiscountPercent { get; set; }
        /// <summary>
        /// This will be true if the approp rebate price has been found
        /// </summary>
        public bool RebatePriceFound { get; set; }
        /// <summary>
        /// This will be true if the rebate price was related to reseller
        /// </summary>
        public bool ResellerRebateFound { get; set; }
        /// <summary>
        /// This will be set to reseller if the Reseller rebate is applied
        /// </summary>
        public string ResellerBasis { get; set; }
        /// <summary>
        /// This will be set to reseller price if the Reseller rebate is to be applied
        /// </summary>
        public decimal ResellerListPrice { get; set; }
        /// <summary>
        /// This would contain the on-invoice reseller rebate percentage
        /// </summary>
        public decimal ResellerPercent { get; set; }
        /// <summary>
        /// This would contain the off-invoice reseller rebate amount
        /// </summary>
        public decimal ResellerAmount { get; set; }
        /// <summary>
        /// If the rebate is applicable, then the price code is reset to this code value for processing further tax lines
        /// </summary>
        public string ResellerPriceCode { get; set; }
        /// <summary>
        /// All flags start false, amounts at zero and strings at null until the lookup fills them.
        /// </summary>
        public Rebate()
        {
        }
    }
}
