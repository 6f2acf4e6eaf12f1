/*
 * Stores one login account: username, password hash and rights, all serialized as public fields.
 * SetPass and VerifyPass both hash a fixed prefix string followed by the password, so they must
 * use the same prefix for stored hashes to match.
 */
using System;
using System.Xml.Serialization;
using Tools = CalneFen.Tools;

namespace XmlLicense
{
    public class DbUser
    {
        public string username = "";
        public string passhash = "";
        public UserRights rights = UserRights.None;

        public DbUser()
        {

        }

        public DbUser(DbUser orig)
        {
            this.username = orig.username;
            this.passhash = orig.passhash;
            this.rights = orig.rights;
        }

        /// <summary>
        /// Any exception is swallowed, leaving the previous passhash in place.
        /// </summary>
        public void SetPass(string pass)
        {
            try
            {
                Tools.Hash h = new Tools.Hash();
                this.passhash = h.sha256("PASSWORD_SALT_PLACEHOLDER" + pass);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Compares the stored hash with a freshly computed one. A hashing error yields false.
        /// </summary>
        public bool VerifyPass(string pass)
        {
            try
            {
                Tools.Hash h = new Tools.Hash();

                if (this.passhash == h.sha256("PASSWORD_SALT_PLACEHOLDER" + pass))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
