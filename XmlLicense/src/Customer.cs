/*
 * Holds a customer database as an object graph that XmlSerializer writes to and reads from XML. A
 * Customer root holds customer records, user accounts and a log, and each record owns addresses,
 * contacts, hardware, licenses with activations, and bills. Public fields carry the persisted
 * data. The [XmlIgnore] properties wrap those same fields for display and editing and add computed
 * summary strings. Every nested type has a parameterless constructor, which XmlSerializer needs,
 * and a copy constructor that duplicates nested lists so an edited copy leaves the original alone.
 * Static save and load methods handle the whole database and single records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Tools = CalneFen.Tools;

namespace XmlLicense
{
    /// <summary>
    /// Root of the serialized database. Its public instance fields become the top-level XML
    /// elements, so renaming one changes the element name, and files written before the rename no
    /// longer fill it on load.
    /// </summary>
    public class Customer
    {
        public Customer()
        {

        }

        /// <summary>
        /// One activation of a license on a machine: a serial, two hardware hash strings,
        /// activation and deactivation timestamps and a machine name. All fields are public and
        /// serialized directly.
        /// </summary>
        public class Activation
        {
            public string serial = "";
            public string hwHash1 = "";
            public string hwHash2 = "";
            public DateTime activationDate = new DateTime(2000, 1, 1);
            public DateTime deactivationDate = new DateTime(2000, 1, 1);
            public string pcName = "";

            public Activation()
            {

            }

            /// <summary>
            /// Field-by-field copy. Strings and DateTime values need no further duplication.
            /// </summary>
            public Activation(Activation orig)
            {
                this.serial = orig.serial;
                this.hwHash1 = orig.hwHash1;
                this.hwHash2 = orig.hwHash2;
                this.activationDate = orig.activationDate;
                this.deactivationDate = orig.deactivationDate;
                this.pcName = orig.pcName;
            }
        };

        /// <summary>
        /// A license entry of a customer together with the list of its activations.
        /// </summary>
        public class License
        {
            /// <summary>
            /// Sets text fields to empty strings rather than null and dateAdded to DateTime.Today,
            /// so its time part is midnight. The service-contract fields keep their field
            /// initializer values.
            /// </summary>
            public License()
            {
                desc = "";
                dateAdded = DateTime.Today;
                license = "";
                note = "";
                LizenzID = "";
                Lizenzschluessel = "";
                this.BillID = "";
                expires = false;
                expireDate = new DateTime(2000, 1, 1);
                deactivated = false;
            }


            /// <summary>
            /// Deep copy. The activation list is rebuilt from Activation copies, so changing
            /// activations on the copy leaves the original's list untouched. Clear runs on the list
            /// the field initializer has just created.
            /// </summary>
            public License(License orig)
            {
                dateAdded = orig.dateAdded;
                desc = orig.desc;
                license = orig.license;
                note = orig.note;
                LizenzID = orig.LizenzID;
                Lizenzschluessel = orig.Lizenzschluessel;
                this.BillID = orig.BillID;
                expires = orig.expires;
                expireDate = orig.expireDate;
                deactivated = orig.deactivated;
                wartungsvertragGueltigBis = orig.wartungsvertragGueltigBis;
                hasServiceContract = orig.hasServiceContract;

                activationList.Clear();
                foreach (Activation a in orig.activationList)
                {
                    activationList.Add(new Activation(a));
                }


            }

            /// <summary>
            /// Reports only the stored flag and does not look at wartungsvertragGueltigBis.
            /// ActiveServiceContract is the date-based check.
            /// </summary>
            [XmlIgnore]
            public bool ServiceContract
            {
                get
                {
                    return hasServiceContract;
                }
            }


            /// <summary>
            /// True while wartungsvertragGueltigBis falls on today or later. DateTime.Today is
            /// midnight, so any time on today's date counts as active and any earlier day does not.
            /// The field initializer's default lies in the past and yields false.
            /// </summary>
            [XmlIgnore]
            public bool ActiveServiceContract
            {
                get
                {
                    return (wartungsvertragGueltigBis >= DateTime.Today);
                }
            }

            public DateTime expireDate = new DateTime(2000, 1, 1);
            public DateTime wartungsvertragGueltigBis = new DateTime(2000, 1, 1);
            public string desc;
            public DateTime dateAdded;
            public string license;
            public string note;
            public string LizenzID;
            public string Lizenzschluessel;
            public string BillID = "";
            public bool expires;
            public bool deactivated;
            public bool hasServiceContract;
            /// <summary>
            /// Created by the initializer, so it is never null after construction or
            /// deserialization of a License.
            /// </summary>
            public List<Activation> activationList = new List<Activation>();
        }

        /// <summary>
        /// A description/value pair used for email and telephone entries. Because the fields are
        /// private, XmlSerializer writes the public Value and Desc properties instead, so these
        /// property names are the XML element names.
        /// </summary>
        public class StringPair
        {
            public StringPair()
            {
                value = "";
                desc = "";
            }
            /// <summary>
            /// Parameter order is description first, then value, the reverse of the field
            /// assignments below.
            /// </summary>
            public StringPair(string desc, string value)
            {
                this.value = value;
                this.desc = desc;
            }

            public StringPair(StringPair orig)
            {
                this.value = orig.value;
                this.desc = orig.desc;
            }

            public string Value
            {
                get
                {
                    return value;
                }

                set
                {
                    this.value = value;
                }
            }

            public string Desc
            {
                get
                {
                    return desc;
                }

                set
                {
                    desc = value;
                }
            }
            string value;
            string desc;
        }

        /// <summary>
        /// Hardware entry. Here the properties are excluded from XML, so the public fields hash,
        /// desc and hardwareType are what gets serialized.
        /// </summary>
        public class Hardware
        {
            public Hardware()
            {

            }

            public Hardware(Hardware orig)
            {
                this.hash = orig.hash;
                this.desc = orig.desc;
                this.hardwareType = orig.hardwareType;
            }

            [XmlIgnore]
            public string Hash
            {
                get
                {
                    return hash;
                }

                set
                {
                    hash = value;
                }
            }

            [XmlIgnore]
            public string Desc
            {
                get
                {
                    return desc;
                }

                set
                {
                    desc = value;
                }
            }

            [XmlIgnore]
            public Tools.HardwareType HardwareType
            {
                get
                {
                    return hardwareType;
                }

                set
                {
                    hardwareType = value;
                }
            }


            public string hash = "";
            public string desc = "";
            /// <summary>
            /// An entry whose XML lacks a type keeps HardwareType.None.
            /// </summary>
            public Tools.HardwareType hardwareType = Tools.HardwareType.None;
        };

        /// <summary>
        /// Postal address with any number of street lines.
        /// </summary>
        public class Address
        {
            public Address()
            {
                desc = "";
                street = new List<string>();
                plz = "";
                city = "";
                country = "";
            }

            /// <summary>
            /// Street lines are copied one by one into a new list, so editing either address's
            /// lines does not affect the other.
            /// </summary>
            public Address(Address orig)
            {
                this.desc = orig.desc;

                street = new List<string>();
                foreach (string s in orig.street)
                {
                    street.Add(s);
                }

                this.plz = orig.plz;
                this.city = orig.city;
                this.country = orig.country;
            }

            [XmlIgnore]
            public string Desc
            {
                get
                {
                    return desc;
                }

                set
                {
                    desc = value;
                }
            }

            /// <summary>
            /// The setter replaces the list reference itself. A caller still holding the old list
            /// no longer sees the address's lines.
            /// </summary>
            [XmlIgnore]
            public List<string> Street
            {
                get
                {
                    return street;
                }

                set
                {
                    street = value;
                }
            }

            [XmlIgnore]
            public string Plz
            {
                get
                {
                    return plz;
                }

                set
                {
                    plz = value;
                }
            }

            [XmlIgnore]
            public string City
            {
                get
                {
                    return city;
                }

                set
                {
                    city = value;
                }
            }

            [XmlIgnore]
            public string Country
            {
                get
                {
                    return country;
                }

                set
                {
                    country = value;
                }
            }

            public string desc;
            public List<string> street = new List<string>();
            public string plz;
            public string city;
            public string country;
        };


        /// <summary>
        /// One bill of a customer. Its amounts feed the BillSum and BillInfo summaries, and its
        /// service type feeds ServiceContract.
        /// </summary>
        public class BillInfo
        {
            public enum ServiceType { None = 0, Normal = 1, Premium = 2 };
            public enum BillType { License = 0, ServiceContract = 1 };

            /// <summary>
            /// Every date starts at DateTime.Now, including paidDate and remindDate while paid and
            /// reminded are false. billType defaults to License (0), and desc, note and ID keep
            /// their empty initializers.
            /// </summary>
            public BillInfo()
            {
                billDate = DateTime.Now;
                paidDate = DateTime.Now;
                paid = false;
                productAmount = 0;
                serviceAmount = 0;
                remindDate = DateTime.Now;
                seviceType = ServiceType.None;
                billNumber = "";
                deliveryDate = DateTime.Now;
                reminded = false;
            }


            /// <summary>
            /// Every member is a string, number, date or enum, so copying each field yields an
            /// independent bill.
            /// </summary>
            public BillInfo(BillInfo orig)
            {
                this.billDate = orig.billDate;
                this.paidDate = orig.paidDate;
                this.paid = orig.paid;
                this.productAmount = orig.productAmount;
                this.serviceAmount = orig.serviceAmount;
                this.remindDate = orig.remindDate;
                this.seviceType = orig.seviceType;
                this.billNumber = orig.billNumber;
                this.deliveryDate = orig.deliveryDate;
                this.desc = orig.desc;
                this.note = orig.note;
                this.productDesc = orig.productDesc;
                this.productName = orig.productName;
                this.productList = orig.productList;
                this.serviceList = orig.serviceList;
                this.reminded = orig.reminded;
                this.billType = orig.billType;
                this.ID = orig.ID;
            }

            public DateTime billDate;
            public string desc = "";
            public string billNumber;
            public DateTime paidDate;
            public double productAmount;
            public double serviceAmount;
            public bool paid;
            public string note = "";
            public string productDesc = "";
            public string productName = "";
            public string productList = "";
            public string serviceList = "";
            public DateTime remindDate;
            /// <summary>
            /// The XML element carries this exact field name, so renaming it stops existing files
            /// from filling it.
            /// </summary>
            public ServiceType seviceType;
            public DateTime deliveryDate;
            public bool reminded;
            public BillType billType;
            public string ID = "";
        };


        /// <summary>
        /// Counters persisted with the database alongside the records.
        /// </summary>
        public int numberOfChanges = 0;
        public int licenseBillCount = 0;
        public int serviceBillCount = 0;

        /// <summary>
        /// Customer records and login accounts. LoadDataBase adds a default account when userList
        /// comes back empty.
        /// </summary>
        public List<CustomerData> customerData = new List<CustomerData>();
        public List<DbUser> userList = new List<DbUser>();
        public List<string> log = new List<string>();

        /// <summary>
        /// The implicit values 0, 1 and 2 double as indexes into GenderList.
        /// </summary>
        public enum Gender { Unbekannt = 0, Männlich, Weiblich };

        /// <summary>
        /// Indexed by (int)Gender: Unbekannt gives an empty string, Männlich gives "Herr" and
        /// Weiblich gives "Frau".
        /// </summary>
        static public string[] GenderList = { "", "Herr", "Frau" };

        /// <summary>
        /// A single customer record, serialized inside the database and also on its own through
        /// SaveCustomer, LoadCustomer and GetXml.
        /// </summary>
        public class CustomerData
        {
            /// <summary>
            /// fileVersion is stamped from Customer.fileVersion, which a nested class may read even
            /// though it is private. On load, XmlSerializer runs this constructor first and then
            /// overwrites the fields present in the XML, so an element missing from a file keeps
            /// the default set here.
            /// </summary>
            public CustomerData()
            {
                fileVersion = Customer.fileVersion;
                kundenNr = "";
                gender = Gender.Unbekannt;
                title = "";
                surName = "Vorname";
                lastName = "Nachname";
                company = "Firma";
                note = "";
                dateAdded = DateTime.Now;
                lastChangedDate = DateTime.Now;
            }

            /// <summary>
            /// Deep copy. Every list is recreated and its items are copied through their own copy
            /// constructors, while group strings are added directly. The copy can therefore be
            /// edited and discarded without touching orig.
            /// </summary>
            public CustomerData(CustomerData orig)
            {
                this.fileVersion = orig.fileVersion;
                this.kundenNr = orig.kundenNr;
                this.gender = orig.gender;
                this.title = orig.title;
                this.surName = orig.surName;
                this.lastName = orig.lastName;
                this.company = orig.company;
                this.note = orig.note;
                this.dateAdded = orig.dateAdded;
                this.lastChangedDate = orig.lastChangedDate;

                this.addressList = new List<Address>();
                foreach (Address ad in orig.addressList)
                {
                    this.addressList.Add(new Address(ad));
                }

                this.email = new List<StringPair>();
                foreach (StringPair sp in orig.email)
                {
                    this.email.Add(new StringPair(sp));
                }

                this.telephone = new List<StringPair>();
                foreach (StringPair sp in orig.telephone)
                {
                    this.telephone.Add(new StringPair(sp));
                }

                this.groups = new List<string>();
                foreach (string sp in orig.groups)
                {
                    this.groups.Add(sp);
                }

                this.hardwareList = new List<Hardware>();
                foreach (Hardware hw in orig.hardwareList)
                {
                    this.hardwareList.Add(new Hardware(hw));
                }

                this.license = new List<License>();
                foreach (License l in orig.license)
                {
                    this.license.Add(new License(l));
                }

                this.billList = new List<BillInfo>();
                foreach (BillInfo b in orig.billList)
                {
                    this.billList.Add(new BillInfo(b));
                }

            }

            [XmlIgnore]
            public string Kundennummer
            {
                get
                {
                    return kundenNr;
                }

                set
                {
                    kundenNr = value;
                }
            }

            [XmlIgnore]
            public string SurName
            {
                get
                {
                    return surName;
                }

                set
                {
                    surName = value;
                }
            }

            [XmlIgnore]
            public string LastName
            {
                get
                {
                    return lastName;
                }

                set
                {
                    lastName = value;
                }
            }

            [XmlIgnore]
            public string Company
            {
                get
                {
                    return company;
                }

                set
                {
                    company = value;
                }
            }

            /// <summary>
            /// Maps the enum through GenderList. A numeric value outside 0..2 would make the index
            /// throw IndexOutOfRangeException.
            /// </summary>
            [XmlIgnore]
            public string CustomerGender
            {
                get
                {
                    return GenderList[(int)gender];
                }
            }

            /// <summary>
            /// Read-only. The title can only be changed through the public field.
            /// </summary>
            [XmlIgnore]
            public string Title
            {
                get
                {
                    return title;
                }
            }

            [XmlIgnore]
            public string Note
            {
                get
                {
                    return note;
                }

                set
                {
                    note = value;
                }
            }

            [XmlIgnore]
            public List<Address> AddressList
            {
                get
                {
                    return addressList;
                }

                set
                {
                    addressList = value;
                }
            }

            [XmlIgnore]
            public DateTime DateAdded
            {
                get
                {
                    return dateAdded;
                }

                set
                {
                    dateAdded = value;
                }
            }


            [XmlIgnore]
            public DateTime LastChangedDate
            {
                get
                {
                    return lastChangedDate;
                }

                set
                {
                    lastChangedDate = value;
                }
            }


            [XmlIgnore]
            public List<StringPair> Email
            {
                get
                {
                    return email;
                }

                set
                {
                    email = value;
                }
            }

            [XmlIgnore]
            public List<StringPair> Telephone
            {
                get
                {
                    return telephone;
                }

                set
                {
                    telephone = value;
                }
            }

            /// <summary>
            /// Joins the groups with a comma and no space, so ["A","B"] gives "A,B". When the
            /// joined text is empty, meaning no groups or a single empty name, the result is "-
            /// keine -".
            /// </summary>
            [XmlIgnore]
            public string Groups
            {
                get
                {
                    string erg = "";
                    for (int f = 0; f < groups.Count; f++)
                    {
                        erg += groups[f];
                        if (f != groups.Count - 1)
                        {
                            erg += ",";
                        }
                    }

                    if (erg == "")
                    {
                        erg = "- keine -";
                    }


                    return erg;
                }
            }

            [XmlIgnore]
            public List<Hardware> HardwareList
            {
                get
                {
                    return hardwareList;
                }

                set
                {
                    hardwareList = value;
                }
            }

            /// <summary>
            /// Number of licenses as text, not their contents.
            /// </summary>
            [XmlIgnore]
            public string LicenseInfo
            {
                get
                {
                    return license.Count.ToString();
                }
            }

            /// <summary>
            /// Paid bills over all bills: two paid out of three gives "2 / 3". An empty bill list
            /// gives "0 / 0".
            /// </summary>
            [XmlIgnore]
            public string BillInfo
            {
                get
                {
                    int paid = 0;
                    foreach (Customer.BillInfo b in billList)
                    {
                        if (b.paid)
                        {
                            paid++;
                        }
                    }

                    return paid.ToString() + " / " + billList.Count.ToString();
                }
            }

            /// <summary>
            /// Sums (productAmount + serviceAmount) × 1.19 over every bill, paid or not, and
            /// formats it with two decimals in the current culture plus a euro sign. For example,
            /// one bill with 100 and 50 gives 150 × 1.19 = 178.5, shown as "178.50 €", or "178,50
            /// €" under a German culture.
            /// </summary>
            [XmlIgnore]
            public string BillSum
            {
                get
                {
                    double Sum = 0;

                    foreach (Customer.BillInfo b in billList)
                    {
                        Sum = Sum + ((b.productAmount + b.serviceAmount) * 1.19);
                    }

                    return Sum.ToString("f2") + " €";
                }
            }


            /// <summary>
            /// Scans every bill's seviceType. Premium wins if any bill has it; otherwise the result
            /// is "Standard" if any bill has Normal, else "Keiner". Bills with Normal and Premium
            /// give "Premium", because the premium check runs last.
            /// </summary>
            [XmlIgnore]
            public string ServiceContract
            {
                get
                {
                    string erg = "Keiner";
                    bool normal = false;
                    bool premium = false;

                    foreach (Customer.BillInfo b in billList)
                    {
                        if (b.seviceType == Customer.BillInfo.ServiceType.Normal)
                        {
                            normal = true;
                        }


                        if (b.seviceType == Customer.BillInfo.ServiceType.Premium)
                        {
                            premium = true;
                        }
                    }

                    if (normal)
                    {
                        erg = "Standard";
                    }

                    if (premium)
                    {
                        erg = "Premium";
                    }


                    return erg;
                }
            }

            /// <summary>
            /// Value of the first email entry, or "- Keine -" when the list is empty.
            /// </summary>
            [XmlIgnore]
            public string EmailAddress
            {
                get
                {
                    string erg = "- Keine -";

                    if (email.Count > 0)
                    {
                        erg = email[0].Value;
                    }

                    return erg;
                }
            }

            /// <summary>
            /// Builds "street - plz city" from the first line of the first address: street "A", plz
            /// "1" and city "B" give "A - 1 B". With no address, or a first address without street
            /// lines, it returns "- Keine -" even if plz and city are set.
            /// </summary>
            [XmlIgnore]
            public string Address
            {
                get
                {
                    string erg = "- Keine -";

                    if (addressList.Count > 0)
                    {
                        if (addressList[0].street.Count > 0)
                        {
                            erg = addressList[0].street[0];
                            erg = erg + " - " + addressList[0].plz + " " + addressList[0].city;
                        }
                    }

                    return erg;
                }
            }


            /// <summary>
            /// Writes one record as XML to filename, replacing any existing file (FileMode.Create).
            /// Any exception from opening or serializing is swallowed and reported as false.
            /// Closing in try and again in finally is harmless, since closing an already closed
            /// FileStream does nothing.
            /// </summary>
            static public bool SaveCustomer(string filename, CustomerData customerData)
            {

                FileStream fs = null;
                try
                {
                    fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                    XmlSerializer c = new XmlSerializer(typeof(CustomerData));
                    c.Serialize(fs, customerData);
                    fs.Close();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }

            /// <summary>
            /// Returns false, leaving customerData as it was, when the file is missing or anything
            /// throws. customerData is replaced only after Deserialize returns a complete object.
            /// </summary>
            static public bool LoadCustomer(string filename, ref CustomerData customerData)
            {
                FileStream fs = null;
                try
                {
                    if (!File.Exists(filename))
                    {
                        return false;
                    }

                    fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    XmlSerializer s = new XmlSerializer(typeof(CustomerData));
                    customerData = (CustomerData)s.Deserialize(fs);
                    fs.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }


            /// <summary>
            /// Serializes into memory and returns the XML text, or an empty string on any
            /// exception. StringWriter reports UTF-16, so the XML declaration names utf-16 however
            /// the string is stored later.
            /// </summary>
            static public string GetXml(CustomerData customerData)
            {
                try
                {
                    XmlSerializer s = new XmlSerializer(typeof(CustomerData));

                    using (StringWriter textWriter = new StringWriter())
                    {
                        s.Serialize(textWriter, customerData);
                        return textWriter.ToString();
                    }
                }
                catch (Exception)
                {
                    return "";
                }
            }

            public int fileVersion;
            public string kundenNr;
            public string surName;
            public string lastName;
            public string company;
            public Gender gender;
            public string title;
            public string note;
            public DateTime dateAdded;
            public DateTime lastChangedDate;
            public List<Address> addressList = new List<Address>();
            public List<StringPair> email = new List<StringPair>();
            public List<StringPair> telephone = new List<StringPair>();
            public List<string> groups = new List<string>();
            public List<Hardware> hardwareList = new List<Hardware>();
            public List<License> license = new List<License>();
            public List<Customer.BillInfo> billList = new List<Customer.BillInfo>();

        };

        /// <summary>
        /// Version stamped into each new CustomerData. XmlSerializer does not write private static
        /// fields, so only each record's own copy is persisted.
        /// </summary>
        private static int fileVersion = 3;

        /// <summary>
        /// Saves the whole database. error is cleared first and receives the exception message on
        /// failure. As in SaveCustomer, FileMode.Create replaces an existing file before anything
        /// is written.
        /// </summary>
        static public bool SaveDataBase(string filename, Customer customer, ref string error)
        {
            FileStream fs = null;
            error = "";
            try
            {
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                XmlSerializer c = new XmlSerializer(typeof(Customer));
                c.Serialize(fs, customer);
                fs.Close();
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Loads the whole database. customer is replaced only after deserialization succeeds, so
        /// on false (missing file or any exception) the caller's object is unchanged.
        /// </summary>
        static public bool LoadDataBase(string filename, ref Customer customer)
        {
            FileStream fs = null;
            try
            {
                if (!File.Exists(filename))
                {
                    return false;
                }

                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                XmlSerializer s = new XmlSerializer(typeof(Customer));
                customer = (Customer)s.Deserialize(fs);
                fs.Close();

                // A database without users gets one admin account with fixed initial credentials
                // so that someone can log in. The account exists only in memory until SaveDataBase
                // writes it.
                if (customer.userList.Count == 0)
                {
                    DbUser newUser = new DbUser();
                    newUser.username = "Admin";
                    newUser.rights = UserRights.Admin;
                    // SetPass swallows its own exceptions, so a hashing failure leaves this new
                    // account's passhash empty.
                    newUser.SetPass("Admin");
                    customer.userList.Add(newUser);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
