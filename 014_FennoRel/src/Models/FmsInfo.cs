namespace FennoRel.Models
{
    /// <summary>
    /// A debtor's opening hours and two delivery windows for one weekday, as the procedure
    /// FMS_GetDeliveryWindow returns them. Times are held as hhmm numbers (630 = 06:30); 0 means
    /// not set.
    /// </summary>
    public class FmsInfo
    {
        public int OpeningTime { get; set; }
        public int ClosingTime { get; set; }
        public int Delivery1Start { get; set; }
        public int Delivery1End { get; set; }
        public int Delivery2Start { get; set; }
        public int Delivery2End { get; set; }
    }
}
