namespace ZALRINIX.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Text_DIN4149_comp_common
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Text_DIN4149_comp_common()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALRINIX.Properties.DIN4149_comp_basics.Text_DIN4149_comp_common", typeof(Text_DIN4149_comp_common).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string BuildingTreeEntry_Lastangriffspunkte_X
        {
            get { return ResourceManager.GetString("BuildingTreeEntry_Lastangriffspunkte_X", resourceCulture); }
        }

        public static string BuildingTreeEntry_Lastangriffspunkte_Y
        {
            get { return ResourceManager.GetString("BuildingTreeEntry_Lastangriffspunkte_Y", resourceCulture); }
        }

        public static string BuildingTreeEntry_Verhaltensbeiwerte
        {
            get { return ResourceManager.GetString("BuildingTreeEntry_Verhaltensbeiwerte", resourceCulture); }
        }

        public static string BuildingTreeEntry_Windlasten
        {
            get { return ResourceManager.GetString("BuildingTreeEntry_Windlasten", resourceCulture); }
        }

        public static string BuildingTreeEntry_Windlasten_X_Richtung
        {
            get { return ResourceManager.GetString("BuildingTreeEntry_Windlasten_X_Richtung", resourceCulture); }
        }

        public static string BuildingTreeEntry_Windlasten_Y_Richtung
        {
            get { return ResourceManager.GetString("BuildingTreeEntry_Windlasten_Y_Richtung", resourceCulture); }
        }

        public static string BuildingTreeValue_Windlasten_aktiviert
        {
            get { return ResourceManager.GetString("BuildingTreeValue_Windlasten_aktiviert", resourceCulture); }
        }

        public static string BuildingTreeValue_Windlasten_deaktiviert
        {
            get { return ResourceManager.GetString("BuildingTreeValue_Windlasten_deaktiviert", resourceCulture); }
        }

        public static string CR_Bookmark_Stockwerk_n
        {
            get { return ResourceManager.GetString("CR_Bookmark_Stockwerk_n", resourceCulture); }
        }

        public static string CR_EffLength_Comment_LicenceProd_kein_Knicken
        {
            get { return ResourceManager.GetString("CR_EffLength_Comment_LicenceProd_kein_Knicken", resourceCulture); }
        }

        public static string CR_EqData_PropertyLabel_Verhaltensbeiwert_q_x
        {
            get { return ResourceManager.GetString("CR_EqData_PropertyLabel_Verhaltensbeiwert_q_x", resourceCulture); }
        }

        public static string CR_EqData_PropertyLabel_Verhaltensbeiwert_q_y
        {
            get { return ResourceManager.GetString("CR_EqData_PropertyLabel_Verhaltensbeiwert_q_y", resourceCulture); }
        }

        public static string CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Plural
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Plural", resourceCulture); }
        }

        public static string CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Singular
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Singular", resourceCulture); }
        }

        public static string CR_Evidence_RemarkAussergewEinwirkung_geprueft_Plural
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkAussergewEinwirkung_geprueft_Plural", resourceCulture); }
        }

        public static string CR_Evidence_RemarkAussergewEinwirkung_geprueft_Singular
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkAussergewEinwirkung_geprueft_Singular", resourceCulture); }
        }

        public static string CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und", resourceCulture); }
        }

        public static string CR_Evidence_RemarkLicProducts_Listentrenner_bzw
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkLicProducts_Listentrenner_bzw", resourceCulture); }
        }

        public static string CR_Evidence_RemarkLine_eta_gamma_M_both
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkLine_eta_gamma_M_both", resourceCulture); }
        }

        public static string CR_Evidence_RemarkLine_LicenceProducts
        {
            get { return ResourceManager.GetString("CR_Evidence_RemarkLine_LicenceProducts", resourceCulture); }
        }

        public static string CR_EvidenceEQ_RemarkLine_eta_gamma_m
        {
            get { return ResourceManager.GetString("CR_EvidenceEQ_RemarkLine_eta_gamma_m", resourceCulture); }
        }

        public static string CR_EvidenceEQ_ResultText_nicht_erbracht
        {
            get { return ResourceManager.GetString("CR_EvidenceEQ_ResultText_nicht_erbracht", resourceCulture); }
        }

        public static string CR_EvidenceWind_RemarkLine_eta_gamma_m
        {
            get { return ResourceManager.GetString("CR_EvidenceWind_RemarkLine_eta_gamma_m", resourceCulture); }
        }

        public static string CR_EvidenceWind_ResultText_nicht_erbracht
        {
            get { return ResourceManager.GetString("CR_EvidenceWind_ResultText_nicht_erbracht", resourceCulture); }
        }

        public static string CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_X
        {
            get { return ResourceManager.GetString("CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_X", resourceCulture); }
        }

        public static string CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_Y
        {
            get { return ResourceManager.GetString("CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_Y", resourceCulture); }
        }

        public static string CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_X
        {
            get { return ResourceManager.GetString("CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_X", resourceCulture); }
        }

        public static string CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_Y
        {
            get { return ResourceManager.GetString("CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_Y", resourceCulture); }
        }

        public static string CR_Label_Stockwerk_n
        {
            get { return ResourceManager.GetString("CR_Label_Stockwerk_n", resourceCulture); }
        }

        public static string CR_LoadCases_TableRowCaption_Beschreibung
        {
            get { return ResourceManager.GetString("CR_LoadCases_TableRowCaption_Beschreibung", resourceCulture); }
        }

        public static string CR_LoadCases_TableRowCaption_Kombination
        {
            get { return ResourceManager.GetString("CR_LoadCases_TableRowCaption_Kombination", resourceCulture); }
        }

        public static string CR_TabelRowCaption_Stockwerkskraefte_X
        {
            get { return ResourceManager.GetString("CR_TabelRowCaption_Stockwerkskraefte_X", resourceCulture); }
        }

        public static string CR_TabelRowCaption_Stockwerkskraefte_Y
        {
            get { return ResourceManager.GetString("CR_TabelRowCaption_Stockwerkskraefte_Y", resourceCulture); }
        }

        public static string CR_TableCaption_Nachweis_Querkraft_Wandfuss
        {
            get { return ResourceManager.GetString("CR_TableCaption_Nachweis_Querkraft_Wandfuss", resourceCulture); }
        }

        public static string CR_TableRowCaption_Flaeche
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Flaeche", resourceCulture); }
        }

        public static string CR_TableRowCaption_Lastangriffspunkte_X
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Lastangriffspunkte_X", resourceCulture); }
        }

        public static string CR_TableRowCaption_Lastangriffspunkte_Y
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Lastangriffspunkte_Y", resourceCulture); }
        }

        public static string CR_TableRowCaption_Massenschwerpunkt_X
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Massenschwerpunkt_X", resourceCulture); }
        }

        public static string CR_TableRowCaption_Massenschwerpunkt_Y
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Massenschwerpunkt_Y", resourceCulture); }
        }

        public static string CR_TableRowCaption_Steifigkeitsmittelpunkt_X
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Steifigkeitsmittelpunkt_X", resourceCulture); }
        }

        public static string CR_TableRowCaption_Steifigkeitsmittelpunkt_Y
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Steifigkeitsmittelpunkt_Y", resourceCulture); }
        }

        public static string CR_TableRowCaption_Windkraefte_X
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Windkraefte_X", resourceCulture); }
        }

        public static string CR_TableRowCaption_Windkraefte_Y
        {
            get { return ResourceManager.GetString("CR_TableRowCaption_Windkraefte_Y", resourceCulture); }
        }

        public static string CR_TableRowsCaption_Einwirkung
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_Einwirkung", resourceCulture); }
        }

        public static string CR_TableRowsCaption_massg_Lastfaelle_Normalkraft
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_massg_Lastfaelle_Normalkraft", resourceCulture); }
        }

        public static string CR_TableRowsCaption_massg_Lastfaelle_Querkraft
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_massg_Lastfaelle_Querkraft", resourceCulture); }
        }

        public static string CR_TableRowsCaption_massg_Lastfall_Normalkraft
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_massg_Lastfall_Normalkraft", resourceCulture); }
        }

        public static string CR_TableRowsCaption_massg_Lastfall_Querkraft
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_massg_Lastfall_Querkraft", resourceCulture); }
        }

        public static string CR_TableRowsCaption_neg_Windrichtung
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_neg_Windrichtung", resourceCulture); }
        }

        public static string CR_TableRowsCaption_Normalkraft
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_Normalkraft", resourceCulture); }
        }

        public static string CR_TableRowsCaption_pos_Windrichtung
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_pos_Windrichtung", resourceCulture); }
        }

        public static string CR_TableRowsCaption_Querkraft
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_Querkraft", resourceCulture); }
        }

        public static string CR_TableRowsCaption_Randdehnung
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_Randdehnung", resourceCulture); }
        }

        public static string CR_TableRowsCaption_Wandfuss
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_Wandfuss", resourceCulture); }
        }

        public static string CR_TableRowsCaption_Wandkopf
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_Wandkopf", resourceCulture); }
        }

        public static string CR_TableRowsCaption_Wandmitte
        {
            get { return ResourceManager.GetString("CR_TableRowsCaption_Wandmitte", resourceCulture); }
        }

        public static string EvidenceMsg_Nachweis_abgebrochen
        {
            get { return ResourceManager.GetString("EvidenceMsg_Nachweis_abgebrochen", resourceCulture); }
        }

        public static string EvidenceMsgHeader_Nachweis_abgebrochen
        {
            get { return ResourceManager.GetString("EvidenceMsgHeader_Nachweis_abgebrochen", resourceCulture); }
        }

        public static string rgs_Floor_n_longDescr
        {
            get { return ResourceManager.GetString("rgs_Floor_n_longDescr", resourceCulture); }
        }

        public static string rgs_Floor_n_shortDescr
        {
            get { return ResourceManager.GetString("rgs_Floor_n_shortDescr", resourceCulture); }
        }

        public static string rgs_Wall_n_longDescr
        {
            get { return ResourceManager.GetString("rgs_Wall_n_longDescr", resourceCulture); }
        }

        public static string rgs_Wall_n_shortDescr
        {
            get { return ResourceManager.GetString("rgs_Wall_n_shortDescr", resourceCulture); }
        }

        public static string VerformControl_description_comb
        {
            get { return ResourceManager.GetString("VerformControl_description_comb", resourceCulture); }
        }

        public static string VerformControl_description_eigenform
        {
            get { return ResourceManager.GetString("VerformControl_description_eigenform", resourceCulture); }
        }

        public static string VerformControl_description_loadcase
        {
            get { return ResourceManager.GetString("VerformControl_description_loadcase", resourceCulture); }
        }

        public static string WindComb_Id_guenstig
        {
            get { return ResourceManager.GetString("WindComb_Id_guenstig", resourceCulture); }
        }

        public static string WindComb_Id_Leiteinwirkung
        {
            get { return ResourceManager.GetString("WindComb_Id_Leiteinwirkung", resourceCulture); }
        }

        public static string WindComb_Id_unguenstig
        {
            get { return ResourceManager.GetString("WindComb_Id_unguenstig", resourceCulture); }
        }

        public static string WindCombDescrPart_staendige_Last
        {
            get { return ResourceManager.GetString("WindCombDescrPart_staendige_Last", resourceCulture); }
        }
    }
}
