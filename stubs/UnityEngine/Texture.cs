// Stand-in for the Unity engine: Texture2D with its pixels, Sprite, Shader and Material. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		Color[] m_Pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			m_Pixels = new Color[width * height];
		}

		public int width { get; private set; }
		public int height { get; private set; }

		/// <summary>The block's pixels, row by row from its bottom-left corner.</summary>
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || x + blockWidth > width || y + blockHeight > height)
				throw new ArgumentException("Texture rectangle is out of bounds");
			var block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++)
				Array.Copy(m_Pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
			return block;
		}

		/// <summary>
		/// Only an array of exactly width*height is accepted here, while Unity also takes a longer
		/// one.
		/// </summary>
		public void SetPixels(Color[] colors)
		{
			if (colors.Length != m_Pixels.Length)
				throw new ArgumentException("Array size must be at least width*height");
			colors.CopyTo(m_Pixels, 0);
		}

		public Color GetPixel(int x, int y)
		{
			return m_Pixels[y * width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			m_Pixels[y * width + x] = color;
		}

		/// <summary>
		/// Does nothing here; Unity uploads the pixel changes to the GPU.
		/// </summary>
		public void Apply()
		{
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		/// <summary>The sprite's place in its texture.</summary>
		public Rect textureRect
		{
			get { return rect; }
		}

		/// <summary>
		/// The pivot is ignored here, unlike Unity.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			// Any name gives a shader here; Unity returns null for a shader it cannot find.
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();
		readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		/// <summary>A copy of the source's shader and properties.</summary>
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			m_Offsets = new Dictionary<string, Vector2>(source.m_Offsets);
			m_Scales = new Dictionary<string, Vector2>(source.m_Scales);
			m_Floats = new Dictionary<string, float>(source.m_Floats);
		}

		public void SetFloat(string propertyName, float value)
		{
			m_Floats[propertyName] = value;
		}

		public float GetFloat(string propertyName)
		{
			float value;
			return m_Floats.TryGetValue(propertyName, out value) ? value : 0f;
		}

		public Shader shader { get; set; }

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			m_Offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 value;
			return m_Offsets.TryGetValue(propertyName, out value) ? value : Vector2.zero;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			m_Scales[propertyName] = scale;
		}

		public Vector2 GetTextureScale(string propertyName)
		{
			Vector2 value;
			return m_Scales.TryGetValue(propertyName, out value) ? value : Vector2.one;
		}
	}
}
