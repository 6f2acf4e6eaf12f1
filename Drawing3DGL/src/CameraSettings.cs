using System;
using System.Drawing;

namespace Drawing3DGL
{
    /// <summary>
    /// Kamera einstellungen, sodass man diese exportieren und importieren kann zum schnellen vergleich
    /// </summary>
    [Serializable()]
    public struct CameraSettings
    {
        /// <summary>
        /// Das Grid anzeigen?
        /// </summary>
        public bool ShowGrid { get; set; }
        /// <summary>
        /// Größe des Grids
        /// </summary>
        public float GridDist { get; set; }
        /// <summary>
        /// Anzahl des Grids
        /// </summary>
        public int GridCount { get; set; }
        /// <summary>
        /// Welche Achsen anzeigen?
        /// </summary>
        public AxisVisibility ShowAxis { get; set; }
        /// <summary>
        /// Achsenlänge
        /// </summary>
        public float AxisLength { get; set; }
        /// <summary>
        /// Drahtgitter?
        /// </summary>
        public bool WireFrame { get; set; }
        /// <summary>
        /// Transparent?
        /// </summary>
        public bool Transparency { get; set; }
        /// <summary>
        /// Kamera 2D-Ansicht? "sperrt" die Maus auf eine Bahn/Ebene zu begrenzen
        /// </summary>
        public bool Lock2D { get; set; }
        /// <summary>
        /// Objekte mit der Maus auswählbar
        /// </summary>
        public bool ObjectSelectionViaMouse { get; set; }
        /// <summary>
        /// Strahlendrehung auf eine gewisse Achse in Bogenmaß
        /// </summary>
        public float BeamRotationInRadians { get; set; }
        /// <summary>
        /// Abhängig vom GLControl, muss dies nicht gespeichert werden!
        /// </summary>
        public Camera Camera { get; set; }

        /// <summary>
        /// Zeige Achsenkreuz unten links?
        /// </summary>
        public bool ShowViewAxis { get; set; }
        /// <summary>
        /// Breite des Achsenkreuzes
        /// nicht in pixel, da es auf die aktuelle Kamera ausgerichtet ist
        /// </summary>
        public int vaWidth { get; set; }
        /// <summary>
        /// Höhe des Achsenkreuzes
        /// nicht in pixel, da es auf die aktuelle Kamera ausgerichtet ist
        /// </summary>
        public int vaHeight { get; set; }
        /// <summary>
        /// X und Y-Position im ViewPort vom Achsenkreuz
        /// </summary>
        public Point vaViewPortPos { get; set; }
        /// <summary>
        /// pixel linienbreite des Achsenkreuzes
        /// </summary>
        public float vaLineWidth { get; set; }
        /// <summary>
        /// Schriftbreite von X, Y, Z des Achsenkreuzes in pixel
        /// </summary>
        public float vaTextWidth { get; set; }
    }
}
