using OpenTK;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Drawing3DGL
{
    /// <summary>
    /// BoundingBox - Kasten in dem ein/mehrere OpenGL-Objekt/e Platz haben.
    /// </summary>
    public class BoundingBox
    {
        /// <summary>
        /// Mittelpunkt zwischen Rechts-Unten-Vorne und Links-Oben-Hinten Vertices
        /// </summary>
        public Vector3 Center { get; set; }
        /// <summary>
        /// Eckpunkte der BoundingBox
        /// </summary>
        public List<Vector3> Vertices { get; set; }

        /// <summary>
        /// Die kleinsten xyz-Koordinaten
        /// </summary>
        public Vector3 MinVector { get {
                // Seeding with the first vertex, not zero, keeps a box lying wholly on the
                // positive or negative side correct; an empty list throws here.
                Vector3 ret = Vertices[0];
                for (int i = 0; i < Vertices.Count; i++)
                {
                    ret.X = Math.Min(ret.X, Vertices[i].X);
                    ret.Y = Math.Min(ret.Y, Vertices[i].Y);
                    ret.Z = Math.Min(ret.Z, Vertices[i].Z);
                }
                return ret;
            } }

        /// <summary>
        /// Die größten xyz-Koordinaten
        /// </summary>
        public Vector3 MaxVector { get {
                // Same seeding as MinVector: with all coordinates negative, a zero start would
                // wrongly make the maximum zero. An empty list throws.
                Vector3 ret = Vertices[0];
                for (int i = 0; i < Vertices.Count; i++)
                {
                    ret.X = Math.Max(ret.X, Vertices[i].X);
                    ret.Y = Math.Max(ret.Y, Vertices[i].Y);
                    ret.Z = Math.Max(ret.Z, Vertices[i].Z);
                }
                return ret;
            } }

        /// <summary>
        /// xyz-Maße
        /// </summary>
        public Vector3 Dimensions { get { return (MaxVector - MinVector); } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public BoundingBox()
        {
            try
            {
                Center = new Vector3();
                Vertices = new List<Vector3>();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Aktualisiert Center-Eigenschaft je nach min/max Vektoren.
        /// </summary>
        public void UpdateCenter()
        {
            // The guard is needed because MinVector and MaxVector index Vertices[0] and would
            // throw on an empty list.
            if (Vertices.Count == 0)
                Center = Vector3.Zero;
            else
                Center = (MaxVector + MinVector) * 0.5f;
        }

        /// <summary>
        /// Fügt Ecke in "Weltkoordinaten" zur BoundingBox hinzu
        /// </summary>
        /// <param name="v">Vertice</param>
        public void AddVertexGlobalCoords(Vector3 v)
        {
            try
            {
                // The stored vertex is relative to the current Center, so the same world point
                // gives different local coordinates after UpdateCenter has moved Center.
                Vertices.Add(v - Center);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fügt Ecken in lokalen Koordinaten zur BoundingBox hinzu
        /// </summary>
        /// <param name="BoundingVertices">Ecken</param>
        internal void AddVerticesLocalCoords(List<Vector3> BoundingVertices)
        {
            try
            {
                // Vertices are taken as given, without subtracting Center, unlike
                // AddVertexGlobalCoords.
                Vertices.AddRange(BoundingVertices);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fügt Ecken in lokalen Koordinaten zur BoundingBox hinzu
        /// </summary>
        /// <param name="vertices">Ecken</param>
        internal void AddVerticesLocalCoords(Vector3[] vertices)
        {
            try
            {
                foreach (var item in vertices)
                {
                    Vertices.Add(item);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Entfernt Ecke
        /// </summary>
        /// <param name="v">Ecke</param>
        /// <returns>true - wenn erfolgreich, false - wenn nicht</returns>
        public bool RemoveVertexLocalCoords(Vector3 v)
        {
            try
            {
                // Removes only the first exact match, so a duplicate corner stays in the box and
                // still counts for min and max.
                return Vertices.Remove(v);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Leere alle Ecken dieser BoundingBox
        /// </summary>
        public void Clear()
        {
            try
            {
                // Center is left unchanged; calling UpdateCenter afterwards resets it to zero.
                Vertices.Clear();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
