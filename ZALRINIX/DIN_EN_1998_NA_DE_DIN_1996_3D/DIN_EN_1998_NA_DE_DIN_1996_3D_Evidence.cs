/*
 * Prepares the evidence class for XML persistence and supplies WallForces as its wall force type.
 * GetEmptyWallForces makes every wall force created through it a WallForces, which the casts in
 * the evidence passes need. The XmlInclude attributes let XmlSerializer write the LoadCase objects
 * held in that type's object field. SaveToFile and ReadFromFile report success as a bool instead
 * of throwing.
 */
namespace ZALRINIX
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    [XmlInclude(typeof(LoadCase))]
    [XmlInclude(typeof(DIN_EN_EvidenceBase))]
    [XmlInclude(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces))]
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence : DIN_EN_EvidenceBase
    {
        public override WallForcesBase GetEmptyWallForces()
        {
            return new WallForces();
        }

        public DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence(MeshResults mr, PrepareMesh pm, DIN_EN_1998_NA_DE_DIN_1996_3D norm, Building_DIN_EN_1998_NA_DE_DIN_1996_3D b, Boolean excentricityStatic, MsgHandler Message)
            : base(mr, pm, norm, b, excentricityStatic, Message)
        { }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; setting Message here means it is not
        /// null on a deserialized object.
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence()
        {
            this.Message = new MsgHandler(EmptyMessage);
        }

        #region Serialize/Deserialize
        /// <summary>
        /// Saves to file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="me">Me.</param>
        /// <returns></returns>
        public static bool SaveToFile(string filename, DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create replaces an existing file, so a failure partway through can
                // leave a partial file behind, and the method returns false.
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                XmlSerializer xs = new XmlSerializer(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence));

                xs.Serialize(fs, me);
                fs.Flush();
                fs.Close();
                return true;
            }
            catch (Exception)
            { return false; }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Reads from file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="me">Me.</param>
        /// <returns></returns>
        public static bool ReadFromFile(string filename, ref DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
        {
            FileStream fs = null;
            try
            {
                // A missing file returns false without touching me; me is replaced only after
                // Deserialize succeeds.
                if (!File.Exists(filename))
                    return false;
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                XmlSerializer xs = new XmlSerializer(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence));
                me = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence)xs.Deserialize(fs);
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
                    fs.Close();
            }
        }
        #endregion
    }
}
