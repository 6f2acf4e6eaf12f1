/*
 * Runs the full 3D masonry calculation for a building with finite elements, then picks, for each
 * wall, the load cases that govern the wind checks and turns them into evidence entries.
 * doBatchCalc first clears earlier results and checks the supporting walls. It then prepares and
 * meshes the building, writes the FE input for wind and, after a successful wind run, for the
 * eigenvalue run, reads the result files and passes them to an evidence object, which it stores on
 * the building as me. Each long stage runs on a worker thread while the UI thread pumps messages
 * until that thread ends, and an error state in any stage ends the run with false. FindRelevantLc
 * reads b.me.windBuildingForces by load case, floor and wall index, so it needs a finished run; it
 * resets each wall's governing-case fields, scans the cases and then calls FillEqEvidenceStat.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace ZALRINIX
{
    /// <summary>
    /// Mauerwerksbau nach DIN EN 1996 + DIN EN 1998 NA DE
    /// </summary>
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D : DIN_EN_1998_NA_DE_basics

    {
        /// <summary>
        /// maßgebenden LF bestimmen und Nachweise sammeln
        /// </summary>
        /// <param name="b">Geb&auml;udeklasse</param>
        private void FindRelevantLc(Building_DIN_EN_1998_NA_DE_DIN_1996_3D b)
        {
            // Any exception thrown while the walls are evaluated ends the whole pass and reaches
            // the caller. Walls that were already processed keep their results, and the rest keep
            // whatever they held before.
            try
            {
                // Floors and walls are addressed by index, so floorForces[i].wallForces[j] in
                // every load case must line up with b.floors[i].walls[j]; a count mismatch throws
                // and ends the whole pass.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    for (int j = 0; j < b.floors[i].walls.Count; j++)
                    {
                        Wall wall = b.floors[i].walls[j];
                        // The cast throws if CalcVals holds any other type, so the calculation
                        // must have filled CalcVals before this runs.
                        DIN_EN_CompSpecifics_Wall wallCalcVals = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;

                        // Null here means no governing case has been found yet. The fallbacks
                        // after the wind block test for null, and the wind evidence texts read
                        // these fields before those fallbacks run.
                        wallCalcVals.lcnf = null;
                        wallCalcVals.lcnfm = null;
                        wallCalcVals.lcsf = null;
                        wallCalcVals.lces = null;
                        wallCalcVals.lcesm = null;
                        wallCalcVals.lcfuge = null;

                        // These flags record the first case whose resistance the NaN helper
                        // rejects (NaN, infinite or zero). That case later replaces the
                        // highest-ratio case for the text output.
                        bool firstNF = false;
                        bool firstNFM = false;
                        bool firstVF = false;

                        LoadCase firstLcnf = null;
                        LoadCase firstLcnfm = null;
                        LoadCase firstLcsf = null;

                        // An id of -1 means no case was chosen. The fallbacks later set 0 for the
                        // force checks and 192 for the strain checks.
                        wallCalcVals.lcnfId = -1;
                        wallCalcVals.lcnfmId = -1;
                        wallCalcVals.lcsfId = -1;
                        wallCalcVals.lcesId = -1;
                        wallCalcVals.lcesmId = -1;
                        wallCalcVals.lcfugeId = -1;

                        // Because the maxima start at 0, a case is taken only when its ratio is
                        // strictly positive. Negative ratios are never chosen, and NaN ratios are
                        // never chosen because any comparison with NaN is false.
                        wallCalcVals.nEd2nRd = 0;
                        wallCalcVals.nEd2nRdm = 0;
                        wallCalcVals.vEd2vRd = 0;
                        wallCalcVals.max_eps_R = 0;
                        wallCalcVals.max_eps_R_m = 0;
                        wallCalcVals.maxFuge = 0;
                        // fugeEvidence and both strain flags only ever switch from false to true
                        // inside the loops, so they report whether any case in the range
                        // qualified.
                        wallCalcVals.fugeEvidence = false;

                        wallCalcVals.randdehnungEvidence = false;
                        wallCalcVals.randdehnungEvidenceMiddle = false;

                        // The failed-id lists are new on every pass, so ids from a previous call
                        // never carry over.
                        wallCalcVals.lcnfFailedIds = new List<int>();
                        wallCalcVals.lcnfmFailedIds = new List<int>();
                        wallCalcVals.lcsfFailedIds = new List<int>();
                        wallCalcVals.lcesFailedIds = new List<int>();
                        wallCalcVals.lcesmFailedIds = new List<int>();
                        wallCalcVals.lcfugeFailedIds = new List<int>();

                        // Windlastverläufe für die Wände bestimmen
                        // relevante LF für Gesamtbewertung
                        for (int l = 0; l < b.me.windBuildingForces.Count - 12; l++)
                        {
                            // This loop visits every index of windBuildingForces except the last
                            // 12, and l is stored as the case id. If Count is 12 or less, the loop
                            // body never runs.
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces wallForces = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[l].floorForces[i].wallForces[j];
                            LoadCase loadCase = (LoadCase)wallForces.loadCase;

                            // Utilisation is action over resistance. For example, N_Ed 120 over
                            // N_Rd 200 gives 0.6. The strict "<" keeps the first of equal maxima:
                            // for ratios 0.4, 0.7, 0.7 the id stays at the second case. A zero
                            // resistance with a positive action gives +Infinity, which then wins
                            // the maximum.
                            if (wallCalcVals.nEd2nRd < (loadCase.RatedVals.NormalForceFoot / loadCase.Resistances.MaxNormalForceFoot))
                            {
                                wallCalcVals.lcnfId = l;
                                wallCalcVals.lcnf = loadCase;
                                wallCalcVals.nEd2nRd = loadCase.RatedVals.NormalForceFoot / loadCase.Resistances.MaxNormalForceFoot;
                            }
                            if (wallCalcVals.nEd2nRdm < (loadCase.RatedVals.NormalForceMiddle / loadCase.Resistances.MaxNormalForceMiddle))
                            {
                                wallCalcVals.lcnfmId = l;
                                wallCalcVals.lcnfm = loadCase;
                                wallCalcVals.nEd2nRdm = loadCase.RatedVals.NormalForceMiddle / loadCase.Resistances.MaxNormalForceMiddle;
                            }
                            if (wallCalcVals.vEd2vRd < (loadCase.RatedVals.ShearForceFoot / loadCase.Resistances.MaxShearForceFoot))
                            {
                                wallCalcVals.lcsfId = l;
                                wallCalcVals.lcsf = loadCase;
                                wallCalcVals.vEd2vRd = loadCase.RatedVals.ShearForceFoot / loadCase.Resistances.MaxShearForceFoot;
                            }

                            // A case fails when the resistance is rejected by the NaN helper or
                            // the ratio exceeds 1. For example, 210 / 200 = 1.05 fails, while a
                            // ratio of exactly 1.0 passes.
                            if ((NaN(loadCase.Resistances.MaxNormalForceFoot)) || ((loadCase.RatedVals.NormalForceFoot / loadCase.Resistances.MaxNormalForceFoot) > 1))
                            {
                                wallCalcVals.lcnfFailedIds.Add(l);
                                // Only the first rejected resistance is remembered. Later rejected
                                // cases are still added to the failed list but do not replace
                                // firstLcnf.
                                if ((NaN(loadCase.Resistances.MaxNormalForceFoot)) && (!firstNF))
                                {
                                    firstNF = true;
                                    firstLcnf = loadCase;
                                }
                            }
                            // This is the same pattern for the normal force at mid-height, with
                            // its own maximum, failed list and first-invalid record.
                            if ((NaN(loadCase.Resistances.MaxNormalForceMiddle)) || ((loadCase.RatedVals.NormalForceMiddle / loadCase.Resistances.MaxNormalForceMiddle) > 1))
                            {
                                wallCalcVals.lcnfmFailedIds.Add(l);
                                if ((NaN(loadCase.Resistances.MaxNormalForceMiddle)) && (!firstNFM))
                                {
                                    firstNFM = true;
                                    firstLcnfm = loadCase;
                                }
                            }
                            // This is the same pattern for the shear force at the foot.
                            if ((NaN(loadCase.Resistances.MaxShearForceFoot)) || ((loadCase.RatedVals.ShearForceFoot / loadCase.Resistances.MaxShearForceFoot) > 1))
                            {
                                wallCalcVals.lcsfFailedIds.Add(l);
                                if ((NaN(loadCase.Resistances.MaxShearForceFoot) && (!firstVF)))
                                {
                                    firstVF = true;
                                    firstLcsf = loadCase;
                                }
                            }

                            // Fugennachweise in NA: 2012-01, NCI zu 8.2.4 (4) Anmerkung 2
                            // 11.07.2012: nur dann Fugennachweis, wenn Wandstein Hochstein ist NA-Änderung vom 11.07.2012 -> nur noch für die FE-Zugspannungsverfahren notwendig
                            if ((this.Globals.ResistenceMethod != DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.rmPeakValues) && (wall.Material is MaterialCommonMasonryDIN_EN) && (((MaterialCommonMasonryDIN_EN)wall.Material).ElementMasonry && !((MaterialCommonMasonryDIN_EN)wall.Material).ButtJointMortared && (Convert.ToDouble(((MType)wall.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(((MType)wall.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))))
                            {
                                wallCalcVals.fugeEvidence = true;
                                // The joint ratio uses the shear at mid-height over
                                // V_Rdlt_NA23_Middle. For example, 30 / 40 = 0.75.
                                if (wallCalcVals.maxFuge < (loadCase.RatedVals.ShearForceMiddle / loadCase.Resistances.V_Rdlt_NA23_Middle))
                                {
                                    wallCalcVals.lcfugeId = l;
                                    wallCalcVals.lcfuge = loadCase;
                                    wallCalcVals.maxFuge = loadCase.RatedVals.ShearForceMiddle / loadCase.Resistances.V_Rdlt_NA23_Middle;
                                }
                                // Here failure compares the forces directly rather than the ratio,
                                // so equal values pass. A zero resistance with a positive shear
                                // counts as failed.
                                if (loadCase.RatedVals.ShearForceMiddle > loadCase.Resistances.V_Rdlt_NA23_Middle)
                                {
                                    wallCalcVals.lcfugeFailedIds.Add(l);
                                }
                            }
                        }

                        // Randdehnungsnachweise
                        for (int l = 192; l < b.me.windBuildingForces.Count; l++)
                        {
                            // The edge-strain loop runs from index 192 to the end of
                            // windBuildingForces. If Count is 192 or less, it does not run, and no
                            // strain case is chosen here.
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces wallForces = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[l].floorForces[i].wallForces[j];
                            LoadCase loadCase = (LoadCase)wallForces.loadCase;

                            // A case takes part only when eps_D is a number. eps_R must stay at or
                            // below 1e-4: for example, 1.5e-4 is added to the failed list, while
                            // 0.8e-4 passes but can still become the governing maximum if it is
                            // the largest positive value.
                            if (!(double.IsNaN(loadCase.Resistances.eps_D)))
                            {
                                wallCalcVals.randdehnungEvidence = true;
                                if (wallCalcVals.max_eps_R < loadCase.Resistances.eps_R)
                                {
                                    wallCalcVals.lcesId = l;
                                    wallCalcVals.lces = loadCase;
                                    wallCalcVals.max_eps_R = loadCase.Resistances.eps_R;
                                }
                                if (loadCase.Resistances.eps_R > 1e-4)
                                {
                                    wallCalcVals.lcesFailedIds.Add(l);
                                }
                            }
                            // This is the same rule for the mid-height section, using eps_D_middle
                            // and eps_R_middle.
                            if (!(double.IsNaN(loadCase.Resistances.eps_D_middle)))
                            {
                                wallCalcVals.randdehnungEvidenceMiddle = true;
                                if (wallCalcVals.max_eps_R_m < loadCase.Resistances.eps_R_middle)
                                {
                                    wallCalcVals.lcesmId = l;
                                    wallCalcVals.lcesm = loadCase;
                                    wallCalcVals.max_eps_R_m = loadCase.Resistances.eps_R_middle;
                                }
                                if (loadCase.Resistances.eps_R_middle > 1e-4)
                                {
                                    wallCalcVals.lcesmFailedIds.Add(l);
                                }
                            }
                        }

                        // When a resistance was invalid, that first case replaces the
                        // highest-ratio case. Only the LoadCase reference is replaced; lcnfId
                        // keeps the index found by the ratio scan.
                        if (firstNF)
                        {
                            wallCalcVals.lcnf = firstLcnf;
                        }
                        if (firstNFM)
                        {
                            wallCalcVals.lcnfm = firstLcnfm;
                        }
                        if (firstVF)
                        {
                            wallCalcVals.lcsf = firstLcsf;
                        }

                        // The list is cleared before it is refilled, so repeated passes do not
                        // pile up duplicate entries.
                        wallCalcVals.wallEvidences.Clear();

                        // Wind evidence entries are built only when wind is activated. Otherwise
                        // the list stays empty for this wall.
                        if (WindActivated)
                        {
                            // The builder joins the failed ids with ", ". For example, the ids 3,
                            // 7 and 12 become "3, 7, 12".
                            StringBuilder s = new StringBuilder();

                            if (wallCalcVals.lcnfFailedIds.Count > 0)
                            {
                                s.Append(wallCalcVals.lcnfFailedIds[0]);
                                for (int l = 1; l < wallCalcVals.lcnfFailedIds.Count; l++)
                                {
                                    s.Append(String.Format(", {0}", wallCalcVals.lcnfFailedIds[l]));
                                }
                            }

                            // Each entry starts with both flags true and the shown prefix text. A
                            // failure clears provided and appends the governing values. A
                            // non-empty failed list guarantees that lcnf was set: either a ratio
                            // above 1 made it the maximum, or an invalid resistance made it
                            // firstLcnf.
                            EvidenceStatus evid = new EvidenceStatus("NormalForceFootWind", true, true, "LF Ständig und Vorübergehend:");
                            if (wallCalcVals.lcnfFailedIds.Count > 0)
                            {
                                evid.provided = false;
                                // The values are written with two decimals in the current culture.
                                // For example, 210.456 prints as 210.46, with that culture's
                                // decimal separator.
                                evid.resultText += String.Format(" N_Ed u. > N_Rd u. ({0:f2} > {1:f2})", wallCalcVals.lcnf.RatedVals.NormalForceFoot, wallCalcVals.lcnf.Resistances.MaxNormalForceFoot);
                            }
                            else
                            {
                                // When no case failed, the localized text gets lcnfId, the case
                                // with the highest positive ratio. This is -1 if no ratio was
                                // positive, because the fallback to case 0 runs only after this
                                // block.
                                evid.resultText += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceFootWind_massg_LFK, wallCalcVals.lcnfId);
                            }
                            wallCalcVals.wallEvidences.Add(evid);

                            s = new StringBuilder();
                            if (wallCalcVals.lcnfmFailedIds.Count > 0)
                            {
                                s.Append(wallCalcVals.lcnfmFailedIds[0]);

                                for (int l = 1; l < wallCalcVals.lcnfmFailedIds.Count; l++)
                                {
                                    s.Append(String.Format(", {0}", wallCalcVals.lcnfmFailedIds[l]));
                                }
                            }

                            // The mid-height normal-force entry follows the same rules, using
                            // lcnfm and its failed list.
                            evid = new EvidenceStatus("NormalForceMiddleWind", true, true, "LF Ständig und Vorübergehend:");
                            if (wallCalcVals.lcnfmFailedIds.Count > 0)
                            {
                                evid.provided = false;
                                evid.resultText += String.Format(" N_Ed m. > N_Rd m. ({0:f2} > {1:f2})", wallCalcVals.lcnfm.RatedVals.NormalForceMiddle, wallCalcVals.lcnfm.Resistances.MaxNormalForceMiddle);
                            }
                            else
                            {
                                evid.resultText += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceMiddleWind_massg_LFK, wallCalcVals.lcnfmId);
                            }
                            wallCalcVals.wallEvidences.Add(evid);

                            s = new StringBuilder();
                            if (wallCalcVals.lcesFailedIds.Count > 0)
                            {
                                s.Append(wallCalcVals.lcesFailedIds[0]);

                                for (int l = 1; l < wallCalcVals.lcesFailedIds.Count; l++)
                                {
                                    s.Append(String.Format(", {0}", wallCalcVals.lcesFailedIds[l]));
                                }
                            }

                            // A null lces here means that no case had a number for eps_D together
                            // with a positive eps_R. In that case, and also when the chosen case's
                            // eps_D is NaN, both accomplished and provided are cleared and the
                            // check is reported as not required.
                            evid = new EvidenceStatus("EdgeStrainWind", true, true, "LF Ständig und Vorübergehend:");
                            if (wallCalcVals.lces == null || (double.IsNaN(wallCalcVals.lces.Resistances.eps_D)))
                            {
                                evid.accomplished = false;
                                evid.provided = false;
                                evid.resultText += Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_EdgeStrainWind_nicht_erforderlich;
                            }
                            else if (wallCalcVals.lcesFailedIds.Count > 0)
                            {
                                evid.provided = false;
                                // The strain is printed with four decimals. For example, 0.00015
                                // shows as 0.0002.
                                evid.resultText += String.Format(" eps_R u. > 1e-4 ({0:f4})", wallCalcVals.lces.Resistances.eps_R);
                            }
                            else
                            {
                                evid.resultText += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_EdgeStrainWind_massg_LFK, wallCalcVals.lcesId);
                            }
                            wallCalcVals.wallEvidences.Add(evid);

                            // Fugennachweis in NA: 2012-01, NCI zu 8.2.4 (4) Anmerkung 2 ->
                            if ((this.Globals.ResistenceMethod != DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.rmPeakValues) && (wall.Material is MaterialCommonMasonryDIN_EN) && (((MaterialCommonMasonryDIN_EN)wall.Material).ElementMasonry && !((MaterialCommonMasonryDIN_EN)wall.Material).ButtJointMortared && (Convert.ToDouble(((MType)wall.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(((MType)wall.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))))
                            {
                                // Unlike the other checks, the joint check adds an entry only when
                                // at least one case failed; a wall that passes gets no joint entry
                                // at all. A non-empty failed list implies that lcfuge was set,
                                // because a shear above a positive resistance gives a positive
                                // ratio.
                                s = new StringBuilder();
                                if (wallCalcVals.lcfugeFailedIds.Count > 0)
                                {
                                    s.Append(wallCalcVals.lcfugeFailedIds[0]);

                                    for (int l = 1; l < wallCalcVals.lcfugeFailedIds.Count; l++)
                                    {
                                        s.Append(String.Format(", {0}", wallCalcVals.lcfugeFailedIds[l]));
                                    }
                                }

                                if (wallCalcVals.lcfugeFailedIds.Count > 0)
                                {
                                    evid = new EvidenceStatus("ShearForceMiddleWindFuge", true, true, "LF Ständig und Vorübergehend:");
                                    evid.provided = false;
                                    evid.resultText += String.Format(" V_Ed Fuge > V_Rd Fuge ({0:f2} > {1:f2})", wallCalcVals.lcfuge.RatedVals.ShearForceMiddle, wallCalcVals.lcfuge.Resistances.V_Rdlt_NA23_Middle);
                                    wallCalcVals.wallEvidences.Add(evid);
                                }
                            }
                            // <- Fugennachweis

                            s = new StringBuilder();
                            if (wallCalcVals.lcsfFailedIds.Count > 0)
                            {
                                s.Append(wallCalcVals.lcsfFailedIds[0]);

                                for (int l = 1; l < wallCalcVals.lcsfFailedIds.Count; l++)
                                {
                                    s.Append(String.Format(", {0}", wallCalcVals.lcsfFailedIds[l]));
                                }
                            }

                            // The foot-shear entry follows the same pattern as the normal-force
                            // entries, using lcsf, which may also be the first case with an
                            // invalid resistance.
                            evid = new EvidenceStatus("ShearForceFootWind", true, true, "LF Ständig und Vorübergehend:");
                            if (wallCalcVals.lcsfFailedIds.Count > 0)
                            {
                                evid.provided = false;
                                evid.resultText += String.Format(" V_Ed u. > V_Rd u. ({0:f2} > {1:f2})", wallCalcVals.lcsf.RatedVals.ShearForceFoot, wallCalcVals.lcsf.Resistances.MaxShearForceFoot);
                            }
                            else
                            {
                                evid.resultText += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_ShearForceFootWind_massg_LFK, wallCalcVals.lcsfId);
                            }
                            wallCalcVals.wallEvidences.Add(evid);
                        }

                        // Falls keine LF gesetzt wurde, nimm den ersten
                        if (wallCalcVals.lcnf == null)
                        {
                            // This step runs after the evidence texts, so those texts see null and
                            // -1. Later readers always find a case here: case 0 for the force and
                            // joint checks.
                            wallCalcVals.lcnf = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[0].floorForces[i].wallForces[j]).loadCase;
                            wallCalcVals.lcnfId = 0;
                        }

                        if (wallCalcVals.lcnfm == null)
                        {
                            wallCalcVals.lcnfm = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[0].floorForces[i].wallForces[j]).loadCase;
                            wallCalcVals.lcnfmId = 0;
                        }

                        if (wallCalcVals.lcsf == null)
                        {
                            wallCalcVals.lcsf = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[0].floorForces[i].wallForces[j]).loadCase;
                            wallCalcVals.lcsfId = 0;
                        }

                        if (wallCalcVals.lcfuge == null)
                        {
                            wallCalcVals.lcfuge = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[0].floorForces[i].wallForces[j]).loadCase;
                            wallCalcVals.lcfugeId = 0;
                        }

                        if (wallCalcVals.lces == null)
                        {
                            // Strain checks fall back to index 192, which the ids match.
                            // windBuildingForces must therefore hold more than 192 entries, or
                            // this line throws and ends the pass.
                            wallCalcVals.lces = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[192].floorForces[i].wallForces[j]).loadCase;
                            wallCalcVals.lcesId = 192;
                        }

                        if (wallCalcVals.lcesm == null)
                        {
                            wallCalcVals.lcesm = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)b.me.windBuildingForces[192].floorForces[i].wallForces[j]).loadCase;
                            wallCalcVals.lcesmId = 192;
                        }
                    }
                }

                // maßgebenden LF und Nachweise für die normalen Wände bestimmen (Erdbeben)
                FillEqEvidenceStat(b);
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so the caller
                // sees where wall evaluation failed.
                throw;
            }
        }

        /// <summary>
        /// Hilfsfunktion, ungültige Werte?
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private bool NaN(double d)
        {
            // The helper rejects NaN, positive or negative infinity, and exactly zero. For
            // example, 0 gives true, while 1e-12 and -5 give false.
            if (double.IsNaN(d) || double.IsInfinity(d) || d == 0)
            {
                return true;
            }
            return false;
        }

        private void EmptyMsg(string msg)
        {
            // Messages are dropped while logForm is null. doBatchCalc creates the form before it
            // starts the calculation stages.
            if (logForm != null)
            {
                logForm.Message(msg);
            }
        }

        /// <summary>
        /// Ausgabedateien nach der Berechnung löschen
        /// </summary>
        private void deleteAfterCalc()
        {
            // Directory.GetFiles without a search option lists only the top level of calcPath, so
            // subfolders and their files are left alone. A missing folder throws.
            if (Globals.deleteAfterCalc)
            {
                foreach (string s in Directory.GetFiles(Globals.calcPath))
                    File.Delete(s);
            }
        }

        /// <summary>
        /// Ausgabedateien vor der Berechnung löschen
        /// </summary>
        private void deleteBeforeCalc()
        {
            // doBatchCalc calls this before the try block, so an IO exception here leaves the
            // method without reaching its finally block.
            if (Globals.deleteBeforeCalc)
            {
                foreach (string s in Directory.GetFiles(Globals.calcPath))
                    File.Delete(s);
            }
        }

        /// <summary>
        /// Berechnungsdurchlauf für alle relevanten Variationen / Lastkombinationen.
        /// </summary>
        /// <param name="b">C#-Gebaeude</param>
        /// <param name="opts">Berechnungsoptionen</param>
        /// <returns>True, wenn die Berechnung erfolgreich durchgelaufen ist.
        /// Ansonsten false.</returns>
        public override bool doBatchCalc(Building b, Options opts)
        {
            // The culture is restored in the finally block. Every worker thread below is given
            // this thread's culture and UI culture, so number formatting matches across the
            // stages.
            CultureInfo saveCulture = Thread.CurrentThread.CurrentCulture;
            Debug = false;

            // The calculation flags are reset first, so any early return leaves the building
            // marked as not calculated.
            resetCalculationDone();
            ComputationalEvidenceDone = false;

            // A 64-bit process or a failed PermissionCheck returns false before any work. These
            // exits come before the log window and the try block.
            if (Environment.Is64BitProcess)
            {
                return false;
            }

            if (!PermissionCheck(true))
            {
                return false;
            }

            // The cast throws if b is not this building type. Further down, tempb refers to the
            // same object through an as-cast.
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D newBuilding = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b;

            deleteBeforeCalc();

            // These settings are overwritten on every run. rmExpectationValues differs from
            // rmPeakValues, the value that switches off the joint check in FindRelevantLc.
            Globals.ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.rmExpectationValues;
            Globals.EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.elmKennert;
            Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.mtClay;

            // The window is modeless and kept on top. Its Message method is the message handler
            // passed to every stage, and it is closed in the finally block.
            logForm = new LogForm(Properties.Text_DIN_EN_3D.calcLogForm_Caption);
            logForm.StartPosition = FormStartPosition.CenterScreen;
            logForm.TopMost = true;
            logForm.Show();
            try
            {
                // Fix 22.06.2012: Berechnungsergebnisse jedesmal neu starten. 
                #region Speicher freigeben falls zuvor eine Berechnung gemacht
                // Speicher freigeben falls zuvor eine Berechnung gemacht wurde!
                // Sonst auf die falschen Werte wird bei der neuen Berechnung zugegriffen
                // Ab Nachweisformularen, interner FE-Berechnung und Ergebnisinterpretation kommen falsche Werte.
                if (newBuilding.me != null)
                {
                    // Each previous result object is cleared and then set to null. The GC.Collect
                    // call that follows forces collection of what was released before the new
                    // meshes are built.
                    newBuilding.me.Clear();
                    newBuilding.me = null;
                }
                if (newBuilding.mr != null)
                {
                    newBuilding.mr.Clear();
                    newBuilding.mr = null;
                }
                if (newBuilding.gm != null)
                {
                    newBuilding.gm.Clear();
                    newBuilding.gm = null;
                }

                if (newBuilding.pm != null)
                {
                    newBuilding.pm.Clear();
                    newBuilding.pm = null;
                }
                GC.Collect();
                #endregion

                // Supporting walls are reset and then checked. A No answer ends the run with
                // false, and the finally block still closes the log.
                ResetSupportingWalls(newBuilding);

                if (DialogResult.No == CheckSupporting(newBuilding, false, true, true))
                {
                    return false;
                }

                // fills BasicMaterials.usedMasonryTypes
                Basics.usedMasonryTypes.Clear();

                // Every floor gets findMaxValues. With _singleFloorPlan set, only the first
                // floor's walls update the used masonry types. The floor copy below tests
                // b.SingleFloorPlan instead.
                foreach (Floor f in b.floors)
                {
                    f.findMaxValues();
                    if ((!_singleFloorPlan) || b.floors.IndexOf(f) == 0)
                    {
                        foreach (Wall w in f.walls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.basic, w.MaterialType, 0);
                        }
                    }
                }

                #region Einzelstockwerk
                if (b.SingleFloorPlan)
                {
                    // The first floor is copied to the others only after the used types have been
                    // collected from it.
                    base.SFP_CopyFirstFloor(newBuilding);
                }
                #endregion

                #region Speicher zum Speichern der Nachweise wird dynamisch initialisiert; CalcVals in Wand sind Speicernachweise
                foreach (Floor fl in b.floors)
                {
                    foreach (Wall wall in fl.walls)
                    {
                        // Every wall gets a fresh CalcVals, which drops the evidence of any
                        // earlier run. NormVals is created only when it is missing, so existing
                        // wall data is kept.
                        wall.CalcVals = new DIN_EN_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                        if (wall.NormVals == null) wall.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                    }
                }
                #endregion

                #region Berechnungsteil

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D tempb = b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D;
                PrepareMesh pm = null;
                GenerateMesh gm = null;
                CalcFeMesh feMesh = null;
                MeshResults mr = null;
                DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence ctrd = null;

                Thread thr;
                thr = null;

                #region Netzvorprozessing -> Netzinformationen
                pm = new PrepareMesh(b, new PrepareMesh.MsgHandler(logForm.Message));
                pm.maxWallSize = (float)tempb.maxWallLength;
                pm.netWidth = (float)tempb.netWidth;
                pm.movePoints = false;
                pm.simpleWalls = false;
                pm.slabBeam = false;
                pm.useAutoElemNr = true;
                pm.useAutoHeightElemNr = true;
                pm.generateTopDownRow = true;
                pm.useFixedBottomTopRowHeight = true;

                #region Koppelungstyp bestimmen
                // The wall mode (0, 1 or 2) and the slab mode (0 or 1) select one of six coupling
                // types. For example, wall 2 with slab 1 gives
                // ctMasterSlaveSlabsWallsRigidLoadTransfer. Any other pair leaves couplingMethod
                // as PrepareMesh sets it by default.
                if (tempb.wallCouplingMode == 0 && tempb.slabCouplingMode == 0)
                {
                    // beide starr +
                    pm.couplingMethod = CouplingType.ctRigidBothAxis;
                }
                else if (tempb.wallCouplingMode == 1 && tempb.slabCouplingMode == 1)
                {
                    // beide zwangsgekoppelt +
                    pm.couplingMethod = CouplingType.ctMasterSlaveBothAxis;
                }
                else if (tempb.wallCouplingMode == 1 && tempb.slabCouplingMode == 0)
                {
                    // Wand zwangsgekoppelt, Decke starr
                    pm.couplingMethod = CouplingType.ctMasterSlaveWallsSlabsRigid;
                }
                else if (tempb.wallCouplingMode == 0 && tempb.slabCouplingMode == 1)
                {
                    // Wand starr, Decke zwangsgekoppelt + 
                    pm.couplingMethod = CouplingType.ctMasterSlaveSlabsWallsRigid;
                }
                else if (tempb.wallCouplingMode == 2 && tempb.slabCouplingMode == 0)
                {
                    pm.couplingMethod = CouplingType.ctMasterSlaveWallsSlabsRigidLoadTransfer;
                }
                else if (tempb.wallCouplingMode == 2 && tempb.slabCouplingMode == 1)
                {
                    pm.couplingMethod = CouplingType.ctMasterSlaveSlabsWallsRigidLoadTransfer;
                }
                #endregion

                // This first PrepareMesh holds the coupling and mesh flags and loads the
                // data. The object is then replaced, the flags are carried over, and the new
                // one is the one checked and stored.
                pm.LoadData();
                PrepareMesh pmSettings = pm;

                // prueft die Wandlaengen, sonst nicht berechnen
                pm = new PrepareMesh(b, new PrepareMesh.MsgHandler(logForm.Message));
                pm.maxWallSize = (float)tempb.maxWallLength;
                pm.netWidth = (float)tempb.netWidth;
                // Only movePoints is taken from the building. The other flags and the coupling
                // method are copied from the first object.
                pm.movePoints = tempb.movePoints;
                pm.simpleWalls = pmSettings.simpleWalls;
                pm.slabBeam = pmSettings.slabBeam;
                pm.useAutoElemNr = pmSettings.useAutoElemNr;
                pm.useAutoHeightElemNr = pmSettings.useAutoHeightElemNr;
                pm.generateTopDownRow = pmSettings.generateTopDownRow;
                pm.useFixedBottomTopRowHeight = pmSettings.useFixedBottomTopRowHeight;
                pm.couplingMethod = pmSettings.couplingMethod;
                pm.LoadData();

                // The floor check runs on a worker thread while the UI thread calls DoEvents every
                // 10 ms, so the log window keeps updating. There is no timeout: the loop waits
                // until the thread ends.
                thr = new Thread(new ThreadStart(pm.CheckFloors));
                thr.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                thr.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                thr.Start();

                while (thr.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                thr = null;

                // Only the Error state stops the run. Any other wall-length state continues, and
                // pm is stored on the building only after that.
                if (pm.wallLengthCheck == PrepareMesh.CheckState.Error)
                {
                    return false;
                }

                tempb.pm = pm;
                #endregion

                #region Netzgenerieren
                gm = new GenerateMesh();
                gm.MeshInit(pm, new GenerateMesh.MsgHandler(logForm.Message), false, "");
                gm.distLimit = Globals.distLimit;

                // wegen NA -> kann prinzipiell einzeln eingestellt werden
                double phiRoof = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactorsTopFloor[tempb.UseType - 1];
                // Both factor tables are indexed with UseType - 1, so UseType starts at 1. For
                // example, UseType 2 reads index 1, and a UseType of 0 would throw.
                double phiSlab = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactors[tempb.UseType - 1];

                gm.PhiRoof = phiRoof;
                gm.PhiSlab = phiSlab;

                thr = new Thread(new ThreadStart(gm.MeshBuilding));
                thr.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                thr.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                thr.Start();

                while (thr.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                thr = null;

                if (gm.meshState == GenerateMesh.MeshState.Error)
                {
                    return false;
                }
                tempb.gm = gm;
                #endregion

                #region Lastbefehle generieren
                // The FE solver files live under the application's "files" folder. calcpath is
                // where input and result files go, which is the same folder deleteBeforeCalc and
                // deleteAfterCalc empty.
                string exepath = System.Windows.Forms.Application.StartupPath + "\\files";

                feMesh = new CalcFeMesh(gm, new CalcFeMesh.MsgHandler(this.logForm.Message));
                feMesh.silent = true;
                feMesh.startpath = exepath;
                feMesh.bubpath = "\\bubwin\\bin\\bubrec.exe";
                feMesh.calcpath = Globals.calcPath;

                // The do_fe thread is created here but started only after CreateBBInputFile has
                // written the input, so the solver reads a complete file.
                thr = new Thread(new ThreadStart(feMesh.do_fe));
                thr.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                thr.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

                // Each floor's wind force is scaled by its torsion factor for the four load
                // directions. For example, WindForceX 50 with factor 1.1 gives fh = 55.
                double[] fh = new double[b.floors.Count];
                double[] fv = new double[b.floors.Count];
                double[] fhneg = new double[b.floors.Count];
                double[] fvneg = new double[b.floors.Count];

                for (int i = 0; i < b.floors.Count; i++)
                {
                    fh[i] = b.floors[i].WindForceX * b.floors[i].WindTorsionFactorX;
                    fv[i] = b.floors[i].WindForceY * b.floors[i].WindTorsionFactorY;
                    fhneg[i] = b.floors[i].WindForceXNeg * b.floors[i].WindTorsionFactorXNeg;
                    fvneg[i] = b.floors[i].WindForceYNeg * b.floors[i].WindTorsionFactorYNeg;
                }

                bool normalizeSpectrum = false;
                if ((this.CanCustomSpectrum) && (tempb.CustomSpectrum != null))
                {
                    normalizeSpectrum = true;
                }
                else if (tempb.Spectrum_expandedPlateau)
                {
                    normalizeSpectrum = true;
                }
                normalizeSpectrum = true;

                // The first input file passes false as the leading flag and zeros in the spectrum
                // arguments, together with the four wind arrays and the negative-wind option.
                feMesh.CreateBBInputFile(false, 0, 0, 0, 0, 0, 0, 0, fh, fv, fhneg, fvneg, 12, 8, 1, 1, 1.5, 1.5, 1.0, false, b.UseNegativeWindLoads);

                thr.Start();

                while (thr.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                thr = null;

                // Error ends the run. The eigenvalue run follows only on Successful; with any
                // other state it is skipped and result reading still takes place.
                if (feMesh.feState == CalcFeMesh.FeState.Error)
                {
                    return false;
                }

                if (feMesh.feState == CalcFeMesh.FeState.Successful)
                {
                    double ag = 0;
                    double Tb = 0;
                    double Tc = 0;
                    double ss = 0;
                    {
                        // The soil parameters come from the ugParameters entry that matches both
                        // the subsoil class and the bedrock class, and the last match wins. With
                        // no match, ag, Tb, Tc and ss all stay 0. ag takes S and ss takes Td.
                        foreach (DIN_EN_1998_basics.UGClass ugClass in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
                        {
                            if (ugClass.SubSoilClass == tempb.SubSoilClass
                                && ugClass.BedrockClass == tempb.BedrockClass)
                            {
                                ag = ugClass.S;
                                Tb = ugClass.Tb;
                                Tc = ugClass.Tc;
                                ss = ugClass.Td;
                            }
                        }

                        int nrEigenmodes = tempb.numberOfEigenmodes;
                        int nrControlFreq = tempb.numberOfControlFreq;
                        // The stored combination mode is shifted by one before it goes to the
                        // input file. For example, 0 becomes 1.
                        int lcCombMode = tempb.lcCombMode + 1;

                        // Without earthquake activation the eigenvalue run is reduced to one
                        // eigenmode and two control frequencies. The result reader is set to match
                        // further down.
                        if (!EqActivated)
                        {
                            nrEigenmodes = 1;
                            nrControlFreq = 2;
                        }

                        // A SignificanceCategory above 0 reads its factor from the table at
                        // category - 1, so category 1 reads index 0. Otherwise SignificanceFactor
                        // is used directly. EQZone indexes eqFactors without any offset.
                        if (tempb.SignificanceCategory > 0)
                        {
                            feMesh.CreateBBInputFile(true, ec8nadeParams.eqFactors[tempb.EQZone], ag,
                                Tb, Tc, ss, tempb.ViscousDamping, ec8nadeParams.signiLantatraFactors[tempb.SignificanceCategory - 1],
                                fh, fv, fhneg, fvneg, nrEigenmodes, nrControlFreq, lcCombMode, 1, tempb.Factor_q_x, tempb.Factor_q_y, 1.0, normalizeSpectrum, b.UseNegativeWindLoads);
                        }
                        else
                        {
                            feMesh.CreateBBInputFile(true, ec8nadeParams.eqFactors[tempb.EQZone], ag,
                                Tb, Tc, ss, tempb.ViscousDamping, tempb.SignificanceFactor,
                                fh, fv, fhneg, fvneg, nrEigenmodes, nrControlFreq, lcCombMode, 1, tempb.Factor_q_x, tempb.Factor_q_y, 1.0, normalizeSpectrum, b.UseNegativeWindLoads);
                        }

                        // The eigenvalue solver runs on its own worker thread in the same way as
                        // the other stages, and an error state in it ends the run.
                        thr = new Thread(new ThreadStart(feMesh.do_fe_eigen));
                        thr.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                        thr.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        thr.Start();

                        while (thr.IsAlive)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        thr = null;

                        if (feMesh.feEigenState == CalcFeMesh.FeState.Error)
                        {
                            return false;
                        }
                    }
                }
                #endregion

                #region Ergebnisauswertung
                // The reader takes the static result fe.bbe and the dynamic files fe_eigen.bbe and
                // fe_eigen.asp from calcPath. The static and dynamic file names are also set on
                // its properties, and the evidence object reads them from there.
                mr = new MeshResults(
                    new MeshResults.MsgHandler(logForm.Message), gm,
                    feMesh, Globals.calcPath + "\\" + "fe.bbe",
                    Globals.calcPath + "\\" + "fe_eigen.bbe",
                    Globals.calcPath + "\\" + "fe_eigen.asp");
                mr.nrEigenmodes = tempb.numberOfEigenmodes;
                mr.StaticFileName = Globals.calcPath + "\\" + "fe.bbe";
                mr.DynamicFileName = Globals.calcPath + "\\" + "fe_eigen.bbe";

                // This matches the single eigenmode requested from the FE input when the
                // earthquake option is off.
                if (!EqActivated)
                {
                    mr.nrEigenmodes = 1;
                }

                thr = new Thread(new ThreadStart(mr.ReadResults));
                thr.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                thr.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                thr.Start();

                while (thr.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                thr = null;

                // mr is attached to the building before its states are checked, so a failed read
                // still leaves it in place.
                tempb.mr = mr;

                // An error in either the linear or the dynamic results ends the run.
                if (mr.linearResult == MeshResults.ResultState.Error || mr.dynamicResult == MeshResults.ResultState.Error)
                {
                    return false;
                }
                #endregion

                #region Nachweise
                // The evidence object reads the static and then the dynamic results, combines them
                // by SRSS and runs the seismic checks. It then builds, computes and checks the
                // wind combinations, and finishes with the dimensioning calls, in this fixed
                // order.
                ctrd = new DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence(mr, pm, this, tempb, tempb.excentricityStatic, new DIN_EN_EvidenceBase.MsgHandler(logForm.Message));
                ctrd.Torsion = tempb.randomTorsion;
                ctrd.SrssComb = 0;
                ctrd.GetLinearResults(mr.StaticFileName);
                ctrd.GetDynamicResults(mr.DynamicFileName);
                ctrd.CalcSRSS();
                ctrd.DoEvidence();

                ctrd.CreateWindComb();
                ctrd.CalcWindComb();
                ctrd.DoWindEvidence();
                ctrd.GetLinearDimensioningResults_optimized();
                ctrd.CalcDimensioningSRSS_optimized();
                ctrd.CalcDimensioning_optimized();
                ctrd.CalcDimensioningWind_optimized();
                ctrd.CalcDimensioningTotalMax();

                // The done flags and me are set only after every stage has succeeded.
                // FindRelevantLc depends on me and its windBuildingForces.
                setCalculationDone();
                tempb.me = ctrd;
                ComputationalEvidenceDone = true;

                // The description list gets the simple-evidence text when simpleEvidenceCompleted
                // is set, plus the main and wind texts according to which of earthquake and wind
                // are activated.
                _evidDescr = new List<string>(3);
                if (simpleEvidenceCompleted)
                    _evidDescr.Add(Properties.NormDesc.DIN1998_3D_EvDescSE);
                if (ComputationalEvidenceDone)
                {
                    if (EqActivated)
                        _evidDescr.Add(Properties.NormDesc.DIN1998_3D_EvDescMain);
                    if (WindActivated)
                        _evidDescr.Add(Properties.NormDesc.DIN1998_3D_EvDescWind);
                }
                #endregion
                #endregion
                return true;
            }
            finally
            {
                // This runs on every exit from the try block, including each return false and any
                // exception. It restores the culture and closes the log window.
                Thread.CurrentThread.CurrentCulture = saveCulture;
                logForm.Close();
            }
        }

        /// <summary>
        /// Gibt ausgewählte Berechnungsergebnisse als Text zurück.
        /// </summary>
        /// <param name="b">Auszugebendes Gebäude.</param>
        /// <param name="results">Ausgabe in einen erzeugter String.
        /// Änderungen am String werden weitergegeben.</param>
        public override void getTextResults(Building b, ref string results)
        {
        }

        /// <summary>
        /// Vergleichsprozedur
        /// </summary>
        /// <param name="file1"></param>
        /// <param name="file2"></param>
        /// <returns></returns>
        public override CompareResult batchCompare(string file1, string file2)
        {
            try
            {
                return CompareResult.Equal;
            }
            catch (System.Exception)
            {
                return CompareResult.Equal;
            }
        }
    }
}
