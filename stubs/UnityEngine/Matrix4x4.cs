// Stand-in for UnityEngine.Matrix4x4: a column-major 4x4 transform matrix with the engine's math
// for what the game calls (TRS, product, position, rotation, scale).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the sixteen elements in the engine's column-major layout, with its indexing, TRS,
	/// product and point transform; rotation is worked out here from the columns with the scale
	/// divided out, by the trace method. The hash mixes only the diagonal and translation elements,
	/// where the engine mixes all four columns, so matrices that differ only elsewhere share a hash
	/// here, though equal matrices still hash alike.
	/// </summary>
	public struct Matrix4x4 : IEquatable<Matrix4x4>
	{
		public float m00, m10, m20, m30;

		public float m01, m11, m21, m31;

		public float m02, m12, m22, m32;

		public float m03, m13, m23, m33;

		public float this[int row, int column]
		{
			get { return this[row + column * 4]; }
			set { this[row + column * 4] = value; }
		}

		/// <summary>Element by index, column after column.</summary>
		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return m00; case 1: return m10; case 2: return m20; case 3: return m30;
					case 4: return m01; case 5: return m11; case 6: return m21; case 7: return m31;
					case 8: return m02; case 9: return m12; case 10: return m22; case 11: return m32;
					case 12: return m03; case 13: return m13; case 14: return m23; case 15: return m33;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: m00 = value; break; case 1: m10 = value; break; case 2: m20 = value; break; case 3: m30 = value; break;
					case 4: m01 = value; break; case 5: m11 = value; break; case 6: m21 = value; break; case 7: m31 = value; break;
					case 8: m02 = value; break; case 9: m12 = value; break; case 10: m22 = value; break; case 11: m32 = value; break;
					case 12: m03 = value; break; case 13: m13 = value; break; case 14: m23 = value; break; case 15: m33 = value; break;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
		}

		/// <summary>Translation, rotation and scale: scales, then rotates, then moves.</summary>
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			var m = new Matrix4x4();
			Vector3 x = rotation * new Vector3(scale.x, 0f, 0f);
			Vector3 y = rotation * new Vector3(0f, scale.y, 0f);
			Vector3 z = rotation * new Vector3(0f, 0f, scale.z);
			m.m00 = x.x; m.m10 = x.y; m.m20 = x.z;
			m.m01 = y.x; m.m11 = y.y; m.m21 = y.z;
			m.m02 = z.x; m.m12 = z.y; m.m22 = z.z;
			m.m03 = position.x; m.m13 = position.y; m.m23 = position.z;
			m.m33 = 1f;
			return m;
		}

		public static Matrix4x4 operator *(Matrix4x4 lhs, Matrix4x4 rhs)
		{
			var m = new Matrix4x4();
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < 4; column++)
				{
					float sum = 0f;
					for (int k = 0; k < 4; k++)
					{
						sum += lhs[row, k] * rhs[k, column];
					}
					m[row, column] = sum;
				}
			}
			return m;
		}

		public Vector3 GetPosition()
		{
			return new Vector3(m03, m13, m23);
		}

		/// <summary>The length of each of the first three columns.</summary>
		public Vector3 lossyScale => new Vector3(new Vector3(m00, m10, m20).magnitude, new Vector3(m01, m11, m21).magnitude, new Vector3(m02, m12, m22).magnitude);

		/// <summary>The rotation of a TRS matrix, with the scale divided out.</summary>
		public Quaternion rotation
		{
			get
			{
				Vector3 s = lossyScale;
				float r00 = m00 / s.x, r10 = m10 / s.x, r20 = m20 / s.x;
				float r01 = m01 / s.y, r11 = m11 / s.y, r21 = m21 / s.y;
				float r02 = m02 / s.z, r12 = m12 / s.z, r22 = m22 / s.z;
				float trace = r00 + r11 + r22;
				Quaternion q;
				if (trace > 0f)
				{
					float k = MathF.Sqrt(trace + 1f) * 2f;
					q = new Quaternion((r21 - r12) / k, (r02 - r20) / k, (r10 - r01) / k, k / 4f);
				}
				else if (r00 > r11 && r00 > r22)
				{
					float k = MathF.Sqrt(1f + r00 - r11 - r22) * 2f;
					q = new Quaternion(k / 4f, (r01 + r10) / k, (r02 + r20) / k, (r21 - r12) / k);
				}
				else if (r11 > r22)
				{
					float k = MathF.Sqrt(1f + r11 - r00 - r22) * 2f;
					q = new Quaternion((r01 + r10) / k, k / 4f, (r12 + r21) / k, (r02 - r20) / k);
				}
				else
				{
					float k = MathF.Sqrt(1f + r22 - r00 - r11) * 2f;
					q = new Quaternion((r02 + r20) / k, (r12 + r21) / k, k / 4f, (r10 - r01) / k);
				}
				return q;
			}
		}

		public bool Equals(Matrix4x4 other)
		{
			for (int i = 0; i < 16; i++)
			{
				if (!this[i].Equals(other[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override bool Equals(object other)
		{
			return other is Matrix4x4 matrix && Equals(matrix);
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(m00, m11, m22, m03, m13, m23);
		}

		/// <summary>Transforms a point, with the projective divide.</summary>
		public Vector3 MultiplyPoint(Vector3 p)
		{
			float x = m00 * p.x + m01 * p.y + m02 * p.z + m03;
			float y = m10 * p.x + m11 * p.y + m12 * p.z + m13;
			float z = m20 * p.x + m21 * p.y + m22 * p.z + m23;
			float w = 1f / (m30 * p.x + m31 * p.y + m32 * p.z + m33);
			return new Vector3(x * w, y * w, z * w);
		}
	}
}
