/*
 * Plain data for an invoice with its date, number, status, type, optional payment and shipping
 * dates, billing address and positions.
 */
using System;
using System.Collections.Generic;

namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    public class Invoice
    {
        /// <summary>
        /// Covers the reminder stages as well as final states; Cancelled and Cancelation are
        /// separate members.
        /// </summary>
        public enum InvoiceStatus
        {
            Created = 0,
            Sent = 1,
            FirstPaymentReminder = 2,
            SecondPaymentReminder = 3,
            ThirdPaymentReminder = 4,
            Paid = 5,
            Cancelled = 6,
            Cancelation = 7,
        }

        public enum InvoiceType
        {
            Invoice = 0,
            Cancelation = 1,
        }

        public DateTime InvoiceDate { get; set; }

        public string InvoiceNumber { get; set; }

        public InvoiceStatus Status { get; set; }

        /// <summary>
        /// Defaults to an ordinary invoice unless set to Cancelation.
        /// </summary>
        public InvoiceType Type { get; set; } = InvoiceType.Invoice;

        /// <summary>
        /// Nullable, so each of these dates may be absent.
        /// </summary>
        public DateTime? PaymentDueDate { get; set; }

        public DateTime? PaymentDate { get; set; }

        public DateTime? ShippingDate { get; set; }

        public DateTime? PaymentReminderDate { get; set; }

        public Address BillingAddress { get; set; }

        public List<InvoicePosition> Positions { get; set; }
    }
}
