using System;
using System.Windows.Forms;
using reportGeneration;
using MINEA.Table.measures;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Serialization;
using System.Drawing.Printing;

using Tools;
using EasyFEMSharp;
using CarlosAg.ExcelXmlWriter;
using MINEA.Table;
using MINEA.Dlg.spectrum;
using MINEA.Dlg.achievements;
using MINEA.Dlg.risk;
using ZALRINIX.Properties;
using MINEA.Dlg.factorsEstimation;



#if SCdebug
    using OpenTK;
    using Drawing3DGL;
#endif

namespace ZALRINIX
{   
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {      
        private void CreateSupportSrssPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int support,int lc, bool srss, string parentCapt, string subParentCap, string subSubParentCap, ref XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {                   
                bool newPage = false;
                // Unterpunkt zu den Lastannahmen erzeugen
                CustomReport_Support_SRSS usp = new CustomReport_Support_SRSS(cr);

                // ggfs. Seitenköpfe erzeugen                
                if (parent == null && parentCapt != "")
                {
                    parent = usp.AddPageHeader(parentCapt);
                    usp.SetLastBookmark();
                    newPage = true;
                }
                usp.SetBookmarkParent(parent);

                if (subParent == null)
                {
                    subParent = usp.AddChapterHeader(subParentCap);
                    usp.SetLastBookmark();
                    newPage = true;
                }
                usp.SetBookmarkParent(subParent);
                if (subSubParent == null)
                {
                    subSubParent = usp.AddSectionHeader(subSubParentCap);
                    usp.SetLastBookmark();                   
                }
                usp.SetBookmarkParent(subSubParent);
                
                usp.FillSrssTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building, floor, support,  lc, srss, cr.options);
                
                // und die Seite als Unterbericht einfügen, 
                if (newPage)
                {
                    ((ReportDinA4)(cr)).AddSubreport(usp, rgs.pageBreak);
                }
                else
                {
                    ((ReportDinA4)(cr)).AddSubreport(usp);
                }
            }
            catch (Exception)
            {

            }
        }

        private void CreateJoistSrssPage(ReportGenerationSetting rgs, CustomReport cr,
            int floor, int joist, int lc, bool srss, 
            String parentCapt, String subParentCap, 
            String subSubParentCap,
            ref XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {                 
                // Unterpunkt zu den Lastannahmen erzeugen
                bool newPage = false;
                CustomReport_Joist_SRSS ujs = new CustomReport_Joist_SRSS(cr);
                // ggfs. Seitenköpfe erzeugen                
                if (parent == null && parentCapt != "")
                {
                    parent = ujs.AddPageHeader(parentCapt);
                    ujs.SetLastBookmark();
                    newPage = true;
                }
                ujs.SetBookmarkParent(parent);

                if (subParent == null)
                {
                    subParent = ujs.AddChapterHeader(subParentCap);
                    ujs.SetLastBookmark();
                    newPage = true;
                }
                ujs.SetBookmarkParent(subParent);
                if (subSubParent == null)
                {
                    subSubParent = ujs.AddSectionHeader(subSubParentCap);
                    ujs.SetLastBookmark();
                }
                ujs.SetBookmarkParent(subSubParent);
                ujs.FillSrssTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building, floor, joist, lc, srss, cr.options);
                // und die Seite als Unterbericht einfügen, 
                if (newPage)
                {
                    ((ReportDinA4)(cr)).AddSubreport(ujs, rgs.pageBreak);
                }
                else
                {
                    ((ReportDinA4)(cr)).AddSubreport(ujs);
                }

            }
            catch (Exception)
            {

            }
        }

        private  void CreateEigenformImagePage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                
                string[] images = rgs.id.Split(new char[] { '\\' },  StringSplitOptions.RemoveEmptyEntries);
                
                if (images.Length == 0)
                    return;
                if (images.Length == 2)
                {
                    // das ist das Bild für die Selektierten Eigenform
                    int selEf = -1;
                    try
                    {
                        selEf = Convert.ToInt32(images[1].Replace("Lc", ""));
                    }
                    catch 
                    { 
                    }

                    CustomReport_EigenformImage ce = new CustomReport_EigenformImage ( cr );
                    ce.FillImage(rgs, selEf);
                    ((ReportDinA4)(cr)).AddSubreport(ce, rgs.pageBreak);
                }
            }
            catch (Exception)
            {
            }

        }

        public void CreateFloorMassPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_FloorSum_DIN_EN_3D cf = new CustomReport_FloorSum_DIN_EN_3D(cr);
                cf.FillFloorMassTable ();
                ((ReportDinA4)(cr)).AddSubreport(cf, rgs.pageBreak);
            }
            catch (Exception)
            {

            }
        }
        public void CreateFreqPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_Freq_DIN_EN_3D cf = new CustomReport_Freq_DIN_EN_3D(cr);
                cf.FillFrqTable();
                ((ReportDinA4)(cr)).AddSubreport(cf, rgs.pageBreak);
                
            }
            catch (Exception)
            {

            }

        }

        private void CreateEffectiveLengthPage(CustomReport cr, ReportGenerationSetting rgs) {
            CreateEffectiveLengthPage(cr, rgs, null);
        }

        private void CreateEffectiveLengthPage(CustomReport cr, ReportGenerationSetting rgs, XRControl parent) {
            try {
                CustomReport_EffectiveLength_DIN_EN_3D cel = new CustomReport_EffectiveLength_DIN_EN_3D();
                cel.FillEffectiveLengthTable(cr.building, cr.options, cr.norm.Globals as DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals);
                ((ReportDinA4)(cr)).AddSubreport(cel, rgs.pageBreak);


            } catch (Exception) {
            }
        
        }
        

        public void CreateDimensioningSlabPages(CustomReport cr, ReportGenerationSetting rgs)
        {      
            try
            {
                // Trennen
                string[] images = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (images.Length == 0)
                    return;
                XRControl dummy = null;
                if (images.Length == 1)
                {
                    // DimensioningSlabMax
                    ReportGenerationSetting rgs2 = null;
                    if (EqActivated)
                    {
                    // GZT
                        rgs2 = new ReportGenerationSetting();
                        rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                        rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                        rgs2.id = "DimensioningSlabMaxGZT";
                        rgs2.pageBreak = rgs.pageBreak;
                        dummy = CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMax_longDescr, rgs2, null, true);
                        
                    // GZT
                        rgs2 = null;
                        rgs2 = new ReportGenerationSetting();
                        rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                        rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                        rgs2.id = "DimensioningSlabMaxEqGZT";
                        rgs2.pageBreak = PageBreak.BeforeBand;
                        CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxEq_longDescr, rgs2, dummy, false);
                    }

                    if (WindActivated)
                    {
                    // GZT
                        rgs2 = null;
                        rgs2 = new ReportGenerationSetting();
                        rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                        rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                        rgs2.id = "DimensioningSlabMaxWindGZT";
                        rgs2.pageBreak = PageBreak.BeforeBand;
                        if (!EqActivated)
                        {
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_longDescr, rgs2, null, true);
                        } else {
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_longDescr, rgs2, dummy, false);
                        }
                    }
                }
                else if (images.Length == 2)
                {
                    if (images[1] == "DimensioningSlabMax")
                    {
                        // GZT
                        ReportGenerationSetting rgs2 = null;
                        rgs2 = new ReportGenerationSetting();
                        rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                        rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                        rgs2.id = "DimensioningSlabMaxGZT";
                        rgs2.pageBreak = rgs.pageBreak;
                        
                        CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMax_longDescr, rgs2, dummy, false);

                    } else if (images[1] == "DimensioningSlabMaxEq") {
                        // DimensioningSlabMaxEq
                        ReportGenerationSetting rgs2 = null;
                        // GZT
                        rgs2 = new ReportGenerationSetting();
                        rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                        rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                        rgs2.id = "DimensioningSlabMaxEqGZT";
                        rgs2.pageBreak = rgs.pageBreak;
                        CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxEq_longDescr, rgs2, dummy, false);

                    }
                    else if (images[1] == "DimensioningSlabMaxWind")
                    {
                        // DimensioningSlabMaxWind
                        ReportGenerationSetting rgs2 = null;
                        // GZT
                        rgs2 = new ReportGenerationSetting();
                        rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                        rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                        rgs2.id = "DimensioningSlabMaxWindGZT";
                        rgs2.pageBreak = rgs.pageBreak;
                        CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_longDescr, rgs2, dummy, false);
                    }
                }
                else if (images.Length == 3)
                {
                    if (images[1] == "DimensioningSlabMax")
                    {
                        // DimensioningSlabMax
                        ReportGenerationSetting rgs2 = null;
                        if (images[2] == "GZT")
                        {
                            // GZT
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                            rgs2.id = "DimensioningSlabMaxGZT";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMax_longDescr, rgs2, dummy, false);
                        }
                        else if (images[2] == "Robust")
                        {
                            // Robustheit
                            rgs2 = null;
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Robust_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Robust_shortDescr;
                            rgs2.id = "DimensioningSlabMaxRobust";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMax_longDescr, rgs2, dummy, false);
                        }
                        else if (images[2] == "Riss")
                        {
                            // Riss
                            rgs2 = null;
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Riss_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Riss_shortDescr;
                            rgs2.id = "DimensioningSlabMaxRiss";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMax_longDescr, rgs2, dummy, false);
                        }
                    }
                    else if (images[1] == "DimensioningSlabMaxEq")
                    {
                        // DimensioningSlabMaxEq
                        ReportGenerationSetting rgs2 = null;
                        if (images[2] == "GZT")
                        {
                            // GZT
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                            rgs2.id = "DimensioningSlabMaxEqGZT";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxEq_longDescr, rgs2, dummy, false);
                        }
                        else if (images[2] == "Robust")
                        {
                            // Robust 
                            rgs2 = null;
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Robust_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Robust_shortDescr;
                            rgs2.id = "DimensioningSlabMaxEqRobust";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxEq_longDescr, rgs2, dummy, false);
                        }
                        else if (images[2] == "Riss")
                        {
                            // Riss
                            rgs2 = null;
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Riss_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Riss_shortDescr;
                            rgs2.id = "DimensioningSlabMaxEqRiss";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxEq_longDescr, rgs2, dummy, false);
                        }
                    }
                    else if (images[1] == "DimensioningSlabMaxWind")
                    {
                        // DimensioningSlabMaxWind
                        ReportGenerationSetting rgs2 = null;
                        if (images[2] == "GZT")
                        {
                            // GZT
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_GZT_shortDescr;
                            rgs2.id = "DimensioningSlabMaxWindGZT";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_longDescr, rgs2, dummy, false);
                        }
                        else if (images[2] == "Robust")
                        {
                            // Robust 
                            rgs2 = null;
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Robust_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Robust_shortDescr;
                            rgs2.id = "DimensioningSlabMaxWindRobust";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_longDescr, rgs2, dummy, false);
                        }
                        else if (images[2] == "Riss")
                        {
                            // Riss
                            rgs2 = null;
                            rgs2 = new ReportGenerationSetting();
                            rgs2.longDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Riss_longDescr;
                            rgs2.shortDescription = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Riss_shortDescr;
                            rgs2.id = "DimensioningSlabMaxWindRiss";
                            rgs2.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_longDescr, rgs2, dummy, false);
                        }
                    }
                } else
                {
                    CreateDimensioningSlabResultPage(cr, rgs);
                }

            }
            catch (Exception )
            {

            }

        }

        public void CreateDimensioningSlabResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CreateDimensioningSlabResultPage(cr, "", rgs, null,false);
        }

        public XRControl CreateDimensioningSlabResultPage(CustomReport cr, String chapterHeader, ReportGenerationSetting rgs2, XRControl rootParent, bool isHeader = false) {
            try {

                // Trennen
                string[] images = rgs2.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (images.Length == 0) {
                    return null;
                }

                string directionText = "";
                int resList = 0;
                int resType = 0;
                int magnitudeType = 0;
                XRControl rootParentToUse = null;
                XRControl parentToUse = null;
                XRControl subParentToUse = null;
                XRControl subSubParentToUse = null;
                
                if (rootParent != null) {
                    rootParentToUse = rootParent;
                }

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                if (images.Length == 1) {
                    if (images[0] == "DimensioningSlabMaxGZT") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resList = 0;
                        resType = 0;
                        magnitudeType = 4;
                    } else if (images[0] == "DimensioningSlabMaxRobust") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resList = 0;
                        resType = 1;
                        magnitudeType = 4;
                    } else if (images[0] == "DimensioningSlabMaxRiss") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resList = 0;
                        resType = 2;
                        magnitudeType = 4;
                    } else if (images[0] == "DimensioningSlabMaxEqGZT") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resList = 1;
                        resType = 0;
                        magnitudeType = building.srssComb;
                    } else if (images[0] == "DimensioningSlabMaxEqRobust") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resList = 1;
                        resType = 1;
                        magnitudeType = building.srssComb;
                    } else if (images[0] == "DimensioningSlabMaxEqRiss") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resList = 1;
                        resType = 2;
                        magnitudeType = building.srssComb;
                    } else if (images[0] == "DimensioningSlabMaxWindGZT") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resList = 2;
                        resType = 0;
                        magnitudeType = 3;
                    } else if (images[0] == "DimensioningSlabMaxWindRobust") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resList = 2;
                        resType = 1;
                        magnitudeType = 3;
                    } else if (images[0] == "DimensioningSlabMaxWindRiss") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resList = 2;
                        resType = 2;
                        magnitudeType = 3;
                    }
                                        
                    for (int i = 0; i < cr.building.floors.Count; i++) {
                        for (int j = 0; j < 4; j++) {
                            string dir = "";
                            if (j == 0) {
                                dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungUnten;
                            } else if (j == 1) {
                                dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungOben;
                            } else if (j == 2) {
                                dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungUnten;
                            } else if (j == 3) {
                                dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungOben;
                            }
                            CreateDimensioningSlabResultPage(rgs2, cr, i, magnitudeType, j, resList, resType, dir, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlab_longDescr, chapterHeader, 
                                string.Format(CommonText.Stockwerk, i + 1), 
                                "", ref rootParentToUse, ref parentToUse, ref subParentToUse, ref subSubParentToUse);
                            subParentToUse = null;
                        }
                        subSubParentToUse = null;
                    }
                } else if (images.Length == 4) {
                    if (images[1] == "DimensioningSlabMax") {
                        resList = 0;
                        magnitudeType = 4;
                    } else if (images[1] == "DimensioningSlabMaxEq") {
                        resList = 1;
                        magnitudeType = building.srssComb;
                    } else if (images[1] == "DimensioningSlabMaxWind") {
                        resList = 2;
                        magnitudeType = 3;
                    }
                    
                    if (images[2] == "GZT") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resType = 0;
                    } else if (images[2] == "Robust") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resType = 1;
                    } else if (images[2] == "Riss") {
                        directionText = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resType = 2;
                    }
                    int floor = -1;
                    try {
                        floor = Convert.ToInt32(images[3].Replace("Floor", ""));
                    } catch {
                    }

                    for (int j = 0; j < 4; j++) {
                        string dir = "";
                        if (j == 0) {
                            dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungUnten;
                        } else if (j == 1) {
                            dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungOben;
                        } else if (j == 2) {
                            dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungUnten;
                        } else if (j == 3) {
                            dir = Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungOben;
                        }

                        CustomReport_DimensioningResult ncc = new CustomReport_DimensioningResult(cr);
                        ncc.FillSlabResult(floor, magnitudeType, j, resList, resType, String.Format(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_DimensioningSlabResultPage_Bookmark_Stockwerk_n_X1_X2,floor + 1, directionText, dir));
                        ((ReportDinA4)(cr)).AddSubreport(ncc, rgs2.pageBreak);
                    }
                }
                return rootParentToUse;
            }
            catch (Exception)
            {
                return null;

            }
        }

        private void FillDimensioningSlab(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Norm.GenerateSubreport subrep)
        {
            try
            {

                for (int i = 0; i < building.floors.Count; i++)
                {
                    ReportGenerationSetting ff = null;
                    // Gzt
                    ff = new ReportGenerationSetting();

                    ff.longDescription = String.Format(Text_DIN_EN_comp_common.rgs_Floor_n_longDescr, (i + 1));
                    ff.shortDescription = String.Format(Text_DIN_EN_comp_common.rgs_Floor_n_shortDescr, (i + 1));
                    ff.id = rgs.id + "\\GZT\\Floor" + i.ToString();
                    ff.commonEdit = "PageBreak";
                    ff.pageBreak = PageBreak.BeforeBand;
                    rgs.settings.Add (ff) ;
                    ff.parent = rgs;
                    genSubDict.Add(ff.id, subrep);
                }

            }
            catch (Exception)
            {

            }

        }

        private void CreateDimensioningSlabResultPage(ReportGenerationSetting rgs, CustomReport cr,
            int floor, int lc, int direction, int resList, int resType, string directionText,
            String parentCapt, String subParentCap, String subSubParentCap,
            String subSubSubParentCap,
            ref XRControl parent, ref XRControl subParent, ref XRControl subSubParent, ref XRControl subSubSubParent)
        {
            try
            {
                bool newPage = false;
                // Slab 3D immer einzeln
                CustomReport_DimensioningResult nc = new CustomReport_DimensioningResult(cr);

                // ggfs. Seitenköpfe erzeugen                
                if (parent == null && parentCapt != "")
                {
                    parent = nc.AddPageHeader(parentCapt);
                    nc.SetLastBookmark();
                    newPage = true;
                }
                nc.SetBookmarkParent(parent);

                if (subParent == null)
                {
                    subParent = nc.AddChapterHeader(subParentCap);
                    nc.SetLastBookmark();
                    newPage = true;
                }
                nc.SetBookmarkParent(subParent);

               if (subSubParent == null && subSubParentCap != "")
                {
                    subSubParent = nc.AddSectionHeader(subSubParentCap);
                    nc.SetLastBookmark();
                }
                nc.SetBookmarkParent(subSubParent);

                if (subSubSubParent == null && subSubSubParentCap != "")
                {
                    subSubSubParent = nc.AddCaption(subSubSubParentCap);
                    nc.SetLastBookmark();
                }
                if (subSubSubParent != null)
                {
                    nc.SetBookmarkParent(subSubSubParent);
                }
                else if (subSubParent != null)
                {
                    nc.SetBookmarkParent(subSubParent);
                }
              

                nc.FillSlabResult(floor, lc, direction, resList, resType, directionText);

                // und die Seite als Unterbericht einfügen, 
                if (newPage)
                {
                    ((ReportDinA4)(cr)).AddSubreport(nc, rgs.pageBreak);
                }
                else
                {
                    ((ReportDinA4)(cr)).AddSubreport(nc);
                }

            }
            catch (Exception)
            {

            }
        }
    }

 
}
