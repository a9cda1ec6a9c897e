/*
 * Holds one calendar row: financial year, period, and that period's start and end dates.
 */
using System;

namespace SYCLDMOD.Models
{
    class SysClndr
    {
        //Fields of the SysCldr table
        public decimal FinYear { get; set; }
        public decimal FinPeriod { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

    }
}
