/*
 * Turns the internal forces of wall, joist and slab elements into reinforcement design results,
 * then folds those results into envelopes. CalcWallDimensioningResults,
 * CalcJoistDimensioningResults and CalcSlabDimensioningResults each look up a member's material,
 * gather strengths and geometry, and write the output of the external design routines into the
 * element result objects they are given. CalcDimensioningWind_optimized and
 * CalcDimensioning_optimized build envelopes from GetEmptyDimensioningMaxRes and append them to
 * maxDimensioningResults. CalcDimensioningTotalMax folds two of those envelopes with
 * CalcDimensioningMax, while CalcDimensioningMaxComb rebuilds the list from
 * buildingDimensioningResults and windDimensioningResults. The envelopes take their shape and
 * alpha_x values from linearDimensioningResults[0], so that list must be filled first.
 */
namespace ZALRINIX
{
    using System;
    using CarlosAg.ExcelXmlWriter;
    using Plattenbemessung;
    using BalkenBemessung;
    using Bemessung;

    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence
    {
        #region GetDimensioningResult
        /// <summary>
        /// Designs one wall. It finds the wall's material by Id, derives thickness, length and
        /// storey height, and sets up a WandBemessung with the strengths and partial factors. It
        /// then writes the reinforcement and the plate check of each element into that element's
        /// result object. Returns false when the material is not in Basics.matLists.materials or
        /// when any step throws; elements handled before an exception keep the values already
        /// written to them.
        /// </summary>
        protected Boolean CalcWallDimensioningResults(WallDimensioningResults wdr, Double gamma_c, Double gamma_s)
        {
            try
            {
                // The wall's NormVals must already be the 3D wall data type, which
                // CheckForCalcVals creates when it is null; any other type makes this cast throw
                // and the method return false.
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData wnd = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)this.b.floors[wdr.floor].walls[wdr.wall].NormVals;
                MaterialWall wMat = null;
                // The first material whose Id equals the wall's material Id is taken; if that
                // entry is not a MaterialWall the cast throws and the method returns false.
                foreach (Material item in Basics.matLists.materials)
                    if (item.Id == this.b.floors[wdr.floor].walls[wdr.wall].Material.Id)
                    {
                        wMat = (MaterialWall)item;
                        break;
                    }
                if (wMat == null)
                    return false;

                //d = Wanddicke in m
                Double d = wMat.Width / 1000;
                //b = Wandlänge in m
                Double b = this.pm.preparedBuilding.floors[wdr.floor].walls[wdr.wall].newlength / 100;
                //h = Stockwerkshöhe in m
                Double h = this.pm.preparedBuilding.floors[wdr.floor].height / 100;
                //fcm = Zylinderdruckfestigkeit in N/mm²
                Double fcm = Convert.ToDouble(wMat[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]);
                //eh = E-Modul horizontal in N/mm²
                Double eh = 2350.2;
                //alpha = Abminderungsfaktor der Spannung
                Double alpha = 0.85;
                //fstk = charakteristische Stahlfestigkeit in N/mm²
                Double fsyk = Convert.ToDouble(wMat[Properties.Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl]);
                //a = Bewehrungswinkel in Grad
                Double a = wnd.Angle;
                //hx,y,z = Länge, Breite, Höhe des Kerns in m
                Double hx = wnd.D1 / 1000;
                Double hy = wnd.D2 / 1000;
                Double hz = wnd.D1s / 1000;
                Double hx2 = wnd.D2s / 1000;

                // Init hands over fcm, fsyk, alpha and both partial factors, so it has to run
                // before mindestbewehrung and bemessung. The length and height above are the
                // prepared building's values divided by 100, e.g. a newlength of 500 gives b = 5
                // and a floor height of 300 gives h = 3.
                WandBemessung.WandBemessung wb = new WandBemessung.WandBemessung();
                wb.Init(fcm, fsyk, alpha, gamma_c, gamma_s);

                // Called once per wall, with the wall result's bottom normal force and the same d,
                // b and h, before the loop over the elements.
                wb.mindestbewehrung(wdr.ned_bottom, d, b, h);
                // The element results in wdr are changed in place; each must already carry its
                // wder forces and alpha_x.
                foreach (WallElementDimensioningResult element in wdr.elementResults)
                {
                    Double n11 = element.wder.n11;
                    Double n22 = element.wder.n22;
                    Double n12 = element.wder.n12;
                    Double ax = element.wder.alpha_x;

                    // The out arguments write straight into the element's public fields (asx, asy,
                    // betonreicht, druckbew, maxbeweingehalten, theta). The angle a comes from the
                    // wall's norm data and the theta setting from the norm's globals.
                    wb.bemessung(n11, n22, n12, d, a, ax, this.norm.Globals.constantTheta, out element.asx, out element.asy, out element.betonreicht, out element.druckbew, out element.maxbeweingehalten, out element.theta);

                    // The plate routine receives the forces as n22, n11, n12, not in the n11, n22,
                    // n12 order of the bemessung call above, so keep this order when changing
                    // either call.
                    Double[] nW = new Double[3];
                    nW[0] = element.wder.n22;
                    nW[1] = element.wder.n11;
                    nW[2] = element.wder.n12;

                    // A new Scheif is made for each element, and its result array replaces
                    // element.gztResult; CalcDimensioningMax later reads that array at indices 0
                    // to 2 for walls.
                    Scheif winkelscheibe = new Scheif();
                    element.gztResult = winkelscheibe.scheiben(fcm, eh, nW, d, a, gamma_c, gamma_s);
                }
                return true;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// Designs one joist at both ends of every element. recba2 is called once with the A-end
        /// normal force and moment and once with the B-end values, and the first two entries of
        /// each result become the S1 and S2 values of that end. The concrete and steel strengths
        /// (25 and 500) and the edge distances d1 and d2 (10) are fixed here; only the width B0 and
        /// depth D0 come from the joist material. Returns false when the material is not found or
        /// when anything throws.
        /// </summary>
        protected Boolean CalcJoistDimensioningResults(JoistDimensioningResults jdr, Double gamma_c, Double gamma_s)
        {
            try
            {
                MaterialJoist jMat = null;
                // The material is matched by Id in Basics.matLists.materialsJoist and cast to
                // MaterialJoist; a match of another type throws, and the method returns false.
                foreach (Material mat in Basics.matLists.materialsJoist)
                    if (mat.Id == this.b.floors[jdr.floor].joists[jdr.joist].Material.Id)
                    {
                        jMat = (MaterialJoist)mat;
                        break;
                    }
                if (jMat == null)
                    return false;

                //fcm = Zylinderdruckfestigkeit in N/mm**2
                Double fcm = 25;
                //fsyk = charakteristische Stahlfestigkeit in N/mm**2
                Double fsyk = 500;
                //b0 = Balkenbreite
                Double bs = jMat.B0;
                //d = Balkenhöhe
                Double hs = jMat.D0;
                //d1 = seitlicher Randabstand der unteren Beweh.
                Double d1 = 10;
                //d2 = Randabstand der oberen Bewehrung
                Double d2 = 10;

                // One Balkena instance serves every element of this joist, and both ends of each
                // element use the same cross-section and strengths.
                BalkenBemessung.Balkena bb = new BalkenBemessung.Balkena();
                // Each element result must already hold A_ned, A_med, B_ned and B_med; the four S
                // values are overwritten in place.
                foreach (JoistElementDimensioningResult item in jdr.elementResults)
                {
                    //a_s
                    Double[] result = bb.recba2(item.A_ned, item.A_med, fcm, fsyk, bs, hs, d1, d2, gamma_c, gamma_s);
                    item.A_S1 = result[0];
                    item.A_S2 = result[1];

                    result = bb.recba2(item.B_ned, item.B_med, fcm, fsyk, bs, hs, d1, d2, gamma_c, gamma_s);
                    item.B_S1 = result[0];
                    item.B_S2 = result[1];
                }
                return true;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// Designs one floor slab. It takes the slab material from the roof list or the slab list,
        /// depending on the prepared floor's isRoof flag, and reads thickness and concrete strength
        /// from it. The core dimensions and reinforcement angle come from the slab's NormVals. For
        /// every slab element it then stores three result arrays: the design result in gztResult,
        /// the crack check in rissResult and the robustness check in robustResult. Returns false if
        /// any step throws.
        /// </summary>
        protected Boolean CalcSlabDimensioningResults(FloorDimensioningResults fdr)
        {
            try
            {
                Material slabMat = null;
                foreach (PrepareMesh._floor floor in this.pm.preparedBuilding.floors)
                    if (floor.slab.isRoof)
                    {
                        int idx = -1;
                        foreach (Material material in Basics.matLists.materialsRoof)
                            if (material.Id == (Guid)floor.slab.material_id)
                            {
                                idx = Basics.matLists.materialsRoof.IndexOf(material);
                            }
                        Material rMat = Basics.matLists.materialsRoof[idx];
                        break;
                    }

                // The roof flag of this floor decides which list is searched. The loop keeps the
                // index of the last matching entry, and if none matches the index is still -1 when
                // the list is read. material_id is cast to Guid, so a value of any other type
                // throws and the method returns false.
                if (this.pm.preparedBuilding.floors[fdr.floor].slab.isRoof)
                {
                    int eingang = -1;
                    foreach (Material material in Basics.matLists.materialsRoof)
                        if (material.Id == (Guid)this.pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                        {
                            eingang = Basics.matLists.materialsRoof.IndexOf(material);
                        }
                    slabMat = Basics.matLists.materialsRoof[eingang];
                }
                else
                {
                    int eingang = -1;
                    foreach (Material material in Basics.matLists.materialsSlab)
                        if (material.Id == (Guid)this.pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                        {
                            eingang = Basics.matLists.materialsSlab.IndexOf(material);
                        }
                    slabMat = Basics.matLists.materialsSlab[eingang];
                }

                // The slab's NormVals must be the base slab data type, otherwise this cast throws
                // and the method returns false.
                BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_SlabData norm = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)this.b.floors[fdr.floor].slab.NormVals;

                //t= Deckendicke in m
                Double t = ((MaterialSlab)slabMat).Thickness / 1000;
                //fsyk = charakteristische Stahlfestigkeit in N/mm²
                Double fsyk = 500;
                //fc = Betondruckfestigkeit in N/mm²
                Double fc = Convert.ToDouble(slabMat[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]);
                //hx,y,z = Länge, Breite, Höhe des Kerns in m
                Double x = norm.D1 / 1000;
                // x, y, z and z2 are the norm values D1, D2, D1s and D2s divided by 1000; all four
                // go unchanged into the design, crack and robustness calls below.
                Double y = norm.D2 / 1000;
                Double z = norm.D1s / 1000;
                Double z2 = norm.D2s / 1000;
                Double alpha = norm.Angle;
                // Every slab element in fdr is changed in place, so its sder forces and alpha_x
                // must be filled beforehand.
                foreach (SlabElementDimensioningResult item in fdr.slabResults)
                {
                    // The six section forces are packed as m11, m22, m12, n11, n22, n12, and the
                    // same array goes to bemfig and asmin_riss. CalcDimensioningMax reads indices
                    // 0 to 3 of all three result arrays, so each must hold at least four entries.
                    Double[] momentEntries = new Double[] { item.sder.m11, item.sder.m22, item.sder.m12, item.sder.n11, item.sder.n22, item.sder.n12 };
                    // A new plattf is made for each element. asmin_robust takes no element forces,
                    // so its inputs are the same for every element of this floor.
                    Plattenbemessung.plattf pbem = new Plattenbemessung.plattf();
                    item.gztResult = pbem.bemfig(fsyk, fc, t, x, y, z, z2, momentEntries, 0, alpha, false, item.sder.alpha_x);
                    //Rissnachweis
                    item.rissResult = pbem.asmin_riss(x, y, z, z2, fsyk, fc, t, momentEntries, alpha, item.sder.alpha_x);
                    // Robustnachweis
                    item.robustResult = pbem.asmin_robust(x, y, z, z2, fsyk, fc, t);
                }
                return true;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// Builds the envelope for the persistent and transient wind situation. It first runs the
        /// slab and joist design over the leading linear results with the wind partial factors. It
        /// then merges every wind combination in windCombList in the x and the y direction, resets
        /// the crack values and adds twelve rare combinations before appending the envelope. Walls
        /// are not designed in this pass. Any exception is reported through Message, and the
        /// envelope is appended only if every step before the Add succeeds.
        /// </summary>
        public void CalcDimensioningWind_optimized()
        {
            try
            {
                // The start message is sent before any design work, so it appears even if the pass
                // fails.
                this.Message(Properties.Text_DIN_EN_3D.MeshEvid_Msg_BemessungLastfallStaendigVoruebergehend);
                //Berechnung der linearen Kombinationen
                for (int i = 0; i < 8 + this.b.floors.Count + 2; i++)
                {
                    // The linear results list must have at least 8 + floors + 2 entries, or the
                    // indexer throws and the method ends with the error in the log.
                    for (int j = 0; j < this.linearDimensioningResults[i].floorResults.Count; j++)
                    {
                        // The bool results of both design calls are ignored, so a slab or joist
                        // whose material is missing keeps whatever values it had, and the loop
                        // carries on. Example: with 3 floors the outer loop visits indices 0 to
                        // 12.
                        this.CalcSlabDimensioningResults(this.linearDimensioningResults[i].floorResults[j]);
                        for (int k = 0; k < this.linearDimensioningResults[i].floorResults[j].joistResults.Count; k++)
                            this.CalcJoistDimensioningResults(this.linearDimensioningResults[i].floorResults[j].joistResults[k], norm.Globals.Gamma_C_Wind, norm.Globals.Gamma_S_Wind);


                    }
                }

                //Ermittlung der Maximalen kombinierten Ergebnisse (Endmax wird hier nicht gebildet)
                BuildingDimensioningResults maxC = this.GetEmptyDimensioningMaxRes();
                // maxC comes from GetEmptyDimensioningMaxRes, so every result slot starts at
                // Double.MinValue, the neutral start for a maximum.
                maxC.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxWind_Desc_MaxLfStVor;

                //Einbeziehung der Ergebnisse mit den Indizes der Kombination zur Bestimmmung des Maximums.
                foreach (var item in windCombList)
                {
                    // Each wind combination is taken twice, once with the factor pair (1, 0) and
                    // once with (0, 1), and both calls merge into the same maxC.
                    this.GetDimensioningMaxWindResult(item, 1, 0, maxC);
                    this.GetDimensioningMaxWindResult(item, 0, 1, maxC);
                }

                //Nullsetzen
                for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
                    for (int j = 0; j < maxC.floorResults[i].slabResults.Count; j++)
                    {
                        // Once the wind maxima are in, the four crack results of every slab
                        // element in maxC go back to Double.MinValue, the same start value
                        // GetEmptyDimensioningMaxRes uses, before the rare combinations below work
                        // on maxC. The floor loop uses the prepared building's floor count, the
                        // same count GetEmptyDimensioningMaxRes used to shape maxC.
                        maxC.floorResults[i].slabResults[j].rissResult[0] = Double.MinValue;
                        maxC.floorResults[i].slabResults[j].rissResult[1] = Double.MinValue;
                        maxC.floorResults[i].slabResults[j].rissResult[2] = Double.MinValue;
                        maxC.floorResults[i].slabResults[j].rissResult[3] = Double.MinValue;
                    }

                //Nachweis für seltene Kombination 
                //Le Windr x Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_LeWindXVerk1Verk2, true, false, false, 1d, 0d, maxC);
                //Le Windr y Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_LeWindYVerk1Verk2, true, false, false, 0d, 1d, maxC);
                //Windr x + Le Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindXLeVerk1Verk2, false, true, false, 1d, 0d, maxC);
                //Windr y + Le Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindYLeVerk1Verk2, false, true, false, 0d, 1d, maxC);
                //Windr x + Verk1 + Le Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindXVerk1LeVerk2, false, false, true, 1d, 0d, maxC);
                //Windr y + Verk1 + Le Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindYVerk1LeVerk2, false, false, true, 0d, 1d, maxC);

                //minus Le Windr x Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusLeWindXVerk1Verk2, true, false, false, -1d, 0d, maxC);
                //minus Le Windr y Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusLeWindYVerk1Verk2, true, false, false, 0d, -1d, maxC);
                //minus Windr x + Le Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindXLeVerk1Verk2, false, true, false, -1d, 0d, maxC);
                //minus Windr y + Le Verk1 + Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindYLeVerk1Verk2, false, true, false, 0d, -1d, maxC);
                //minus Windr x + Verk1 + Le Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindXVerk1LeVerk2, false, false, true, -1d, 0d, maxC);
                //minus Windr y + Verk1 + Le Verk2
                CalcDimensioningRareMax(Properties.Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindYVerk1LeVerk2, false, false, true, 0d, -1d, maxC);

                //Maxima der kombinierten selten häufig usw. einbeziehen.
                this.maxDimensioningResults.Add(maxC);
                // The twelve CalcDimensioningRareMax calls before the Add all use the same maxC.
                // In each call exactly one of the three flags is true. The first six use the
                // factor pairs (1, 0) and (0, 1), and the last six repeat them with -1.
                this.Message(Properties.Text_DIN_EN_3D.MeshEvid_Msg_CalcDimensioningWind_Fertig);
            }
            catch (Exception e)
            { this.Message(e.Message); }
        }

        /// <summary>
        /// Builds three earthquake envelopes and appends them in the order XY, X only, Y only. maxA
        /// merges eight factor pairs in which one direction carries ±1 and the other ±0.3. maxB
        /// uses the x factors ±1 and ±0.3 with 0 for y, and maxC uses the same factors for y. Each
        /// envelope starts from GetEmptyDimensioningMaxRes. Any exception is reported through
        /// Message, and envelopes appended before it stay in the list.
        /// </summary>
        public void CalcDimensioning_optimized()
        {
            try
            {
                this.Message(Properties.Text_DIN_EN_3D.MeshEvid_Msg_BemessungLastfallErdbeben);

                BuildingDimensioningResults maxA = this.GetEmptyDimensioningMaxRes();
                maxA.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaxLfErdbebenXY;
                // Example: (1, 0.3) is full x with 30 percent of y. The four sign pairs of (1,
                // 0.3) and the four of (0.3, 1) make up the eight calls for maxA.
                this.GetDimensioningMaxResult(1, 0.3, maxA);
                this.GetDimensioningMaxResult(-1, -0.3, maxA);
                this.GetDimensioningMaxResult(-1, 0.3, maxA);
                this.GetDimensioningMaxResult(1, -0.3, maxA);
                this.GetDimensioningMaxResult(0.3, 1, maxA);
                this.GetDimensioningMaxResult(-0.3, -1, maxA);
                this.GetDimensioningMaxResult(-0.3, 1, maxA);
                this.GetDimensioningMaxResult(0.3, -1, maxA);
                this.maxDimensioningResults.Add(maxA);

                BuildingDimensioningResults maxB = this.GetEmptyDimensioningMaxRes();
                maxB.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaxLfErdbebenX;
                // The x-only envelope also merges the reduced factors, so its four x factors are
                // 1, -1, -0.3 and 0.3, with y always 0.
                this.GetDimensioningMaxResult(1, 0, maxB);
                this.GetDimensioningMaxResult(-1, 0, maxB);
                this.GetDimensioningMaxResult(-0.3, 0, maxB);
                this.GetDimensioningMaxResult(0.3, 0, maxB);
                this.maxDimensioningResults.Add(maxB);

                BuildingDimensioningResults maxC = this.GetEmptyDimensioningMaxRes();
                maxC.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaxLfErdbebenY;
                this.GetDimensioningMaxResult(0, 1, maxC);
                this.GetDimensioningMaxResult(0, -1, maxC);
                this.GetDimensioningMaxResult(0, 0.3, maxC);
                this.GetDimensioningMaxResult(0, -0.3, maxC);
                this.maxDimensioningResults.Add(maxC);

                // buildingDimensioningResults is emptied once the three envelopes exist. Anything
                // that reads it by index afterwards, such as CalcDimensioningMaxComb at index 18,
                // finds it empty until it is filled again.
                this.buildingDimensioningResults.Clear();

                this.Message(Properties.Text_DIN_EN_3D.MeshEvid_Msg_CalcDimensioning_Fertig);
            }
            catch (Exception e)
            { this.Message(e.Message); }
        }

        /// <summary>
        /// Writes into max the element-wise maximum of max1 and max2: for each slab element the
        /// four gzt, four crack and four robustness values, and for each wall element the three gzt
        /// values. The loops follow the counts of max1, so max2, max and
        /// linearDimensioningResults[0] need at least as many floors, elements and array entries.
        /// Example: gztResult[0] of 1.2 in max1 and 0.8 in max2 gives 1.2 in max.
        /// </summary>
        private void CalcDimensioningMax(BuildingDimensioningResults max1, BuildingDimensioningResults max2, BuildingDimensioningResults max)
        {
            for (int i = 0; i < max1.floorResults.Count; i++)
            {
                for (int j = 0; j < max1.floorResults[i].slabResults.Count; j++)
                {
                    // alpha_x is copied from the first linear result rather than taken from max1
                    // or max2.
                    max.floorResults[i].slabResults[j].sder.alpha_x = this.linearDimensioningResults[0].floorResults[i].slabResults[j].sder.alpha_x;

                    max.floorResults[i].slabResults[j].gztResult[0] = Math.Max(max1.floorResults[i].slabResults[j].gztResult[0], max2.floorResults[i].slabResults[j].gztResult[0]);
                    max.floorResults[i].slabResults[j].gztResult[1] = Math.Max(max1.floorResults[i].slabResults[j].gztResult[1], max2.floorResults[i].slabResults[j].gztResult[1]);
                    max.floorResults[i].slabResults[j].gztResult[2] = Math.Max(max1.floorResults[i].slabResults[j].gztResult[2], max2.floorResults[i].slabResults[j].gztResult[2]);
                    max.floorResults[i].slabResults[j].gztResult[3] = Math.Max(max1.floorResults[i].slabResults[j].gztResult[3], max2.floorResults[i].slabResults[j].gztResult[3]);

                    max.floorResults[i].slabResults[j].rissResult[0] = Math.Max(max1.floorResults[i].slabResults[j].rissResult[0], max2.floorResults[i].slabResults[j].rissResult[0]);
                    max.floorResults[i].slabResults[j].rissResult[1] = Math.Max(max1.floorResults[i].slabResults[j].rissResult[1], max2.floorResults[i].slabResults[j].rissResult[1]);
                    max.floorResults[i].slabResults[j].rissResult[2] = Math.Max(max1.floorResults[i].slabResults[j].rissResult[2], max2.floorResults[i].slabResults[j].rissResult[2]);
                    max.floorResults[i].slabResults[j].rissResult[3] = Math.Max(max1.floorResults[i].slabResults[j].rissResult[3], max2.floorResults[i].slabResults[j].rissResult[3]);

                    max.floorResults[i].slabResults[j].robustResult[0] = Math.Max(max1.floorResults[i].slabResults[j].robustResult[0], max2.floorResults[i].slabResults[j].robustResult[0]);
                    max.floorResults[i].slabResults[j].robustResult[1] = Math.Max(max1.floorResults[i].slabResults[j].robustResult[1], max2.floorResults[i].slabResults[j].robustResult[1]);
                    max.floorResults[i].slabResults[j].robustResult[2] = Math.Max(max1.floorResults[i].slabResults[j].robustResult[2], max2.floorResults[i].slabResults[j].robustResult[2]);
                    max.floorResults[i].slabResults[j].robustResult[3] = Math.Max(max1.floorResults[i].slabResults[j].robustResult[3], max2.floorResults[i].slabResults[j].robustResult[3]);
                }
                for (int j = 0; j < max1.floorResults[i].wallResults.Count; j++)
                {
                    for (int k = 0; k < max1.floorResults[i].wallResults[j].elementResults.Count; k++)
                    {
                        // Wall elements get alpha_x from the first linear result in the same way;
                        // only their three gzt values are combined, because walls have no crack or
                        // robustness arrays here.
                        max.floorResults[i].wallResults[j].elementResults[k].wder.alpha_x = this.linearDimensioningResults[0].floorResults[i].wallResults[j].elementResults[k].wder.alpha_x;

                        max.floorResults[i].wallResults[j].elementResults[k].gztResult[0] = Math.Max(max1.floorResults[i].wallResults[j].elementResults[k].gztResult[0], max2.floorResults[i].wallResults[j].elementResults[k].gztResult[0]);
                        max.floorResults[i].wallResults[j].elementResults[k].gztResult[1] = Math.Max(max1.floorResults[i].wallResults[j].elementResults[k].gztResult[1], max2.floorResults[i].wallResults[j].elementResults[k].gztResult[1]);
                        max.floorResults[i].wallResults[j].elementResults[k].gztResult[2] = Math.Max(max1.floorResults[i].wallResults[j].elementResults[k].gztResult[2], max2.floorResults[i].wallResults[j].elementResults[k].gztResult[2]);

                    }
                }
            }
        }

        /// <summary>
        /// Combines the earthquake envelope picked by b.srssComb with the envelope at index 3 of
        /// maxDimensioningResults and stores the total at index 4. After a clear,
        /// CalcDimensioning_optimized followed by CalcDimensioningWind_optimized leaves the XY, X
        /// and Y earthquake envelopes at 0 to 2 and the wind envelope at 3, so srssComb 0, 1 or 2
        /// picks one of them. Exceptions are rethrown unchanged.
        /// </summary>
        public void CalcDimensioningTotalMax()
        {
            try
            {
                //Umhüllen der Maxima (Erdbeben, maximale stätige Kombination (srsq))
                BuildingDimensioningResults maxEnd = GetEmptyDimensioningMaxRes();
                maxEnd.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxDesc_Maximum;
                CalcDimensioningMax(this.maxDimensioningResults[b.srssComb], this.maxDimensioningResults[3], maxEnd);
                // Reading index 3 above needs at least four entries. With exactly four, the total
                // becomes entry 4; with five or more, it replaces the existing entry 4, so
                // repeated calls do not grow the list.
                if (this.maxDimensioningResults.Count == 4)
                    this.maxDimensioningResults.Add(maxEnd);
                else
                    this.maxDimensioningResults[4] = maxEnd;
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Creates an empty result tree shaped like linearDimensioningResults[0]. It has one floor
        /// per prepared floor, one slab element per linear slab element and, for each wall up to
        /// nrwalls, one element per linear wall element. Each element copies eleNumber and alpha_x
        /// and gets result arrays of length 4 for slabs or 3 for walls, filled with
        /// Double.MinValue. Returns null if anything throws; the callers in this class then throw
        /// when they set desc.
        /// </summary>
        protected BuildingDimensioningResults GetEmptyDimensioningMaxRes()
        {
            try
            {
                BuildingDimensioningResults res = new BuildingDimensioningResults();
                for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
                {
                    FloorDimensioningResults floorRes = new FloorDimensioningResults();
                    floorRes.floor = i;
                    //Slabs
                    for (int j = 0; j < this.linearDimensioningResults[0].floorResults[i].slabResults.Count; j++)
                    {
                        SlabElementDimensioningResult sderRes = new SlabElementDimensioningResult();
                        sderRes.sder = new MeshResults.SlabDimElementResult();
                        sderRes.sder.alpha_x = this.linearDimensioningResults[0].floorResults[i].slabResults[j].sder.alpha_x;
                        sderRes.sder.eleNumber = this.linearDimensioningResults[0].floorResults[i].slabResults[j].sder.eleNumber;
                        sderRes.sder.floor = i;

                        sderRes.gztResult = new Double[4];
                        sderRes.rissResult = new Double[4];
                        sderRes.robustResult = new Double[4];
                        sderRes.gztResult[0] = Double.MinValue;
                        sderRes.gztResult[1] = Double.MinValue;
                        sderRes.gztResult[2] = Double.MinValue;
                        sderRes.gztResult[3] = Double.MinValue;
                        sderRes.rissResult[0] = Double.MinValue;
                        sderRes.rissResult[1] = Double.MinValue;
                        sderRes.rissResult[2] = Double.MinValue;
                        sderRes.rissResult[3] = Double.MinValue;
                        sderRes.robustResult[0] = Double.MinValue;
                        sderRes.robustResult[1] = Double.MinValue;
                        sderRes.robustResult[2] = Double.MinValue;
                        sderRes.robustResult[3] = Double.MinValue;
                        floorRes.slabResults.Add(sderRes);
                    }

                    //Walls
                    for (int j = 0; j < this.pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        WallDimensioningResults wderRes = new WallDimensioningResults();
                        wderRes.floor = i;
                        wderRes.wall = j;
                        // The wall index j goes directly into the linear wall results, so the
                        // linear list for this floor must hold at least nrwalls entries in the
                        // prepared building's wall order.
                        for (int k = 0; k < this.linearDimensioningResults[0].floorResults[i].wallResults[j].elementResults.Count; k++)
                        {
                            WallElementDimensioningResult wderES = new WallElementDimensioningResult();
                            wderES.wder = new MeshResults.WallDimElementResult();
                            wderES.wder.alpha_x = this.linearDimensioningResults[0].floorResults[i].wallResults[j].elementResults[k].wder.alpha_x;
                            wderES.wder.eleNumber = this.linearDimensioningResults[0].floorResults[i].wallResults[j].elementResults[k].wder.eleNumber;
                            wderES.wder.floor = i;
                            wderES.wder.wall = j;
                            wderES.gztResult = new Double[3];
                            wderES.gztResult[0] = Double.MinValue;
                            wderES.gztResult[1] = Double.MinValue;
                            wderES.gztResult[2] = Double.MinValue;
                            wderRes.elementResults.Add(wderES);
                        }
                        floorRes.wallResults.Add(wderRes);
                    }
                    res.floorResults.Add(floorRes);
                }
                return res;
            }
            catch (Exception)
            { return null; }
        }

        /// <summary>
        /// Rebuilds maxDimensioningResults from scratch as three entries. Index 0 is the earthquake
        /// maximum over the range of buildingDimensioningResults picked by b.srssComb, index 1 the
        /// maximum over the first 192 windDimensioningResults, and index 2 the maximum of those
        /// two. Element counts for the first two come from buildingDimensioningResults[18], so that
        /// entry must exist. Only gztResult is combined; the crack and robustness arrays are
        /// allocated but stay at zero. Any exception is swallowed, and the list keeps whatever was
        /// added before it.
        /// </summary>
        public void CalcDimensioningMaxComb()
        {
            try
            {
                this.maxDimensioningResults.Clear();

                //Max aus dem Erdbeben
                BuildingDimensioningResults maxErdbeben = new BuildingDimensioningResults();
                maxErdbeben.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaximumLastfallErdbeben;
                int win = 0;
                int ergEnd = 0;
                // srssComb picks an inclusive range: 0 gives 18 to 25, 1 gives 26 to 29 and 2
                // gives 30 to 33. Any other value leaves both bounds at 0, so only entry 0 is
                // read.
                if (b.srssComb == 0)
                {
                    win = 18;
                    ergEnd = 25;
                }
                else
                    if (b.srssComb == 1)
                    {
                        win = 26;
                        ergEnd = 29;
                    }
                    else
                        if (b.srssComb == 2)
                        {
                            win = 30;
                            ergEnd = 33;
                        }

                for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
                {
                    FloorDimensioningResults floorRes = new FloorDimensioningResults();
                    for (int j = 0; j < this.buildingDimensioningResults[18].floorResults[i].wallResults.Count; j++)
                    {
                        WallDimensioningResults wderRes = new WallDimensioningResults();
                        for (int k = 0; k < this.buildingDimensioningResults[18].floorResults[i].wallResults[j].elementResults.Count; k++)
                        {
                            WallElementDimensioningResult wderE = new WallElementDimensioningResult();
                            // new double[3] starts at zero, not at Double.MinValue, so this
                            // maximum never drops below 0: element values of -2 and -5 across the
                            // range give 0.
                            wderE.gztResult = new double[3];
                            wderE.wder = new MeshResults.WallDimElementResult();
                            // Element metadata is copied from the first entry of the range, while
                            // the counts come from entry 18, so every entry in the range needs the
                            // same shape.
                            wderE.wder.alpha_x = this.buildingDimensioningResults[win].floorResults[i].wallResults[j].elementResults[k].wder.alpha_x;
                            wderE.wder.eleNumber = this.buildingDimensioningResults[win].floorResults[i].wallResults[j].elementResults[k].wder.eleNumber;
                            wderE.wder.floor = this.buildingDimensioningResults[win].floorResults[i].wallResults[j].elementResults[k].wder.floor;
                            for (int l = win; l <= ergEnd; l++)
                            {
                                wderE.gztResult[0] = Math.Max(this.buildingDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[0], wderE.gztResult[0]);
                                wderE.gztResult[1] = Math.Max(this.buildingDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[1], wderE.gztResult[1]);
                                wderE.gztResult[2] = Math.Max(this.buildingDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[2], wderE.gztResult[2]);
                            }
                            wderRes.elementResults.Add(wderE);
                        }
                        floorRes.wallResults.Add(wderRes);
                    }
                    for (int j = 0; j < this.buildingDimensioningResults[18].floorResults[i].slabResults.Count; j++)
                    {
                        SlabElementDimensioningResult sderE = new SlabElementDimensioningResult();
                        sderE.gztResult = new double[4];
                        sderE.rissResult = new double[4];
                        sderE.robustResult = new double[4];
                        sderE.sder = new MeshResults.SlabDimElementResult();
                        sderE.sder.alpha_x = this.buildingDimensioningResults[win].floorResults[i].slabResults[j].sder.alpha_x;
                        sderE.sder.eleNumber = this.buildingDimensioningResults[win].floorResults[i].slabResults[j].sder.eleNumber;
                        sderE.sder.floor = this.buildingDimensioningResults[win].floorResults[i].slabResults[j].sder.floor;
                        for (int k = win; k <= ergEnd; k++)
                        {
                            sderE.gztResult[0] = Math.Max(this.buildingDimensioningResults[k].floorResults[i].slabResults[j].gztResult[0], sderE.gztResult[0]);
                            sderE.gztResult[1] = Math.Max(this.buildingDimensioningResults[k].floorResults[i].slabResults[j].gztResult[1], sderE.gztResult[1]);
                            sderE.gztResult[2] = Math.Max(this.buildingDimensioningResults[k].floorResults[i].slabResults[j].gztResult[2], sderE.gztResult[2]);
                            sderE.gztResult[3] = Math.Max(this.buildingDimensioningResults[k].floorResults[i].slabResults[j].gztResult[3], sderE.gztResult[3]);
                        }
                        floorRes.slabResults.Add(sderE);
                    }
                    maxErdbeben.floorResults.Add(floorRes);
                }
                maxDimensioningResults.Add(maxErdbeben);

                //Max aus Windkraft
                BuildingDimensioningResults maxWind = new BuildingDimensioningResults();
                maxWind.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxWindDesc_MaximumLastfallStaendigVoruebergehend;
                for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
                {
                    FloorDimensioningResults floorRes = new FloorDimensioningResults();
                    for (int j = 0; j < this.buildingDimensioningResults[18].floorResults[i].wallResults.Count; j++)
                    {
                        WallDimensioningResults wderRes = new WallDimensioningResults();
                        for (int k = 0; k < this.buildingDimensioningResults[18].floorResults[i].wallResults[j].elementResults.Count; k++)
                        {
                            WallElementDimensioningResult wderE = new WallElementDimensioningResult();
                            wderE.gztResult = new double[3];
                            wderE.wder = new MeshResults.WallDimElementResult();
                            // Element metadata for the wind envelope comes from
                            // buildingDimensioningResults[18], not from the wind results.
                            wderE.wder.alpha_x = this.buildingDimensioningResults[18].floorResults[i].wallResults[j].elementResults[k].wder.alpha_x;
                            wderE.wder.eleNumber = this.buildingDimensioningResults[18].floorResults[i].wallResults[j].elementResults[k].wder.eleNumber;
                            wderE.wder.floor = this.buildingDimensioningResults[18].floorResults[i].wallResults[j].elementResults[k].wder.floor;
                            // When windDimensioningResults is not empty this loop reads entries 0
                            // to 191, so it must then hold at least 192 entries. When it is empty,
                            // the gzt values stay at 0.
                            for (int l = 0; l < 192; l++)
                            {
                                if (windDimensioningResults.Count != 0)
                                {
                                    wderE.gztResult[0] = Math.Max(windDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[0], wderE.gztResult[0]);
                                    wderE.gztResult[1] = Math.Max(windDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[1], wderE.gztResult[1]);
                                    wderE.gztResult[2] = Math.Max(windDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[2], wderE.gztResult[2]);
                                }
                            }
                            wderRes.elementResults.Add(wderE);
                        }
                        floorRes.wallResults.Add(wderRes);
                    }
                    for (int j = 0; j < this.buildingDimensioningResults[18].floorResults[i].slabResults.Count; j++)
                    {
                        SlabElementDimensioningResult sderE = new SlabElementDimensioningResult();
                        sderE.gztResult = new double[4];
                        sderE.rissResult = new double[4];
                        sderE.robustResult = new double[4];
                        sderE.sder = new MeshResults.SlabDimElementResult();
                        sderE.sder.alpha_x = this.buildingDimensioningResults[18].floorResults[i].slabResults[j].sder.alpha_x;
                        sderE.sder.eleNumber = this.buildingDimensioningResults[18].floorResults[i].slabResults[j].sder.eleNumber;
                        sderE.sder.floor = this.buildingDimensioningResults[18].floorResults[i].slabResults[j].sder.floor;
                        for (int k = 0; k < 192; k++)
                        {
                            if (windDimensioningResults.Count != 0)
                            {
                                sderE.gztResult[0] = Math.Max(windDimensioningResults[k].floorResults[i].slabResults[j].gztResult[0], sderE.gztResult[0]);
                                sderE.gztResult[1] = Math.Max(windDimensioningResults[k].floorResults[i].slabResults[j].gztResult[1], sderE.gztResult[1]);
                                sderE.gztResult[2] = Math.Max(windDimensioningResults[k].floorResults[i].slabResults[j].gztResult[2], sderE.gztResult[2]);
                                sderE.gztResult[3] = Math.Max(windDimensioningResults[k].floorResults[i].slabResults[j].gztResult[3], sderE.gztResult[3]);
                            }
                        }
                        floorRes.slabResults.Add(sderE);
                    }
                    maxWind.floorResults.Add(floorRes);
                }
                maxDimensioningResults.Add(maxWind);

                //Max aus beiden
                BuildingDimensioningResults maxBoth = new BuildingDimensioningResults();
                maxBoth.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxBothDesc_MaximumLfErdbLfStVor;
                for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
                {
                    FloorDimensioningResults floorRes = new FloorDimensioningResults();
                    for (int j = 0; j < this.maxDimensioningResults[0].floorResults[i].wallResults.Count; j++)
                    {
                        WallDimensioningResults wderRes = new WallDimensioningResults();
                        for (int k = 0; k < this.maxDimensioningResults[0].floorResults[i].wallResults[j].elementResults.Count; k++)
                        {
                            WallElementDimensioningResult wderE = new WallElementDimensioningResult();
                            wderE.gztResult = new double[3];
                            wderE.wder = new MeshResults.WallDimElementResult();
                            wderE.wder.alpha_x = this.maxDimensioningResults[0].floorResults[i].wallResults[j].elementResults[k].wder.alpha_x;
                            wderE.wder.eleNumber = this.maxDimensioningResults[0].floorResults[i].wallResults[j].elementResults[k].wder.eleNumber;
                            wderE.wder.floor = this.maxDimensioningResults[0].floorResults[i].wallResults[j].elementResults[k].wder.floor;
                            // At this point maxDimensioningResults holds only the earthquake and
                            // wind envelopes just added, so this takes the larger of the two per
                            // element; shape and metadata come from entry 0.
                            for (int l = 0; l < this.maxDimensioningResults.Count; l++)
                            {
                                wderE.gztResult[0] = Math.Max(this.maxDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[0], wderE.gztResult[0]);
                                wderE.gztResult[1] = Math.Max(this.maxDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[1], wderE.gztResult[1]);
                                wderE.gztResult[2] = Math.Max(this.maxDimensioningResults[l].floorResults[i].wallResults[j].elementResults[k].gztResult[2], wderE.gztResult[2]);
                            }
                            wderRes.elementResults.Add(wderE);
                        }
                        floorRes.wallResults.Add(wderRes);
                    }
                    for (int j = 0; j < this.maxDimensioningResults[0].floorResults[i].slabResults.Count; j++)
                    {
                        SlabElementDimensioningResult sderE = new SlabElementDimensioningResult();
                        sderE.gztResult = new double[4];
                        sderE.rissResult = new double[4];
                        sderE.robustResult = new double[4];
                        sderE.sder = new MeshResults.SlabDimElementResult();
                        sderE.sder.alpha_x = this.maxDimensioningResults[0].floorResults[i].slabResults[j].sder.alpha_x;
                        sderE.sder.eleNumber = this.maxDimensioningResults[0].floorResults[i].slabResults[j].sder.eleNumber;
                        sderE.sder.floor = this.maxDimensioningResults[0].floorResults[i].slabResults[j].sder.floor;
                        for (int l = 0; l < this.maxDimensioningResults.Count; l++)
                        {
                            sderE.gztResult[0] = Math.Max(this.maxDimensioningResults[l].floorResults[i].slabResults[j].gztResult[0], sderE.gztResult[0]);
                            sderE.gztResult[1] = Math.Max(this.maxDimensioningResults[l].floorResults[i].slabResults[j].gztResult[1], sderE.gztResult[1]);
                            sderE.gztResult[2] = Math.Max(this.maxDimensioningResults[l].floorResults[i].slabResults[j].gztResult[2], sderE.gztResult[2]);
                            sderE.gztResult[3] = Math.Max(this.maxDimensioningResults[l].floorResults[i].slabResults[j].gztResult[3], sderE.gztResult[3]);
                        }
                        floorRes.slabResults.Add(sderE);
                    }
                    maxBoth.floorResults.Add(floorRes);
                }
                maxDimensioningResults.Add(maxBoth);
            }
            catch (Exception)
            { }
        }
        #endregion

        /// <summary>
        /// Empties every force and result collection of this evidence object, including the wind
        /// evidence summary, then calls GC.Collect. An exception from one Clear skips the remaining
        /// ones and is swallowed, so later lists can keep their data.
        /// </summary>
        public void Clear()
        {
            try
            {
                this.buildingDimensioningResults.Clear();
                this.buildingForces.Clear();
                this.bwei.floorRes.Clear();
                this.dynamicDimensioningResults.Clear();
                this.dynamicForces.Clear();
                this.linearDimensioningResults.Clear();
                this.linearForces.Clear();
                this.maxDimensioningResults.Clear();
                this.windBuildingForces.Clear();
                this.windCombList.Clear();
                this.windDimensioningResults.Clear();


                this.minMaxForces.Clear();
                this.verformData.Clear();
                GC.Collect();
            }
            catch (Exception)
            { }
        }
    }
}
