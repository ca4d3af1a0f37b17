// Stand-in for the vector and matrix maths of Managed DirectX (namespace Microsoft.DirectX), which
// no package registry serves. Only what RenroVex calls, worked out with standard linear algebra
// in DirectX's conventions: row vectors multiplied on the left (v * M, translation in the fourth
// row), a left-handed view, and projections that map depth to 0..1.
using System;

namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>(x, y, z, 1) * m, divided by the resulting w.</summary>
        public static Vector3 TransformCoordinate(Vector3 source, Matrix m)
        {
            float x = source.X * m.M11 + source.Y * m.M21 + source.Z * m.M31 + m.M41;
            float y = source.X * m.M12 + source.Y * m.M22 + source.Z * m.M32 + m.M42;
            float z = source.X * m.M13 + source.Y * m.M23 + source.Z * m.M33 + m.M43;
            float w = source.X * m.M14 + source.Y * m.M24 + source.Z * m.M34 + m.M44;
            return new Vector3(x / w, y / w, z / w);
        }

        internal static Vector3 Subtract(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        internal static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        internal static Vector3 Normalize(Vector3 v)
        {
            float length = (float)Math.Sqrt(Dot(v, v));
            return new Vector3(v.X / length, v.Y / length, v.Z / length);
        }
    }

    /// <summary>A 4x4 matrix of floats, M{row}{column}. A value type: copies are independent.</summary>
    public struct Matrix
    {
        internal float M11, M12, M13, M14;
        internal float M21, M22, M23, M24;
        internal float M31, M32, M33, M34;
        internal float M41, M42, M43, M44;

        public static Matrix Identity
        {
            get
            {
                Matrix m = new Matrix();
                m.M11 = m.M22 = m.M33 = m.M44 = 1f;
                return m;
            }
        }

        /// <summary>
        /// The view from eye towards at, left-handed: the camera's z axis points at the target,
        /// its x axis is up x z and its y axis z x x. The eye moves to the origin.
        /// </summary>
        public static Matrix LookAtLH(Vector3 eye, Vector3 at, Vector3 up)
        {
            Vector3 zAxis = Vector3.Normalize(Vector3.Subtract(at, eye));
            Vector3 xAxis = Vector3.Normalize(Vector3.Cross(up, zAxis));
            Vector3 yAxis = Vector3.Cross(zAxis, xAxis);
            Matrix m = Identity;
            m.M11 = xAxis.X; m.M12 = yAxis.X; m.M13 = zAxis.X;
            m.M21 = xAxis.Y; m.M22 = yAxis.Y; m.M23 = zAxis.Y;
            m.M31 = xAxis.Z; m.M32 = yAxis.Z; m.M33 = zAxis.Z;
            m.M41 = -Vector3.Dot(xAxis, eye);
            m.M42 = -Vector3.Dot(yAxis, eye);
            m.M43 = -Vector3.Dot(zAxis, eye);
            return m;
        }

        /// <summary>
        /// Right-handed perspective: fieldOfViewY across the height, the camera looking down -z,
        /// depth zNear..zFar mapped to 0..1 after the divide by w = -z.
        /// </summary>
        public static Matrix PerspectiveFovRH(float fieldOfViewY, float aspectRatio, float zNear, float zFar)
        {
            float yScale = (float)(1.0 / Math.Tan(fieldOfViewY / 2.0));
            Matrix m = new Matrix();
            m.M11 = yScale / aspectRatio;
            m.M22 = yScale;
            m.M33 = zFar / (zNear - zFar);
            m.M34 = -1f;
            m.M43 = zNear * zFar / (zNear - zFar);
            return m;
        }

        /// <summary>Roll about z, then pitch about x, then yaw about y (left-handed, row vectors).</summary>
        public static Matrix RotationYawPitchRoll(float yaw, float pitch, float roll)
        {
            return RotationZ(roll) * RotationX(pitch) * RotationY(yaw);
        }

        private static Matrix RotationX(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            Matrix m = Identity;
            m.M22 = c; m.M23 = s;
            m.M32 = -s; m.M33 = c;
            return m;
        }

        private static Matrix RotationY(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            Matrix m = Identity;
            m.M11 = c; m.M13 = -s;
            m.M31 = s; m.M33 = c;
            return m;
        }

        private static Matrix RotationZ(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            Matrix m = Identity;
            m.M11 = c; m.M12 = s;
            m.M21 = -s; m.M22 = c;
            return m;
        }

        /// <summary>
        /// Replaces this matrix by its inverse: the adjugate (the transposed cofactors, built from
        /// the 2x2 minors of the top and bottom row pairs) over the determinant.
        /// </summary>
        public void Invert()
        {
            float s0 = M11 * M22 - M21 * M12;
            float s1 = M11 * M23 - M21 * M13;
            float s2 = M11 * M24 - M21 * M14;
            float s3 = M12 * M23 - M22 * M13;
            float s4 = M12 * M24 - M22 * M14;
            float s5 = M13 * M24 - M23 * M14;

            float c5 = M33 * M44 - M43 * M34;
            float c4 = M32 * M44 - M42 * M34;
            float c3 = M32 * M43 - M42 * M33;
            float c2 = M31 * M44 - M41 * M34;
            float c1 = M31 * M43 - M41 * M33;
            float c0 = M31 * M42 - M41 * M32;

            float invDet = 1f / (s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0);

            Matrix r;
            r.M11 = (M22 * c5 - M23 * c4 + M24 * c3) * invDet;
            r.M12 = (-M12 * c5 + M13 * c4 - M14 * c3) * invDet;
            r.M13 = (M42 * s5 - M43 * s4 + M44 * s3) * invDet;
            r.M14 = (-M32 * s5 + M33 * s4 - M34 * s3) * invDet;

            r.M21 = (-M21 * c5 + M23 * c2 - M24 * c1) * invDet;
            r.M22 = (M11 * c5 - M13 * c2 + M14 * c1) * invDet;
            r.M23 = (-M41 * s5 + M43 * s2 - M44 * s1) * invDet;
            r.M24 = (M31 * s5 - M33 * s2 + M34 * s1) * invDet;

            r.M31 = (M21 * c4 - M22 * c2 + M24 * c0) * invDet;
            r.M32 = (-M11 * c4 + M12 * c2 - M14 * c0) * invDet;
            r.M33 = (M41 * s4 - M42 * s2 + M44 * s0) * invDet;
            r.M34 = (-M31 * s4 + M32 * s2 - M34 * s0) * invDet;

            r.M41 = (-M21 * c3 + M22 * c1 - M23 * c0) * invDet;
            r.M42 = (M11 * c3 - M12 * c1 + M13 * c0) * invDet;
            r.M43 = (-M41 * s3 + M42 * s1 - M43 * s0) * invDet;
            r.M44 = (M31 * s3 - M32 * s1 + M33 * s0) * invDet;
            this = r;
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            Matrix r;
            r.M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41;
            r.M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42;
            r.M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43;
            r.M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44;
            r.M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41;
            r.M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42;
            r.M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43;
            r.M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44;
            r.M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41;
            r.M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42;
            r.M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43;
            r.M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44;
            r.M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41;
            r.M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42;
            r.M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43;
            r.M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44;
            return r;
        }

        public static bool operator ==(Matrix a, Matrix b)
        {
            return a.M11 == b.M11 && a.M12 == b.M12 && a.M13 == b.M13 && a.M14 == b.M14
                && a.M21 == b.M21 && a.M22 == b.M22 && a.M23 == b.M23 && a.M24 == b.M24
                && a.M31 == b.M31 && a.M32 == b.M32 && a.M33 == b.M33 && a.M34 == b.M34
                && a.M41 == b.M41 && a.M42 == b.M42 && a.M43 == b.M43 && a.M44 == b.M44;
        }

        public static bool operator !=(Matrix a, Matrix b)
        {
            return !(a == b);
        }
    }
}
