/*
 * Plain data for a shop customer: identity, contact and tax fields, a nested Address and the
 * customer's Orders, with small enums for the customer kind and form of address.
 */
using System;
using System.Collections.Generic;

namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    public class Customer
    {
        public enum CustomerType
        {
            OfflineCustomer = 0,
            OnlineCustomer = 1
        }

        public enum CustomerTitle
        {
            Mr = 0,
            Mrs = 1
        }

        public int CustomerNumber { get; set; }

        public CustomerType Type { get; set; }

        public string Company { get; set; }

        public string Company2 { get; set; }

        public string ValueAddedTaxId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Telephone { get; set; }

        public string EmailCcForInvoices { get; set; }

        /// <summary>
        /// Nullable, so a customer may have no title.
        /// </summary>
        public CustomerTitle? Title { get; set; }

        public Address Address { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// False unless set otherwise.
        /// </summary>
        public bool HasNewsletterSubscription { get; set; } = false;

        /// <summary>
        /// May be null; nothing here creates the list.
        /// </summary>
        public List<Order> Orders { get; set; }
    }
}
