/*
 * Saves and loads a small set of license fields as JSON using Newtonsoft.Json. Save serializes an
 * instance to a file. Load replaces the caller's reference with the object read back. Both catch
 * every exception and return false instead of throwing.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace ZALRINIX
{
    public class LicenseOptions
    {
        public string custNr = "";
        public string serial = "";
        public int action;

        /// <summary>
        /// Starts at a fixed past date. The deserializer builds the object through these field
        /// initializers, so a file without this property keeps this default after Load.
        /// </summary>
        public DateTime lastRenew = new DateTime( 2000 , 1 , 1 );
        public string lastActivationSerial = "";

        public static bool Save( LicenseOptions optionsFile , string filename )
        {
            try
            {
                JsonSerializer serializer = new JsonSerializer();
                using ( StreamWriter sw = new StreamWriter( filename ) )
                using ( JsonWriter writer = new JsonTextWriter( sw ) )
                {
                    serializer.Serialize(writer, optionsFile);
                }

                return true;
            }
            catch ( Exception )
            {
                return false;
            }
        }

        public static bool Load( ref LicenseOptions optionsFile , string filename )
        {
            try
            {
                JsonSerializer serializer = new JsonSerializer();

                using ( StreamReader sr = new StreamReader(filename) )
                using ( JsonReader reader = new JsonTextReader(sr) )
                {
                    // If reading fails, the ref argument keeps its previous object. A file holding
                    // only a JSON null sets it to null, and the method still returns true.
                    optionsFile = serializer.Deserialize<LicenseOptions>(reader);
                }

                return true;
            }
            catch ( Exception )
            {
                return false;
            }
        }
    }
}
