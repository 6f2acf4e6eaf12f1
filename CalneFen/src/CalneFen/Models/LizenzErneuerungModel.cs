/*
 * Holds just a Lizenzschluessel Guid and a Kundennummer string.
 */
using System;

namespace CalneFen.Models
{
    public class LizenzErneuerungModel
    {
        public Guid Lizenzschluessel { get; set; }
        public string Kundennummer { get; set; }
    }
}
