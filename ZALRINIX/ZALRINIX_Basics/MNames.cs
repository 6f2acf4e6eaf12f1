using System;
using System.Xml.Serialization;

namespace ZALRINIX
{
    #region SeItem ENUMS

    // Evidence item
    public enum SeMainCategory
    {
        UserInput,
        Question
    }

    // Evidence sub-item
    public enum SeSubCategory
    {
        Simple,
        Assist,
        Calculation,
        Dropdown,
        Int,
        Double
    }
    #endregion

    // Name der Dropdown-Menüs im Ribbon
    // - Boden
    // - Wände
    // - Öffnungen / Attika
    public enum SlabControls
    {
        /// <summary>
        /// Numbering starts at 1, so a zero-initialised SlabControls value matches no member.
        /// </summary>
        openings = 1,
        slabweights,
        materials,
        // the slab toothing (Ueberzahnung) control that DIN_EN_1998_NA_DE_2020_konstruktiv's norm lists in getSlabControlsNotToEnable
        EnableUeberzahnung,
        // the controls the FE norms list there: DIN4149_DIN1053_100_3D the Ke calculation setting,
        // DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM the edit button
        KeRechnung,
        EditButton
    }

    // Typ eines Bodens
    public enum SlabType
    {
        // Hoch, Niedrig
        [LocalizedDescription("SlabType_High")]
        High,
        [LocalizedDescription("SlabType_Low")]
        Low
    }

    // Reduktion statisch erforderliche Verdübelung
    public enum ShearReduceType
    {
        /// <summary>
        /// Each member fixes how much of the statically required dowelling is kept.
        /// </summary>
        none,       // immer 100%
        FixedFvk,   // konstant 40%
        Vrdlt       // laut DIN EN 1998-1/NA:2011-01, 10.8.1.1(2)
    }

    // Kategorie der DIN EN 1998-1 Tabelle NA.3
    public enum DeformationCapacity
    {
        /// <summary>
        /// This first member is the default value of the type.
        /// </summary>
        DIN_EN_1998_1_NA,   // Standard: DIN EN 1998-1/NA:2011-01
        prEN_1998_1_2,
        SDA
    }

    // Aufzählungstyp: Reihenhaus
    public enum Rowhouse
    {
        // Ja, Nein
        [LocalizedDescription("Rowhouse_yes")]
        yes,
        [LocalizedDescription("Rowhouse_no")]
        no
    }

    /// <summary>
    /// Interpolationsmodelle / -verfahren
    /// </summary>
    public enum InterpolationWFMode
    {
        // exponentiell
        exponential,
        // reziprok
        reciprocal,
        // prozentual
        procentual
    }

    /// <summary>
    /// Qualitätsmodelle / Normierung
    /// </summary>
    public enum InterpolationNormalizationMode
    {
        // nur q-Faktor
        qOnly,
        // q-Faktor und Auflast
        normBoth
    }

    /// <summary>
    /// Interpolationsstatus
    /// </summary>
    public enum InterpolationStatus
    {
        /// <summary>
        /// Any status other than OK means the interpolation gave no usable result.
        /// </summary>
        OK,
        l2hTooSmall,
        failed,
        noDbCurves
    }

    // Optimierung: betroffenes Bauteil
    public enum OptimizeComponent
    {
        /// <summary>
        /// None as the first member is the default for an unset optimisation step.
        /// </summary>
        None,
        EdgePoly,
        Wall,
        Support,
        Opening,
        // names the FE optimizations (DIN4149_DIN1053_100_3D, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM) use for the same parts:
        // the slab edge polygon, a point of an opening, a wall's centre line or shell end point, a column's centre
        Slab = EdgePoly,
        OpeningPoint = Opening,
        WallCenter = Wall,
        wallShellEndpoint = Wall,
        ColumnCenter = Support
    }

    // Optimierung: Optimierungstyp
    public enum OptimizeType
    {
        None,
        MovePoint,
        DeletePoint,
        AddPoint,
        AddComponent,
        DeleteComponent,
        ChangeComponent,
        // names the FE optimizations (DIN4149_DIN1053_100_3D, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM) use for the same steps:
        // a point moved onto another
        // (MatchPoint, PointChange), a point put into a polygon edge (BevelPoly, Add,
        // CreatePolygonPoint), a wall end changed (Change, ChangeWallEdge), a wall shell end taken off
        MatchPoint = MovePoint,
        PointChange = MovePoint,
        BevelPoly = AddPoint,
        Add = AddPoint,
        CreatePolygonPoint = AddPoint,
        Change = ChangeComponent,
        ChangeWallEdge = ChangeComponent,
        deleteEntity = DeleteComponent,
        // a wall end moved by the wall-length optimization of DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM
        Optimize
    }
}
