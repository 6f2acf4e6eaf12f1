/*
 * Plain data for one order line: titles, quantity, optional one-time and annual net prices and
 * VAT, cancellation details, an end-of-life date, the product type and a list of Guid licence
 * keys.
 */
using System;
using System.Collections.Generic;

namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    public class OrderPosition
    {
        public enum OrderPositionProductType
        {
            License = 0,
            MaintenanceContract = 1,
            GenericProduct = 2,
            Service = 3,
        }

        public string ProductTitle { get; set; }

        public string ProductSubtitle { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Nullable, so a position may have neither, one or both of these prices.
        /// </summary>
        public decimal? OneTimeNet { get; set; }

        public decimal? AnnualNet { get; set; }
        
        public decimal? VatInPercent { get; set; }

        public int Index { get; set; }

        public DateTime? CancellationDate { get; set; }

        public int? CancellationPeriodInDays { get; set; }

        public string CancellationNote { get; set; }

        public DateTime? EndOfLife { get; set; }

        public OrderPositionProductType ProductType { get; set; }

        public List<System.Guid> LicenseKeys { get; set; }
    }
}
