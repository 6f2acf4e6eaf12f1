/*
 * Shop-side licence record with derived flags. Expires, MaintenanceContract and FreeUpdate are
 * true exactly when their nullable dates have values. ActiveServiceContract and ActiveServiceDate
 * measure those dates against a fixed early base date.
 */
using System;
using System.Collections.Generic;

namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    /// <summary>
    /// Shop licence record, from which the CalneFen constructor builds a client licence.
    /// </summary>
    public class License
    {
        public enum LicenseOrigin
        {
            Order = 0,
            Manual = 1 // manuell vergebene Lizenz
        }

        public Guid LicenseKey { get; set; }

        public string ProductTitle { get; set; }

        public string ProductSubtitle { get; set; }

        public DateTime LastStatusChangeDate { get; set; }

        public string LicenseType { get; set; }

        public DateTime? MaintenanceContractValidUntil { get; set; }

        public DateTime? ExpireDate { get; set; }

        public DateTime? FreeUpdatesUntil { get; set; }

        public LicenseOrigin Origin { get; set; }

        public string PcName { get; set; }

        public string HardwareHash1 { get; set; }

        public string HardwareHash2 { get; set; }

        public List<LicenseActivations> Activations { get; set; }

        public Customer Customer { get; set; }

        public bool Deactivated { get; set; }

        public DateTime DateAdded { get; set; }

        public bool Expires { get { return ExpireDate.HasValue; } }

        public bool MaintenanceContract { get { return MaintenanceContractValidUntil.HasValue; } }

        public bool FreeUpdate { get { return FreeUpdatesUntil.HasValue; } }

        /// <summary>
        /// True only when MaintenanceContractValidUntil is set and falls on or after today's
        /// midnight. FreeUpdatesUntil plays no part, and an unset contract leaves the base date,
        /// which lies before today.
        /// </summary>
        public bool ActiveServiceContract
        {
            get
            {
                DateTime baseDate = new DateTime(1900, 1, 1);
                if(this.MaintenanceContract == true)
                {
                    if(this.MaintenanceContractValidUntil.Value > baseDate)
                    {
                        baseDate = this.MaintenanceContractValidUntil.Value;
                    }
                }
                // DateTime comparison ignores Kind, so a UTC value is compared as if it were
                // local.
                var res = baseDate >= DateTime.Today;
                return res;
            }
        }

        /// <summary>
        /// Returns the later of the maintenance and free-update end dates; for example, maintenance
        /// ending before free updates gives the free-update date. With neither set, it returns the
        /// base date.
        /// </summary>
        public DateTime ActiveServiceDate
        {
            get
            {
                DateTime baseDate = new DateTime(1900, 1, 1);
                if (this.MaintenanceContract == true)
                {
                    if (this.MaintenanceContractValidUntil.Value > baseDate)
                    {
                        baseDate = this.MaintenanceContractValidUntil.Value;
                    }
                }
                if (this.FreeUpdate == true)
                {
                    if (this.FreeUpdatesUntil > baseDate)
                    {
                        baseDate = this.FreeUpdatesUntil.Value;
                    }
                }
                return baseDate;
            }
        }
    }
}
