/*
 * Plain data for one invoice line: titles, quantity, net amount, VAT percentage, net discount, an
 * index, and whether it is charged once or annually.
 */
using System;

namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    public class InvoicePosition
    {
        public enum InvoicePositionType
        {
            OneTime = 0,
            Annually = 1
        }

        public string ProductTitle { get; set; }

        public string ProductSubtitle { get; set; }

        public int Quantity { get; set; }

        public decimal Net { get; set; }

        public decimal VatInPercent { get; set; }

        public decimal NetDiscount { get; set; }

        public int Index { get; set; }

        public InvoicePositionType Type { get; set; }
    }
}
