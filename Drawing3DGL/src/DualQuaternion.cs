using System;
using OpenTK;

namespace Drawing3DGL
{
    //**************************************************************************************************
    // Class: DualQuaternion
    //       Dual quaternion holding a rotation and a translation
    //**************************************************************************************************
    [Serializable]
    public class DualQuaternion
    {
        
        /// <summary>
        /// Unit rotation quaternion; kept normalized by the Real setter, so any value assigned
        /// through Real is rescaled to length 1. Only the scalar product stores it scaled, as the
        /// weight of a blend.
        /// </summary>
        private OpenTK.Quaternion _real;
        public OpenTK.Quaternion Dual
        {
            get;
            set;
        }
        private OpenTK.Quaternion Real { 
            get =>  _real;
            // Normalizing on every set means a Real of (0,0,0,0) cannot be stored meaningfully;
            // callers must pass a nonzero rotation.
            set => _real = Quaternion.Normalize(value); 
        }
        public OpenTK.Quaternion Rotation 
        { 
            get => Real;
        }
        public OpenTK.Vector3 Translation {
            // Inverts the encoding used by the setter: t = 2 * Dual * conj(Real). For Real =
            // identity and Dual = (1,0,0,0), this yields (2,0,0).
            get => (Dual * 2 * Quaternion.Conjugate(Real)).Xyz;
            // Encodes translation as Dual = 0.5 * (t,0) * Real, so the Real setter must have run
            // before this is assigned.
            set => Dual = new Quaternion(value, 0) * Real * 0.5f;
        }
        public DualQuaternion(DualQuaternion src)
        {
            // Real is assigned before Dual because Translation reads Real; both are value-type
            // quaternions, so the copy shares no state with src.
            Real = src.Real;
            Dual = src.Dual;
        }
        public DualQuaternion()
        {
            // Identity rotation with zero dual part gives a transform that changes nothing.
            Real = new Quaternion(0, 0, 0, 1);
            Dual = new Quaternion(0, 0, 0, 0);
        }
        public DualQuaternion(OpenTK.Quaternion real, OpenTK.Quaternion dual)
        {
            Real = real;
            Dual = dual;
        }
        public DualQuaternion(OpenTK.Quaternion real, OpenTK.Vector3 translation)
        {
            Real = real;
            // Same encoding as the Translation setter; this relies on Real having been normalized
            // one line above.
            Dual = new Quaternion(translation, 0) * Real * 0.5f;
        }
        public static OpenTK.Vector3 TransformVector3(DualQuaternion q, OpenTK.Vector3 v)
        {
            // Wraps v as a pure translation and sandwiches it as q * v * conj(q), then reads the
            // resulting translation back as the transformed point.
            return (q * new DualQuaternion(OpenTK.Quaternion.Identity, v) * Conjugate(q)).Translation;
        }
        public static float DotProduct(DualQuaternion a, DualQuaternion b)
        {
            // Compares rotations only; the dual parts are ignored.
            return QuaternionDotProduct(a.Real, b.Real);
        }
        public static DualQuaternion Normalized(DualQuaternion dualQuat)
        {
            DualQuaternion dualQuat_n = new DualQuaternion();
            float len = (float)Math.Sqrt(QuaternionDotProduct(dualQuat.Real, dualQuat.Real));
            // Real is stored normalized except after a scalar product, so this check returns early
            // for every other input.
            if (Math.Abs(len - 1.0f) < 0.000001f)
            {
                return dualQuat;
            }
            // The Real setter renormalizes again, so only the Dual scaling has a lasting effect
            // here.
            dualQuat_n.Real = dualQuat.Real * (1.0f / len);
            dualQuat_n.Dual = dualQuat.Dual * (1.0f / len);
            return dualQuat_n;
        }
        public void Normalize()
        {
            float len = (float)Math.Sqrt(QuaternionDotProduct(Real, Real));
            if (Math.Abs(len - 1.0f) < 0.000001f)
                return;
            Real *= (1.0f / len);
            Dual *= (1.0f / len);
        }
        public static DualQuaternion Conjugate(DualQuaternion dualQuat)
        {
            return new DualQuaternion(OpenTK.Quaternion.Conjugate(dualQuat.Real), OpenTK.Quaternion.Conjugate(dualQuat.Dual));
        }
        /// <summary>
        /// Returns a scaled copy. Real is scaled past its normalizing setter, so the weight stays on
        /// the rotation too and a sum of weighted transforms blends them.
        /// </summary>
        public static DualQuaternion operator *(DualQuaternion dualQuat, float scalar)
        {
            DualQuaternion scaled = new DualQuaternion();
            scaled._real = dualQuat.Real * scalar;
            scaled.Dual = dualQuat.Dual * scalar;
            return scaled;
        }
        public static DualQuaternion operator *(DualQuaternion lhs, DualQuaternion rhs)
        {
            // Quaternion order is rhs * lhs: dual = rhs.Dual*lhs.Real + rhs.Real*lhs.Dual,
            // matching OpenTK's multiplication convention.
            return new DualQuaternion(rhs.Real * lhs.Real, rhs.Dual * lhs.Real + rhs.Real * lhs.Dual);
        }
        public static DualQuaternion operator +(DualQuaternion lhs, DualQuaternion rhs)
        {
            // The Real setter rescales the summed rotation to length 1, so the dual sum is divided
            // by the same length.
            return new DualQuaternion(lhs.Real + rhs.Real, (lhs.Dual + rhs.Dual) * (1.0f / (lhs.Real + rhs.Real).Length));
        }
        public static OpenTK.Matrix4 ToMatrix(DualQuaternion dualQuat)
        {
            // Normalize mutates the argument passed in, not a copy.
            dualQuat.Normalize();
            OpenTK.Matrix4 mat = OpenTK.Matrix4.Identity;

            float w = dualQuat.Real.W;
            float x = dualQuat.Real.X;
            float y = dualQuat.Real.Y;
            float z = dualQuat.Real.Z;

            // Written with w*w + x*x terms; this equals the commented 1 - 2y² - 2z² form only for
            // a unit quaternion.
            mat.M11 = w * w + x * x - y * y - z * z; // 1 - 2y2 - 2z2
            mat.M12 = 2f * x * y + 2f * w * z; // 2xy + 2wz
            mat.M13 = 2f * x * z - 2f * w * y; // 2xz - 2wy

            mat.M21 = 2f * x * y - 2f * w * z; // 2xy - 2wz
            mat.M22 = w * w + y * y - x * x - z * z; // 1 - 2x2 - 2z2
            mat.M23 = 2f * y * z + 2f * w * x; // 2yz + 2wx

            mat.M31 = 2f * x * z + 2f * w * y; // 2xz + 2wy
            mat.M32 = 2f * y * z - 2f * w * x; // 2yz - 2wx
            mat.M33 = w * w + z * z - x * x - y * y; // 1 - 2x2 - 2y2

            var trans = dualQuat.Translation;
            // Translation goes in the fourth row, matching OpenTK's row-vector Matrix4 layout.
            mat.M41 = trans.X;
            mat.M42 = trans.Y;
            mat.M43 = trans.Z;

            return mat;
        }

        // full dot product
        static float QuaternionDotProduct(OpenTK.Quaternion a, OpenTK.Quaternion b)
        {
            return Vector3.Dot(a.Xyz, b.Xyz) + a.W * b.W;
        }
        public override string ToString()
        {
            return string.Format("rot:({0})       trans:({1})", Real.ToString(), Translation.ToString());
        }
    }
}
