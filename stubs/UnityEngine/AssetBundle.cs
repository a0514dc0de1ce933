// Stand-in for the Unity engine: asset bundles (zip archives, one entry per asset path), TextAsset and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		public TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_Bytes = bytes;
		}

		public byte[] bytes
		{
			get { return m_Bytes; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(m_Bytes); }
		}

		internal static bool Loads(Type type)
		{
			return type == null || type.IsAssignableFrom(typeof(TextAsset));
		}

		internal static TextAsset FromFile(string path)
		{
			return new TextAsset(Path.GetFileNameWithoutExtension(path), File.ReadAllBytes(path));
		}
	}

	public class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>();
		readonly List<Object> m_Loaded = new List<Object>();
		/// <summary>The names of the bundles open now; as in Unity, one can't open again until it is unloaded.</summary>
		static readonly HashSet<string> s_Open = new HashSet<string>();

		AssetBundle()
		{
		}

		/// <summary>Null when the data is not a bundle, or a bundle of that name is already open.</summary>
		internal static AssetBundle FromBytes(byte[] data, string name)
		{
			if (s_Open.Contains(name))
				return null;
			try
			{
				var bundle = new AssetBundle();
				bundle.name = name;
				using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
				{
					foreach (var entry in zip.Entries)
					{
						var content = new MemoryStream();
						using (var stream = entry.Open())
							stream.CopyTo(content);
						bundle.m_Entries[entry.FullName] = content.ToArray();
					}
				}
				s_Open.Add(name);
				return bundle;
			}
			catch (InvalidDataException)
			{
				return null;
			}
		}

		/// <summary>Null when the file is missing, is not a bundle or is already open.</summary>
		public static AssetBundle CreateFromFile(string path)
		{
			return File.Exists(path) ? FromBytes(File.ReadAllBytes(path), Path.GetFileNameWithoutExtension(path)) : null;
		}

		/// <summary>The entry whose path is name, or whose file name without extension is name; null when none is.</summary>
		public Object Load(string name, Type type)
		{
			if (!TextAsset.Loads(type))
				return null;
			byte[] bytes;
			if (!m_Entries.TryGetValue(name, out bytes))
			{
				foreach (var entry in m_Entries)
				{
					if (Path.GetFileNameWithoutExtension(entry.Key) == name)
					{
						bytes = entry.Value;
						break;
					}
				}
			}
			if (bytes == null)
				return null;
			var asset = new TextAsset(Path.GetFileNameWithoutExtension(name), bytes);
			m_Loaded.Add(asset);
			return asset;
		}

		/// <summary>With true, the objects loaded from the bundle are destroyed too.</summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
				foreach (var asset in m_Loaded)
					DestroyImmediate(asset);
			m_Loaded.Clear();
			m_Entries.Clear();
			s_Open.Remove(name);
			DestroyImmediate(this);
		}
	}

	public static class Resources
	{
		/// <summary>The file at path, with any extension, under the Resources folder; null when absent.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			var folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
			if (!TextAsset.Loads(systemTypeInstance) || !Directory.Exists(folder))
				return null;
			foreach (var file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
				if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(path))
					return TextAsset.FromFile(file);
			return null;
		}
	}
}
