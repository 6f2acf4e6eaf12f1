/*
 * MaterialSupportCommonMasonry is a masonry support material that stores a brick type, a stone
 * strength, a mortar and a butt-joint flag alongside the inherited properties. InitProperties adds
 * five strength properties to the shared _properties list. The report pair GetReportColumnParams
 * and GetReportValues produces five columns and five values that line up by position. The stone
 * strength, the yes/no butt-joint text and three of the added properties are read through the
 * indexer. Each constructor that does not copy from another masonry material starts with empty
 * strings, 0 and false, and every constructor sets the MW_beliebig pattern name.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
    public class MaterialSupportCommonMasonry : MaterialSupport
    {
        /// <summary>
        /// Brick type and mortar are private and are reached through virtual properties that
        /// subclasses can override. Stone strength and the butt-joint flag are protected, so
        /// subclasses can read them directly.
        /// </summary>
        private string _brickType;
        protected int _stonestrength;
        private string _mortar;
        protected bool _buttJointMortared;

        public MaterialSupportCommonMasonry()
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }
        public MaterialSupportCommonMasonry(int id) : base(id)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }
        public MaterialSupportCommonMasonry(int id, string name) : base(id, name)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }
        /// <summary>
        /// The strings are stored as given, without a null check. A null brickType therefore shows
        /// as empty text in InternalMaterialName: with Mortar "X" the result is " X".
        /// </summary>
        public MaterialSupportCommonMasonry(int id, string name, string brickType, int stonestrength, string mortar, bool buttJointMortared) : base(id, name)
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }
        /// <summary>
        /// A plain MaterialSupport has no masonry data, so the four masonry fields fall back to
        /// their empty defaults.
        /// </summary>
        public MaterialSupportCommonMasonry(MaterialSupport orig) : base(orig)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }
        /// <summary>
        /// A null orig resets the masonry fields to defaults; the base copy constructor still
        /// receives that null.
        /// </summary>
        public MaterialSupportCommonMasonry(MaterialSupportCommonMasonry orig) : base(orig)
        {
            if(orig != null)
            {
                _brickType = orig._brickType;
                _stonestrength = orig._stonestrength;
                _mortar = orig._mortar;
                _buttJointMortared = orig._buttJointMortared;
            }
            else
            {
                _brickType = string.Empty;
                _stonestrength = 0;
                _mortar = string.Empty;
                _buttJointMortared = false;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        /// <summary>
        /// The base list is built first, then Elastizitätsmodul gets the short name "EM". The five
        /// new properties are appended after the loop, so the loop never touches them.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();

            foreach(MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    prop.ShortName = "EM";
                }
            }

            // The arguments are the untranslated key used for lookups, the display text, the start
            // value, the unit, the short name, the value type, the alignment and two flags.
            // Sicherheitsbeiwert is the only one of the five with a nonzero start value (1.2) and
            // a true first flag; the other four start at 0.0 with both flags false.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit, ZALRINIX.Properties.Text_Common.MaterialProperty_Druckfestigkeit, 0.0, "N/mm²", "fk", "double", DevExpress.Utils.HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit, ZALRINIX.Properties.Text_Common.MaterialProperty_Abgem_Haftscherfestigkeit, 0.0, "N/mm²", "fvk0", "double", DevExpress.Utils.HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge, ZALRINIX.Properties.Text_Common.MaterialProperty_Zugf_p_z_Lagerfuge, 0.0, "N/mm²", "max fx2", "double", DevExpress.Utils.HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert, ZALRINIX.Properties.Text_Common.MaterialProperty_Sicherheitsbeiwert, 1.2, "-", "γM", "double", DevExpress.Utils.HorzAlignment.Far, true, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit, ZALRINIX.Properties.Text_Common.MaterialProperty_Steinzugfestigkeit, 0.0, "N/mm²", "fbz", "double", DevExpress.Utils.HorzAlignment.Far, false, false));
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportCommonMasonry_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportCommonMasonry(id, name);
        }

        /// <summary>
        /// The name is built from the virtual properties, so subclass overrides apply. For example,
        /// BrickType "A" and Mortar "B" give "A B", and two empty strings give a single space.
        /// </summary>
        public override string InternalMaterialName 
        {
            get 
            {
                return $"{BrickType} {Mortar}";
            }
        }

        /// <summary>
        /// The columns match GetReportValues by position: SFK takes Stonestrength, the butt-joint
        /// column takes the yes/no text, and the three f columns take Druckfestigkeit,
        /// Abgem_Haftscherfestigkeit and Steinzugfestigkeit in that order. The last number of each
        /// column is its width.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            List<ReportColumnParams> result = new List<ReportColumnParams>(6);
            ReportColumnParams parSFK = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 170);
            result.Add(parSFK);
            ReportColumnParams parButt = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, string.Empty, "c", string.Empty, 408);
            result.Add(parButt);
            ReportColumnParams parFK = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", string.Empty, 220);
            result.Add(parFK);
            ReportColumnParams par0 = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", string.Empty, 200);
            result.Add(par0);
            ReportColumnParams parZ = new ReportColumnParams("f{_bz_}", "[N/mm²]", "r", string.Empty, 210);
            result.Add(parZ);

            return result;
        }

        public override List<object> GetReportValues()
        {
            // The boolean is turned into localized yes/no text, and the three strengths are looked
            // up by their untranslated keys. Abgem_Haftscherfestigkeit fills the f{_vk0_} column,
            // while Zugf_p_z_Lagerfuge and Sicherheitsbeiwert are not reported.
            return new List<object>(new object[] { Stonestrength, ButtJointMortared ? ZALRINIX.Properties.Text_Common.text_yes_big : ZALRINIX.Properties.Text_Common.text_no_big, this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit], this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit], this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]});
        }

        public virtual string BrickType 
        {
            get
            {
                return _brickType;
            }
            set
            {
                _brickType = value;
            }
        }
        /// <summary>
        /// Any integer is accepted; the value is reported as entered, in the SFK column.
        /// </summary>
        public int Stonestrength 
        {
            get
            {
                return _stonestrength;
            }
            set
            {
                _stonestrength = value;
            }
        }

        /// <summary>
        /// The value is reported as yes/no text in GetReportValues; it plays no part in
        /// InternalMaterialName.
        /// </summary>
        public bool ButtJointMortared 
        {
            get
            {
                return _buttJointMortared;
            }
            set
            {
                _buttJointMortared = value;
            }
        }

        public virtual string Mortar 
        {
            get
            {
                return _mortar;
            }
            set
            {
                _mortar = value;
            }
        }
    }
}
