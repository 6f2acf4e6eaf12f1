/*
 * Carries a Lizenzschluessel Guid with Kundennummer, PCName and the two hardware id strings, as
 * auto-properties only.
 */
using System;

namespace CalneFen.Models
{
    public class LizenzModel
    {
        public Guid Lizenzschluessel { get; set; }
        public string Kundennummer { get; set; }
        public string PCName { get; set; }
        public string HardwareID1 { get; set; }
        public string HardwareID2 { get; set; }
    }
}
