// Stand-in for the PlayStation Mobile (PSM) SDK: Sce.PlayStation.Core's FMath and Matrix4,
// only the members Twist Pilot calls.
using System;

namespace Sce.PlayStation.Core
{
	public static class FMath
	{
		public const float PI = (float)Math.PI;
		public const float PI_OVER_2 = PI / 2.0f;
		public const float TWO_PI = PI * 2.0f;

		public static float Abs(float x) { return Math.Abs(x); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Ceiling(float x) { return (float)Math.Ceiling(x); }
		public static float Cos(float x) { return (float)Math.Cos(x); }
		public static float Sin(float x) { return (float)Math.Sin(x); }
		public static float Floor(float x) { return (float)Math.Floor(x); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Sqrt(float x) { return (float)Math.Sqrt(x); }
	}

	// Column-major 4x4 matrix: m[column * 4 + row].
	public struct Matrix4
	{
		private float[] m;

		private float this[int col, int row]
		{
			get { return m == null ? 0.0f : m[col * 4 + row]; }
			set { if (m == null) m = new float[16]; m[col * 4 + row] = value; }
		}

		public static Matrix4 Zero { get { return new Matrix4(); } }

		/// <summary>
		/// Private in this stub, whereas PSM's Matrix4 offers Identity as a public static property.
		/// Here it only seeds Translation, RotationZ and Ortho.
		/// </summary>
		private static Matrix4 Identity()
		{
			Matrix4 r = new Matrix4();
			for (int i = 0; i < 4; i++) r[i, i] = 1.0f;
			return r;
		}

		public static Matrix4 Translation(float x, float y, float z)
		{
			Matrix4 r = Identity();
			r[3, 0] = x; r[3, 1] = y; r[3, 2] = z;
			return r;
		}

		public static Matrix4 RotationZ(float radians)
		{
			Matrix4 r = Identity();
			float c = (float)Math.Cos(radians), s = (float)Math.Sin(radians);
			r[0, 0] = c; r[0, 1] = s; r[1, 0] = -s; r[1, 1] = c;
			return r;
		}

		public static Matrix4 Perspective(float fovy, float aspect, float near, float far)
		{
			Matrix4 r = new Matrix4();
			float f = 1.0f / (float)Math.Tan(fovy / 2.0f);
			r[0, 0] = f / aspect;
			r[1, 1] = f;
			r[2, 2] = (far + near) / (near - far);
			r[2, 3] = -1.0f;
			r[3, 2] = 2.0f * far * near / (near - far);
			return r;
		}

		public static Matrix4 Ortho(float left, float right, float bottom, float top, float near, float far)
		{
			Matrix4 r = Identity();
			r[0, 0] = 2.0f / (right - left);
			r[1, 1] = 2.0f / (top - bottom);
			r[2, 2] = -2.0f / (far - near);
			r[3, 0] = -(right + left) / (right - left);
			r[3, 1] = -(top + bottom) / (top - bottom);
			r[3, 2] = -(far + near) / (far - near);
			return r;
		}

		public static Matrix4 operator *(Matrix4 a, Matrix4 b)
		{
			Matrix4 r = new Matrix4();
			for (int col = 0; col < 4; col++)
				for (int row = 0; row < 4; row++)
				{
					float sum = 0.0f;
					for (int k = 0; k < 4; k++) sum += a[k, row] * b[col, k];
					r[col, row] = sum;
				}
			return r;
		}

		public static Matrix4 operator +(Matrix4 a, Matrix4 b)
		{
			Matrix4 r = new Matrix4();
			for (int i = 0; i < 16; i++) r[i / 4, i % 4] = a[i / 4, i % 4] + b[i / 4, i % 4];
			return r;
		}
	}
}

// Namespaces that the game imports without using a type from them.
namespace Sce.PlayStation.Core.Imaging { internal static class Unused { } }
namespace Sce.PlayStation.Core.Net { internal static class Unused { } }
namespace Sce.PlayStation.Core.Application { internal static class Unused { } }
namespace Sce.PlayStation.HighLevel.GameEngine2D { internal static class Unused { } }
namespace Sce.PlayStation.HighLevel.GameEngine2D.Base { internal static class Unused { } }
