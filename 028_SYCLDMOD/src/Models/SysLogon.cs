/*
 * Holds a logon name and date, reachable only inside this class.
 */
using System;

namespace SYCLDMOD.Models
{
    class SysLogon
    {
        private string LogName { get; set; }
        private DateTime LogOnDate { get; set; }
    }
}
