using OpenTK;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;

using GL = OpenTK.Graphics.OpenGL.GL;
using MatrixMode = OpenTK.Graphics.OpenGL.MatrixMode;
using PrimitiveType = OpenTK.Graphics.OpenGL.PrimitiveType;

namespace Drawing3DGL
{
    /// <summary>
    /// Represents a 3D Virtual camera
    /// </summary>
    [Serializable()]
    public class Camera
    {
        private Vector3 baseNormal;
        private Vector3 baseY;
        private Vector3 baseX;

        /// <summary>
        /// Width of the viewport in px
        /// </summary>
        private float Width; // using public gives an Autolayout-Error in WinForms

        /// <summary>
        /// Height of the viewport in px
        /// </summary>
        private float Height; // using public gives an Autolayout-Error in WinForms

        /// <summary>
        /// Transformation between the world coordinate system (World) and the viewing center (LookAt)
        /// </summary>
        private DualQuaternion LookAtPos;

        /// <summary>
        /// Transformation between the viewing center (LookAt) and the camera (virtual frame) (Camera)
        /// </summary>
        private DualQuaternion CameraPos;

        private DualQuaternion DefaultLookAtPos;
        private DualQuaternion DefaultCameraPos;

        private bool GlIsLoaded = false;

        private AxisSystem _axisSystem;

        [XmlElement(Order = 3)]
        public AxisSystem AxisSystem
        {
            get { return _axisSystem; }
            set
            {
                _axisSystem = value;
                // Any other AxisSystem value leaves the base vectors unchanged.
                if (value == AxisSystem.OpenGL)
                {
                    // Z points towards the user, away from the screen.
                    baseNormal = Vector3.UnitY;     // the plane the base is standing on
                    baseY = -Vector3.UnitZ;         // UniZ Points to very bottom...
                    baseX = Vector3.UnitX;
                }
                if (value == AxisSystem.RHS_Z_UP)
                {
                    // Z points away from the user, towards the screen.
                    baseNormal = Vector3.UnitZ;     // the plane the base is standing on
                    baseY = Vector3.UnitY;
                    baseX = Vector3.UnitX;
                }
            }
        }

        public Camera() : this(640f, 480f, AxisSystem.OpenGL) { }
        public Camera(AxisSystem axisSystem = AxisSystem.OpenGL) : this(640f, 480f, axisSystem) { }
        public Camera(float width, float height, AxisSystem axisSystem = AxisSystem.OpenGL) : this(width, height, 0f, 10f, 20f, axisSystem) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="width">ViewPort width in px</param>
        /// <param name="height">ViewPort height in px</param>
        /// <param name="cameraPositionX">X position of the virtual camera</param>
        /// <param name="cameraPositionY">Y position of the virtual camera</param>
        /// <param name="cameraPositionZ">Z position of the virtual camera</param>
        /// <param name="axisSystem">Axis system of the world</param>
        public Camera(float width, float height, float cameraPositionX, float cameraPositionY, float cameraPositionZ, AxisSystem axisSystem = AxisSystem.OpenGL)
        {
            try
            {
                Width = width;
                Height = height;
                // AxisSystem must be set before Position because SetPosition reads the base
                // vectors it assigns.
                this.AxisSystem = axisSystem;
                this.Position = new Vector3(cameraPositionX, cameraPositionY, cameraPositionZ);
                // Whatever pose results is stored as the one ResetToDefaultPosition returns to.
                SetCurrentPositionAsDefault();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="camera">Camera to be copied</param>
        public Camera(Camera camera)
        {
            this.Width = camera.Width;
            this.Height = camera.Height;
            this.ZNear = camera.ZNear;
            this.ZFar = camera.ZFar;
            this.foV = camera.foV;
            this.maxSpeed = camera.maxSpeed;
            this.zoomSpeed = camera.zoomSpeed;
            this.MinZoom = camera.MinZoom;
            this.AxisSystem = camera.AxisSystem;
            // The dual quaternions are copied so the two cameras do not share pose state. The
            // debug lists start empty.
            this.LookAtPos = new DualQuaternion(camera.LookAtPos);
            this.CameraPos = new DualQuaternion(camera.CameraPos);
            this.DefaultLookAtPos = new DualQuaternion(camera.DefaultLookAtPos);
            this.DefaultCameraPos = new DualQuaternion(camera.DefaultCameraPos);
            this.GlIsLoaded = camera.GlIsLoaded;
        }


        /// <summary>
        /// the virutal camera position, by how far it is looking away from the current LookAt
        /// </summary>
        [XmlElement(Order = 7)]
        public Vector3 Position
        {
            get
            {
                // The composite world-to-camera transform. Its translation is expressed in camera
                // space, so it is rotated by the same transform and negated to get the camera
                // position in world space.
                DualQuaternion DQ = LookAtPos * CameraPos;
                Vector3 LaT = (LookAtPos * CameraPos).Translation;
                Vector3 PP = -DualQuaternion.TransformVector3(DQ, LaT);
                return PP;

            }
            set
            {
                this.SetPosition(value);
            }
        }
        /// <summary>
        /// Position that the virtual camera is looking at
        /// </summary>
        [XmlElement(Order = 8)]
        public Vector3 LookAt
        {
            get
            {
                // LookAtPos maps world to LookAt, so the LookAt point is the negated, rotated
                // translation of that transform.
                Vector3 QT = LookAtPos.Translation;
                Vector3 QTP = -DualQuaternion.TransformVector3(this.LookAtPos, QT);
                return QTP;
            }
            set
            {
                this.SetPosition(this.Position, value);
            }
        }
        /// <summary>
        /// The normalized viewing direction. The normalized vector from the camera to the lookAt
        /// </summary>
        public Vector3 ViewDirection
        {
            get
            {
                return (LookAt - Position).Normalized();
            }
        }

        /// <summary>
        /// zoomFactor is exponentially increased by zoomSpeed
        /// </summary>
        [XmlElement(Order = 9)]
        public float ZoomSpeed { get { return zoomSpeed; } set { zoomSpeed = value; } }

        /// <summary>
        /// Distance of the far clipping plane
        /// </summary>
        [XmlElement(Order = 10)]
        public float ZFar { get { return zFar; } set { zFar = value; } }

        /// <summary>
        /// Maximal speed of the camera translation.
        /// Influences translating/zooming performance
        /// </summary>
        [XmlElement(Order = 11)]
        public float MaxSpeed { get { return maxSpeed; } set { maxSpeed = value; } }

        /// <summary>
        /// Shutter/Sphere width and height in clipping coordinates.
        /// E.g. with FoV=π/4 (45°) the shutter width is about π/5 (36°)
        /// </summary>
        [XmlElement(Order = 12)]
        public float FoV
        {
            get
            {
                return foV;
            }
            set
            {
                foV = value;
                // The projection is pushed to GL only after it has loaded; otherwise it is picked
                // up on the next resize.
                if (this.GlIsLoaded)
                {
                    this.GL_LoadProjectionMatrix();
                }
            }
        }
        public float AspectRatio
        {
            get
            {
                return Width / Height;
            }
        }

        internal DualQuaternion GetDQCameraPos()
        {
            // Returns a copy so callers cannot change the camera's pose.
            return new DualQuaternion(this.CameraPos);
        }

        internal DualQuaternion GetDQLookAtPos()
        {
            return new DualQuaternion(this.LookAtPos);
        }


        [XmlElement(Order = 6)]
        public float ZNear = 1f;
        [XmlElement(Order = 4)]
        public float zFar = 150f;
        [XmlElement(Order = 5)]
        public float foV = (float)(Math.PI / 4);
        private float maxSpeed = 3f;
        private float zoomSpeed = 1.1f;
        private float MinZoom = 1f;

        List<GL_Point> debug_Points = new List<GL_Point>();
        List<GL_Line> debug_Lines = new List<GL_Line>();


        #region public methods

        /// <summary>
        /// Load ProjectionMatrix into GL
        /// </summary>
        internal void GL_Resize(int Width, int Height)
        {
            try
            {
                this.Width = Width;
                this.Height = Height;
                this.GL_LoadProjectionMatrix();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Load ProjectionMatrix into GL
        /// </summary>
        private void GL_LoadProjectionMatrix()
        {
            try
            {
                // The viewport and the projection are updated together so the aspect ratio matches
                // the drawn area.
                GL.Viewport(0, 0, (int)Width, (int)Height);

                GL.MatrixMode(MatrixMode.Projection);
                Matrix4 projectionMatrix = this.GetProjectionMatrix();
                GL.LoadMatrix(ref projectionMatrix);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Load ViewMatrix into GL
        /// </summary>
        internal void LoadViewMatrix()
        {
            try
            {

                GL.MatrixMode(MatrixMode.Modelview);
                Matrix4 viewMatrix = this.GetViewMatrix();
                GL.LoadMatrix(ref viewMatrix);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rotate the LookAt.Rotation by a rotation in R³ between start and end points around the origin
        /// </summary>
        /// <param name="start">Point in R³</param>
        /// <param name="end">Point in R³</param>
        public void RotateLookAtAroundOrigin(Vector3 start, Vector3 end)
        {
            try
            {
                // The axis is perpendicular to both points and the angle is the angle between
                // them, so start is turned onto end's direction.
                Vector3 axis = Vector3.Cross(start, end);
                float angle = Vector3.CalculateAngle(start, end);
                this.RotateLookAtAroundOrigin(axis, angle, Coordinates.Global);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Rotate the LookAt.Rotation by a rotation in R³ around axis by angleRad
        /// with respect to cartesian basis in coords system around the origin
        /// </summary>
        /// <param name="axis">Azis to rotate around</param>
        /// <param name="angleRad">Angle to rotate by in Rad</param>
        /// <param name="coords">Coordinate system</param>
        public void RotateLookAtAroundOrigin(Vector3 axis, float angleRad, Coordinates coords)
        {
            try
            {
                // Camera-space axes are carried into world space by the composite transform before
                // the rotation is built.
                if (coords == Coordinates.Camera)
                {
                    axis = DualQuaternion.TransformVector3(this.LookAtPos*this.CameraPos, axis);
                }
                DualQuaternion Transformation = new DualQuaternion(Quaternion.FromAxisAngle(axis, angleRad), Vector3.Zero);
                // Pre-multiplying applies the rotation in world space, around the world origin
                // rather than around the LookAt.
                LookAtPos = Transformation*LookAtPos;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rotate the LookAt around the Global origin
        /// The rotation angles are calculated with regard to the Width and Height of the viewport
        /// </summary>
        /// <param name="deltaX">Rotation in x-direction relative to the camera (local)</param>
        /// <param name="deltaY">Rotation in y-direction relative to the camera (local)</param>
        public void RotateLookAtAroundOrigin(float deltaX, float deltaY)
        {
            try
            {
                // Width specifies the lengh of a line that goes horizontalle to the viewport
                // 3,1415... the angle the camera can turn left/right (baseNormal, global) / up/down (baseX, local) at most
                float deltaXinRad = deltaX / Width * (float)Math.PI;
                float deltaYinRad = deltaY / Height * (float)Math.PI;

                // Vertical Rotation
                RotateLookAtAroundOrigin(baseNormal, deltaXinRad, Coordinates.Global);
                // Horizontal Rotation
                RotateLookAtAroundOrigin(baseX, deltaYinRad, Coordinates.Camera);
            }
            catch (Exception) { }
        }


        public void TranslateLookAt(Vector3 start, Vector3 end, Coordinates coords)
        {
            try
            {
                // The requested coordinate system is ignored; only the global case below exists.
                coords = Coordinates.Global; // override
                switch (coords)
                {
                    case Coordinates.Global:
                        {
                            // Translation in 3D space, calulated by head-tail-vector between points
                            Vector3 Translation = end - start;
                            // The length is clamped to MaxSpeed while the direction is kept. Y is
                            // then dropped, so this pan stays parallel to the XZ plane.
                            if (Translation.Length > MaxSpeed)
                                Translation *= MaxSpeed / Translation.Length;
                            Translation.Y = 0;
                            TranslateLookAt(Translation, Coordinates.Global);
                            break;
                        }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Translates the LookAt by the given translation in global or camera coordinates
        /// </summary>
        /// <param name="translation">Translation vector</param>
        /// <param name="coords">Coordinate system of the translation</param>
        public void TranslateLookAt(Vector3 translation, Coordinates coords)
        {
            try
            {
                // Negated because LookAtPos stores the world-to-LookAt transform. Moving the
                // LookAt by t means shifting the world by -t.
                translation *= -1;
                if (coords == Coordinates.Camera)
                {
                    translation = DualQuaternion.TransformVector3(LookAtPos * CameraPos, translation);
                }
                // 3D Translation does not effect the Roation. Translation is only WorldCoords relative.
                DualQuaternion Transformation = new DualQuaternion(Quaternion.Identity, translation);
                this.LookAtPos = Transformation * LookAtPos;
                // Keeps the dual quaternion unit-length so repeated pans do not accumulate scale
                // or skew.
                this.LookAtPos.Normalize();
            }
            catch (Exception) { }
        }

        internal void TranslateLookAtParallelToXZ(Vector3 translation, Coordinates coords)
        {
            try
            {
                if (coords == Coordinates.Camera)
                {
                    translation = DualQuaternion.TransformVector3(LookAtPos * CameraPos, translation);
                }
                // Dropping Y after the camera-to-world transform keeps the movement horizontal
                // even when the camera is tilted.
                translation.Y = 0;
                TranslateLookAt(translation, Coordinates.Global);
            }
            catch (Exception) { }
        }

        internal void TranslateParallelToScreen(Vector3 startPoint, Point point)
        {
            try
            {
                // The drag is measured on the plane through startPoint that faces the camera, so
                // the grabbed point stays under the cursor.
                Vector3 End = GetPointOnPlane(point, -this.ViewDirection, startPoint);
                Vector3 tranlation = End - startPoint;

                if (this.AxisSystem == AxisSystem.RHS_Z_UP)
                {
                    this.TranslateLookAt(-tranlation, Coordinates.Global);
                }
                else
                {
                    this.TranslateLookAt(-tranlation, Coordinates.Global);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Translates the LookAt parallel to the screen by a difference in pixels,
        /// measured on the plane through the origin.
        /// </summary>
        /// <param name="deltaX">difference in pixels on screen</param>
        /// <param name="deltaY">difference in pixels on screen</param>
        internal void TranslateParallelToScreen(int deltaX, int deltaY)
        {
            try
            {
                // the distances are measured on the plane through the origin,
                // i.e., they do not necessarily match the cursor movement exactly

                Point ScreenCenter = new Point((int)(Width * 0.5), (int)(Height * 0.5));
                Vector3 F = GetPointOnPlaneThroughOrigin(ScreenCenter, ViewDirection);
                Point P = new Point(ScreenCenter.X + deltaX, ScreenCenter.Y + deltaY);
                Vector3 T = GetPointOnPlaneThroughOrigin(P, ViewDirection) - F;
                TranslateLookAt(-T, Coordinates.Global);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Scales the distance between the camera and the LookAt point
        /// </summary>
        /// <param name="zoomFactor">Zoomfactor, the distance is clipped at MinZoom</param>
        public void Zoom(float zoomFactor)
        {
            try
            {
                // For positive factors the distance is divided by ZoomSpeed, and for negative
                // factors it is multiplied by it. Example: ZoomSpeed 1.1 and factor 1 give 0.909,
                // moving closer; factor -1 gives 1.1, moving away.
                if (zoomFactor == 0)
                    return;
                float delta;
                if (zoomFactor > 0)
                {
                    delta = (1 / ZoomSpeed) * zoomFactor;
                }
                else
                {
                    delta = (-ZoomSpeed) * zoomFactor;
                }
                CameraPos.Translation *= delta;
                // clip to min length
                if (CameraPos.Translation.Length < MinZoom)
                {
                    CameraPos.Translation *= MinZoom / CameraPos.Translation.Length;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The zoom point ist not focusted in the center of the screen, but in the point the camera
        /// is looking at (global COS). Therefore the cursor gets ever so slowly translated, when
        /// there are the last few zoom steps left, it does not reach the point though.
        /// </summary>
        /// <param name="zoomFactor">Float between +-2</param>
        /// <param name="point">Point to zoom to (with cursor)</param>
        internal void ZoomToPoint(float zoomFactor, Point point)
        {
            try
            {
                // A zero factor would give delta 0 and move the LookAt the full distance to the
                // cursor point.
                if (zoomFactor == 0)
                    return;
                float delta;
                if (zoomFactor > 0)
                {
                    delta = (1 / ZoomSpeed) * zoomFactor;
                }
                else
                {
                    delta = (-ZoomSpeed) * zoomFactor;
                }
                // Point where the camera is looking at. LookAt...
                Vector3 p = GetPointOnBasePlane(point);
                Vector3 l = Position;
                Vector3 d = (p - l); // perform zoom to cursor
                // Only the fraction (1 - delta) of the way is taken. Example: factor 1 and
                // ZoomSpeed 1.1 give about 9% toward the cursor hit. The step is then capped at
                // MaxSpeed.
                d *= (1 - delta);
                if (d.LengthFast > MaxSpeed)
                    d = d.Normalized() * MaxSpeed;
                this.TranslateLookAt(d, Coordinates.Global);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores the current position as DefaultLookAtPos and DefaultCameraPos
        /// </summary>
        public void SetCurrentPositionAsDefault()
        {
            try
            {
                this.DefaultLookAtPos = new DualQuaternion(this.LookAtPos);
                this.DefaultCameraPos = new DualQuaternion(this.CameraPos);
            }
            catch (Exception) { }
        }


        /// <summary>
        /// ResetToDefaultPosition to DefaultLookAtPos and DefaultCameraPos
        /// </summary>
        public void ResetToDefaultPosition()
        {
            try
            {
                LookAtPos = new DualQuaternion(DefaultLookAtPos);
                CameraPos = new DualQuaternion(DefaultCameraPos);
            }
            catch (Exception) { }
        }

        public void ResetToIso(BoundingBox boundingBox)
        {
            try
            {
                if (this.AxisSystem == AxisSystem.RHS_Z_UP)
                {
                    // Setting Position resets LookAtPos to identity, so the following rotations
                    // act on a fresh orientation.
                    this.Position = -this.baseY;
                    // atan(sin 45°) ≈ 0.6155 rad (about 35.26°) is the elevation of the isometric
                    // view, where the three axes appear equally foreshortened.
                    this.RotateLookAtAroundOrigin(this.baseX, (float)Math.Atan(Math.Sin((float)(Math.PI / 4.0))), Coordinates.Global);
                    // The yaw differs between the axis systems because baseY points in different
                    // directions in each of them.
                    this.RotateLookAtAroundOrigin(this.baseNormal, -(float)(3 * (Math.PI / 4.0)), Coordinates.Global);
                    this.FitToScreen(boundingBox);
                }
                else
                {
                    this.Position = -this.baseY;
                    this.RotateLookAtAroundOrigin(this.baseX, (float)Math.Atan(Math.Sin((float)(Math.PI / 4.0))), Coordinates.Global);
                    this.RotateLookAtAroundOrigin(this.baseNormal, -(float)(Math.PI / 4.0), Coordinates.Global);
                    this.FitToScreen(boundingBox);
                }

            }
            catch (Exception) { }
        }

        public void FitToScreen(BoundingBox boundingBox)
        {
            try
            {
                // Position relative to the LookAt; retain the direction
                Vector3 v = this.Position - this.LookAt;
                this.Position = v.Normalized();

                this.TranslateLookAt(boundingBox.Center, Coordinates.Global);
                // With fewer than two vertices the box is only centred and the distance stays at
                // 1.
                if (boundingBox.Vertices.Count < 2)
                    return;
                
                if (this.FoV >= (float)Math.PI)
                    throw new Exception("The field of view has to be smaller than 180°.");

                // calculating the viewing angles along axises 
                float dx = (float)Math.Atan(this.Width / this.Height * Math.Tan(this.FoV * 0.5f));
                float dy = this.FoV * 0.5f;
                
                // All vertices of the given boundingBox are transformed into the camera coordinate system
                float minZ = 0;
                Vector3[] transformedVecs = new Vector3[boundingBox.Vertices.Count];
                for (int i = 0; i < boundingBox.Vertices.Count; i++)
                {
                    // Vertices are taken relative to the centre and rotated into camera space with
                    // the inverse view transform.
                    transformedVecs[i] = DualQuaternion.TransformVector3(DualQuaternion.Conjugate(LookAtPos * CameraPos),
                                                                         (boundingBox.Vertices[i] - boundingBox.Center));
                    // Save the vertex that is the closest to the camera
                    minZ = Math.Min(minZ, transformedVecs[i].Z);
                }
                
                // ...using the x and y coordinates.
                Vector2[] vec2 = new Vector2[transformedVecs.Length];
                float maxXDelta = (float)Math.Tan(dx);
                float maxYDelta = (float)Math.Tan(dy);
                for (int i = 0; i < transformedVecs.Length; i++)
                {
                    // The lateral offset is divided by tan(half-angle), giving the distance at
                    // which the vertex reaches the view edge. Its depth behind the nearest vertex
                    // is added, and the sum is converted back to an equivalent lateral extent at
                    // the front face.
                    float pp = Math.Abs(transformedVecs[i].X / maxXDelta);
                    float dxi = Math.Abs(transformedVecs[i].Y / maxYDelta);
                    float dxip= pp + transformedVecs[i].Z - minZ;
                    float dzip = dxi + transformedVecs[i].Z - minZ;

                    vec2[i].X = dxip * maxXDelta * Math.Sign(transformedVecs[i].X);
                    vec2[i].Y = dzip * maxYDelta * Math.Sign(transformedVecs[i].Y);
                }

                // Getting the vertex of the 2D-boundingBox that has the extremes relative to the x- and y-axis.
                // iLeft / iRight --> vertex on the left / right side of the 2D-boundingBox.
                int iLeft = 0, iRight = 0, iTop = 0, iBottom = 0;
                for (int i = 0; i < vec2.Length; i++)
                {
                    if (vec2[i].X < vec2[iLeft].X)
                        iLeft = i;
                    if (vec2[i].X > vec2[iRight].X)
                        iRight = i;
                    if (vec2[i].Y < vec2[iBottom].Y)
                        iBottom = i;
                    if (vec2[i].Y > vec2[iTop].Y)
                        iTop = i;
                    // Checking not only the left-right but also the top-bottom side as well so that the camera does not move too much
                }
                float left = vec2[iLeft].X;
                float right = vec2[iRight].X;
                float bottom = vec2[iBottom].Y;
                float top = vec2[iTop].Y;

                //the boundingBox's (2D-) center on the screen-plane
                float centerX = (left + right) * 0.5f;

                float centerY = (bottom + top) * 0.5f;

                // the boundingBox is translated to the nearer position to reduce the distance to the camera
                Vector3 translation = new Vector3(centerX, centerY, 0);
                // Moves the LookAt to the centre of the projected extents so both sides need the
                // same margin.
                TranslateLookAt(translation, Coordinates.Camera);

                // distance from the center to the borders in x and y -> half-axis' of the ellipse-bounding-box
                // [(right - translation.X) + (left - translation.X)] / 2 ===>
                // (right - left) * .5

                float dXl = (Math.Abs(right - translation.X) + Math.Abs(left - translation.X)) * 0.5f;
                float dYb = (Math.Abs(top - translation.Y) + Math.Abs(bottom - translation.Y)) * 0.5f;

                // Distance to the border for more space
                float delta = 0.1f;
                // Distance (how far to go back) of the camera to the front face of the box in x and y
                float distX = Math.Abs((dXl + delta) / maxXDelta);
                float distY = Math.Abs((dYb + delta) / maxYDelta);

                // Distance where the box is shown completely and is not too small
                float dist = Math.Max(distX, distY) + minZ + 0;

                // Translate the camera on -z
                CameraPos.Translation *= Math.Abs(dist);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the camera from scratch: LookAtPos is reset to identity, so any previous LookAt
        /// and rotation are dropped and the LookAt ends at the world origin. The rotation is split
        /// into two steps. First it turns -baseY onto the projection of the position onto the base
        /// plane ("right"). Then it tilts from that projection up or down to the position itself. A
        /// position straight along baseNormal has a zero projection, and GetRotationBetweenVectors
        /// then returns identity for both steps.
        /// </summary>
        private void SetPosition(Vector3 cameraPosition)
        {
            try
            {
                
                // Need to AssignCoordinateSystem to the Quaternion...
                // ASSUMPTION: Everything is centered around origin and below LookAt.
                // Idea: Get the angle between Y neg-Axis and OnePointOnY, rotate around Normal y, then rotate around Normal x to make the exact angle between the other two points.

                this.LookAtPos = new DualQuaternion();

                if (this.AxisSystem == AxisSystem.RHS_Z_UP)
                {
                    // In the Z-up system the camera's local axes must first be turned so the view
                    // axis matches world Z before the cone rotations are applied.
                    Quaternion fromXtoZ = GetRotationBetweenVectors(this.baseY, Vector3.UnitZ);

                    Vector3 right = new Vector3(cameraPosition.X, cameraPosition.Y, 0);
                    Quaternion DefaultToRight = GetRotationBetweenVectors(-this.baseY, right);
                    Quaternion RightToCamera = GetRotationBetweenVectors(right, cameraPosition);

                    Quaternion Rot = RightToCamera * DefaultToRight * fromXtoZ;
                    CameraPos = new DualQuaternion(Rot, cameraPosition);
                    // Both parts are conjugated because the view matrix maps world to camera,
                    // which is the inverse of placing the camera at cameraPosition with rotation
                    // Rot.
                    this.LookAtPos = DualQuaternion.Conjugate(this.LookAtPos);
                    this.CameraPos = DualQuaternion.Conjugate(this.CameraPos);
                }
                else
                {
                    // Defines a cone
                    Vector3 right = new Vector3(cameraPosition.X, 0, cameraPosition.Z);
                    // rotates -Y to right
                    Quaternion defaultToRight = GetRotationBetweenVectors(-this.baseY, right);
                    // rotates right to position
                    Quaternion rightToCamera = GetRotationBetweenVectors(right, cameraPosition);
                    
                    // concat
                    Quaternion Rot = rightToCamera * defaultToRight; // quaternion multiplication is applied in reverse order

                    
                    CameraPos = new DualQuaternion(Rot, cameraPosition);
                    this.LookAtPos = DualQuaternion.Conjugate(this.LookAtPos);
                    this.CameraPos = DualQuaternion.Conjugate(this.CameraPos);
                }
            }
            catch (Exception) { }
        }
        internal void SetPosition(Vector3 camera, Vector3 lookAt)
        {
            try
            {
                // The camera is first placed relative to the origin and then shifted together with
                // the LookAt to the requested point.
                Vector3 cameraPosition = camera - lookAt;
                this.SetPosition(cameraPosition);
                this.TranslateLookAt(lookAt, Coordinates.Global);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Gets the Projectionmatrix by WidthToHeight ratio
        /// </summary>
        /// <returns>Projectionmatrix</returns>
        internal Matrix4 GetProjectionMatrix()
        {
            try
            {
                // A zero width yields a zero matrix rather than a perspective with aspect 0.
                if (Width == 0) return Matrix4.Zero;
                return Matrix4.CreatePerspectiveFieldOfView(
                   FoV,
                   Width / Height,
                   ZNear,
                   ZFar 
                   );
            }
            catch (Exception) { return Matrix4.Zero; }
        }

        /// <summary>
        /// Gets the Inverse Projectionsmatrix by WidthToHeight ratio
        /// </summary>
        /// <returns>Inverse Projectionsmatrix</returns>
        internal Matrix4 GetInverseProjectionMatrix()
        {
            try
            {
                return Matrix4.Invert(GetProjectionMatrix());
            }
            catch (Exception) { return Matrix4.Zero; }
        }

        /// <summary>
        /// Get viewMatrix (ViewTransformation), the transformation between the virtual frame and the real world.
        /// </summary>
        /// <returns></returns>
        internal Matrix4 GetViewMatrix()
        {
            try
            {
                return DualQuaternion.ToMatrix(LookAtPos* CameraPos);
            }
            catch (Exception) { return Matrix4.Zero; }
        }

        /// <summary>
        /// Gets the inverse ViewMatrix:
        /// i.e., takes a view (camera) and inverts it back to a world matrix
        /// </summary>
        /// <returns>Inverse ViewMatrix</returns>
        internal Matrix4 GetInverseViewMatrix()
        {
            try
            {
                // conjugate both single quaternions and define quaternion rotation...
                return DualQuaternion.ToMatrix(DualQuaternion.Conjugate(LookAtPos * CameraPos));
            }
            catch (Exception) { return Matrix4.Zero; }
        }

        internal Quaternion GetRotation()
        {
            try
            {
                // The rotation order is the reverse of the composite transform used for the view
                // matrix.
                return CameraPos.Rotation * LookAtPos.Rotation;
            }
            catch (Exception)
            {
                throw;
            }
        }
        internal Vector3 GetPointOnXZPlane_(Point point)
        {
            try
            {
                Vector4 start = UnProject_(point, 0);
                Vector4 end = (UnProject_(point, 1) - start);
                // The ray is intersected with Y = 0. Y is forced to 0 to remove rounding in the
                // result.
                float length = -((start.Y) / (end.Y));
                Vector4 V = (start + length * end);
                V.Y = 0;
                return V.Xyz;
            }
            catch (Exception)
            {
                return Vector3.Zero;
            }
        }

        /// <summary>
        /// Get the point on the base plane that the cursor hits
        /// </summary>
        /// <param name="point">the mouse position</param>
        /// <returns>Point on the base plane</returns>
        internal Vector3 GetPointOnBasePlane(Point point)
        {
            return this.GetPointOnPlaneThroughOrigin(point, this.baseNormal);
        }

        /// <summary>
        /// Get the point on the Plane that the cursor hits
        /// </summary>
        /// <param name="point">the mouse position</param>
        /// <param name="planeNormal">the normal of the plane</param>
        internal Vector3 GetPointOnPlaneThroughOrigin(Point point, Vector3 planeNormal)
        {
            try
            {
                // the plane passes through the origin, therefore: 0,0,0
                return this.GetPointOnPlane(point, planeNormal, new Vector3(0, 0, 0));
            }
            catch (Exception)
            {
                return Vector3.Zero;
            }
        }

        internal Vector3 GetPointOnPlane(Point point, Vector3 planeNormal, Vector3 pointOnPlane)
        {
            try
            {
                Vector4 n = new Vector4(planeNormal);
                Vector4 onPlane = new Vector4(pointOnPlane);
                Vector4 P = UnProject_(point, 0);
                Vector4 c2 = (UnProject_(point, 1) - P).Normalized();
                // A ray parallel to the plane has no hit and returns the zero vector.
                if (Vector4.Dot(c2, n) == 0)
                    return Vector3.Zero;
                Vector4 dif = (onPlane - P);
                // The ray parameter is measured from the near-plane point P. For a negative
                // parameter the point at the same distance ahead along the ray is returned, so the
                // result always lies in front of P.
                float length = Vector4.Dot(n, dif) / Vector4.Dot(n, c2);
                Vector3 result;
                if (length >= 0)
                {
                    result = new Vector3(P + length * c2);
                }
                else
                {
                    result = new Vector3(P - length * c2);
                }
                return result;
            }
            catch (Exception)
            {
                return Vector3.Zero;
            }
        }

        /// <summary>
        /// Calculates a quaternion rotation that transforms the initial vector to the target vector
        /// </summary>
        /// <param name="v1">initial vector</param>
        /// <param name="v2">target Vector</param>
        /// <returns>quaternion for the rotation</returns>
        protected static Quaternion GetRotationBetweenVectors(Vector3 v1, Vector3 v2)
        {
            try
            {
                if (v1 == Vector3.Zero || v2 == Vector3.Zero)
                {
                    return Quaternion.Identity;
                }
                v1.Normalize();
                v2.Normalize();
                float angle = Vector3.Dot(v1, v2);
                Vector3 imag;
                // Near-opposite vectors make s approach 0 and the cross product meaningless. Any
                // axis perpendicular to v1 then gives a 180° turn instead. X is used as a fallback
                // when v1 lies almost along Z.
                if (angle < -0.999f)
                {
                    imag = Vector3.Cross(Vector3.UnitZ, v1);
                    if (imag.Length < 0.01f)
                    {
                        imag = Vector3.Cross(Vector3.UnitX, v1);
                    }
                    imag.Normalize();
                    return Quaternion.FromAxisAngle(imag, (float)Math.PI);
                }
                imag = Vector3.Cross(v1, v2);
                float s = (float)Math.Sqrt((1 + angle) * 2);
                float invS = 1 / s;
                return new Quaternion(imag.X * invS, imag.Y * invS, imag.Z * invS, s * 0.5f);
            }
            catch (Exception)
            {
                return Quaternion.Identity;
            }
        }

        internal Vector4 UnProject_(Point point, float z)
        {
            try
            {
                // The pixel is shifted so the viewport centre maps to (0,0).
                point.X -= (int)Width / 2;
                point.Y -= (int)Height / 2;
                Vector4 vec;

                // Together with the halving below this gives 2x/(Width-1), a [-1,1] X. Y is
                // flipped because screen Y grows downward.
                vec.X = (4.0f * (point.X)) / (Width - 1.0f);
                vec.Y = -(2.0f * (point.Y)) / (Height - 1.0f);
                vec.Z = z;
                vec.W = (float)(1.0f);
                vec.X = vec.X / 2;
                // z = 0 stays 0 and z = 1 becomes 0.5 in normalized device depth. Callers use the
                // two values only to get two points on the same ray.
                vec.Z = vec.Z / 2;
                Matrix4 viewInv = GetInverseViewMatrix();
                Matrix4 projInv = GetInverseProjectionMatrix();
                Vector4.Transform(ref vec, ref projInv, out vec);
                Vector4.Transform(ref vec, ref viewInv, out vec);
                // Perspective divide, skipped when W is too close to zero to divide safely.
                if (vec.W > float.Epsilon || vec.W < -float.Epsilon)
                {
                    vec.X /= vec.W;
                    vec.Y /= vec.W;
                    vec.Z /= vec.W;
                }
                return vec;
            }
            catch (Exception)
            {
                return Vector4.Zero;
            }
        }

        internal float GetDepth(Point p)
        {
            try
            {
                float z = 0;
                // ReadPixels uses window coordinates with the origin at the bottom left, so p.Y
                // must already be flipped from WinForms coordinates. The value read from the back
                // buffer is the stored depth. -1 marks a failed read.
                GL.ReadBuffer(OpenTK.Graphics.OpenGL.ReadBufferMode.Back);
                GL.ReadPixels(p.X, p.Y, 1, 1, OpenTK.Graphics.OpenGL.PixelFormat.DepthComponent,
                              OpenTK.Graphics.OpenGL.PixelType.Float, ref z);
                return z;
            }
            catch (Exception) { return -1; }
        }
        #endregion

        #region Debugging

        /// <summary>
        /// Calls to these methods are removed when DEBUG is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        public void debug_ClearDebugStuff()
        {
            this.debug_Points.Clear();
            this.debug_Lines.Clear();
        }

        [Conditional("DEBUG")]
        public void debug_AddDebugPoint(Vector3 v, Color c, bool drawLine)
        {
            GL_Point p = new GL_Point();
            p.V1 = v;
            p.Color = c;
            p.Size = 10;
            this.debug_Points.Add(p);
        }

        [Conditional("DEBUG")]
        public void debug_AddDebugLine(Vector3 v1, Vector3 v2, Color c)
        {
            GL_Line l = new GL_Line();
            l.V1 = v1;
            l.V2 = v2;
            l.Color = c;
            l.Transparent = false;
            this.debug_Lines.Add(l);
        }

        [Conditional("DEBUG")]
        public void debug_DrawDebugStuff()
        {
            GL.Begin(PrimitiveType.Points);
            foreach (GL_Point p in this.debug_Points)
            {
                GL.PointSize((float)p.Size);
                GL.Color3(p.Color);
                GL.Vertex3(p.V1);
            }
            GL.End();

            GL.Begin(PrimitiveType.Lines);
            foreach (GL_Line p in this.debug_Lines)
            {
                GL.Color3(p.Color);
                GL.Vertex3(p.V1);
                GL.Vertex3(p.V2);
            }
            GL.End();
        }


        [Conditional("DEBUG")]
        public void debug_DrawConnectedDebugPoints()
        {
            GL.Begin(PrimitiveType.Lines);
            GL.Color3(Color.Red);
            for (int i = 0; i < this.debug_Points.Count; i++)
            {
                // j starts at i, so each point is also paired with itself and every pair is drawn
                // once.
                for (int j = i; j < this.debug_Points.Count; j++)
                {
                    GL.Vertex3(this.debug_Points[i].V1);
                    GL.Vertex3(this.debug_Points[j].V1);
                }
            }
            GL.End();
        }

        [Conditional("DEBUG")] // this is not shown in release versions!
        public void debug_DrawLookAt()
        {
            GL.Begin(PrimitiveType.Lines);
            GL.Color3(Color.Green);
            GL.Vertex3(LookAt);
            GL.Vertex3(Vector3.Zero);
            GL.Color3(Color.GreenYellow);
            GL.Vertex3(LookAt);
            GL.Vertex3(new Vector3(LookAt.X, 0, LookAt.Z));

            GL.End();
        }

        [Conditional("DEBUG")]
        public void debug_DrawCamera()
        {
            Vector3 Cam = new Vector3(-Position.X, Position.Y, -Position.Z);
            GL.Begin(PrimitiveType.Lines);
            GL.Color3(Color.Red);
            GL.Vertex3(Cam);
            GL.Vertex3(LookAt);
            GL.Color3(Color.OrangeRed);
            GL.Vertex3(Cam);
            GL.Vertex3(new Vector3(Cam.X, 0, Cam.Z));

            GL.End();
        }

        [Conditional("DEBUG")]
        public void debug_DrawLookAtToOrigin()
        {
            GL.Begin(PrimitiveType.Lines);
            GL.Color3(Color.Green);
            GL.Vertex3(LookAtPos.Translation);
            GL.Color3(Color.Red);
            GL.Vertex3(Vector3.Zero);
            GL.End();
        }


        [Conditional("DEBUG")]
        public void debug_DrawCameraToLookAt()
        {
            Vector3 Cam = (CameraPos * LookAtPos).Translation;

            Vector3 LAT2 = Vector3.Transform(-Vector3.UnitZ, this.LookAtPos.Rotation);

            GL.Begin(PrimitiveType.Lines);
            GL.Color3(Color.Yellow);
            GL.Vertex3(Cam);
            GL.Color3(Color.Green);
            GL.Vertex3(LAT2);

            GL.End();
        }

        [Conditional("DEBUG")]
        private void debug_DrawCube(Vector3 pos, float size = 1f)
        {
            float w = size * 0.5f;
            float h = size * 0.5f;
            float d = size * 0.5f;
            Vector3[] verts = { pos + new Vector3(-w, -h, -d),
            pos + new Vector3(w, -h, -d),
            pos + new Vector3(w, h, -d),
            pos + new Vector3(-w, h, -d),
            pos + new Vector3(w, -h, d),
            pos + new Vector3(-w, -h, d),
            pos + new Vector3(-w, h, d),
            pos + new Vector3(w, h, d)};
            int[] indices = {  4,5,6,7,
                                1,4,7,2,
                                3,2,7,6,
                                0,1,2,3,
                                0,3,6,5,
                                5,4,1,0
                                };
            Color[] colors =  {   Color.Orange,
                                    Color.Blue,
                                    Color.White,
                                    Color.Red,
                                    Color.Green,
                                    Color.Yellow
                                };
            // Each group of four indices is one face. The colour index advances after the fourth
            // vertex, giving one colour per face.
            int i = 0;
            GL.Begin(PrimitiveType.Quads);
            for (int k = 0; k < indices.Length; k++)
            {
                int j = indices[k];
                GL.Color3(colors[i]);
                GL.Vertex3(verts[j]);
                if (k % 4 == 3)
                    i++;
            }
            GL.End();
        }


        #endregion
    }
}
