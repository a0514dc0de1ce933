using UnityEngine;

namespace Utlis
{
	/// <summary>
	/// Easing and geometry helpers. Each easing goes from start (value 0) to end (value 1).
	/// </summary>
	public class Mathfx
	{
		/// <summary>Eases in and out: slow at both ends.</summary>
		public static float Hermite(float start, float end, float value)
		{
			return Mathf.LerpUnclamped(start, end, value * value * (3.0f - 2.0f * value));
		}

		/// <summary>Eases out along a quarter sine: fast at the start, slow at the end.</summary>
		public static float Sinerp(float start, float end, float value)
		{
			return Mathf.LerpUnclamped(start, end, Mathf.Sin(value * Mathf.PI * 0.5f));
		}

		/// <summary>Eases in along a quarter cosine: slow at the start, fast at the end.</summary>
		public static float Coserp(float start, float end, float value)
		{
			return Mathf.LerpUnclamped(start, end, 1.0f - Mathf.Cos(value * Mathf.PI * 0.5f));
		}

		/// <summary>Overshoots the end, then settles on it with a damped swing.</summary>
		public static float Berp(float start, float end, float value)
		{
			value = Mathf.Clamp01(value);
			value = 1.0f - Mathf.Pow(1.0f - value, 2.0f) * Mathf.Cos(value * Mathf.PI * 2.5f);
			return start + (end - start) * value;
		}

		public static float SmoothStep(float start, float end, float value)
		{
			return Mathf.SmoothStep(start, end, value);
		}

		public static float Lerp(float start, float end, float value)
		{
			return Mathf.Lerp(start, end, value);
		}

		/// <summary>Bounces from 0 back to 0, each bounce lower than the one before.</summary>
		public static float Bounce(float x)
		{
			return Mathf.Abs(Mathf.Sin(3.0f * Mathf.PI * x) * (1.0f - x));
		}

		/// <summary>Interpolates angles in degrees the short way round 360.</summary>
		public static float Clerp(float start, float end, float value)
		{
			float diff = Mathf.Repeat(end - start + 180.0f, 360.0f) - 180.0f;
			return start + diff * value;
		}

		public static bool Approx(float val, float about, float range)
		{
			return Mathf.Abs(val - about) <= range;
		}

		public static bool Approx(Vector3 val, Vector3 about, float range)
		{
			return (val - about).sqrMagnitude <= range * range;
		}

		/// <summary>The point of the infinite line through lineStart and lineEnd closest to point.</summary>
		public static Vector3 NearestPoint(Vector3 lineStart, Vector3 lineEnd, Vector3 point)
		{
			Vector3 direction = (lineEnd - lineStart).normalized;
			return lineStart + direction * Vector3.Dot(point - lineStart, direction);
		}

		/// <summary>The point of the segment from lineStart to lineEnd closest to point.</summary>
		public static Vector3 NearestPointStrict(Vector3 lineStart, Vector3 lineEnd, Vector3 point)
		{
			Vector3 line = lineEnd - lineStart;
			float length = line.magnitude;
			if (length == 0)
				return lineStart;
			Vector3 direction = line / length;
			return lineStart + direction * Mathf.Clamp(Vector3.Dot(point - lineStart, direction), 0.0f, length);
		}
	}
}
