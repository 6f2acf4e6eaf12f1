/*
 * Plain data for one activation of a licence: activation date, optional renewal and deactivation
 * dates, PC name, serial and two hardware hashes.
 */
using System;

namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    public class LicenseActivations
    {
        public DateTime ActivationDate { get; set; }
        
        public DateTime? RenewalDate { get; set; }

        public DateTime? DeactivationDate { get; set; }

        public string PcName { get; set; }

        public string Serial { get; set; }
        
        public string HardwareHash1 { get; set; }
        
        public string HardwareHash2 { get; set; }
    }
}
