/*
 * Plain data for an order: its date, an optional discount code with percentage and cap, billing
 * address, payment type, origin, and the lists of order positions and invoices.
 */
using System;
using System.Collections.Generic;

namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    public class Order
    {
        public enum OrderOrigin
        {
            Shop = 0,
            ShopManager = 1,
        }

        public enum OrderPaymentType
        {
            Invoice = 0,
            Paypal = 1
        }

        public DateTime OrderDate { get; set; }

        public string DiscountCode { get; set; }

        /// <summary>
        /// Both nullable, so an order may carry no percentage or no cap.
        /// </summary>
        public decimal? DiscountInPercent { get; set; }

        public decimal? DiscountCappedAt { get; set; }

        public Address BillingAddress { get; set; }

        public OrderPaymentType PaymentType { get; set; }

        public OrderOrigin Origin { get; set; }

        public List<OrderPosition> OrderPositions { get; set; }
        
        public List<Invoice> Invoices { get; set; }
    }
}
