/*
 * Carries a Lizenzschluessel Guid with the Kundennummer, HardwareID1 and HardwareID2 strings, as
 * auto-properties without logic.
 */
using System;

namespace CalneFen.Models
{
    public class LizenzEntkopplungModel
    {
        public Guid Lizenzschluessel { get; set; }
        public string Kundennummer { get; set; }
        public string HardwareID1 { get; set; }
        public string HardwareID2 { get; set; }
    }
}
