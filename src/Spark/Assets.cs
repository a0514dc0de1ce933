/*
 * Maps asset names to the bundle files that hold them and loads assets from those bundles, falling
 * back to Resources when no bundle is found. InitWithContent fills the name-to-bundle and
 * bundle-dependency tables from a JSON index and unloads every open bundle. The Load overloads
 * then open bundles from the local assets folder on demand, open their dependencies first, and
 * cache each one in m_UsedBundles. The LoadAsync overloads ask getBundleInfo for a download
 * location when a bundle is not cached, and deliver the result through a yield instruction,
 * objectLoaded or a callback. CreateOrUpdate writes downloaded bundle bytes into that folder.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Spark
{
	[SLua.CustomLuaClass]
	public static class Assets
	{
		/// <summary>
		/// Reports where a bundle that is not cached can be downloaded from; returning false makes
		/// the LoadAsync overloads skip the download.
		/// </summary>
		public delegate bool GetBundleInfoDelegate(string path,
			out string url, out int version, out uint crc);
		
		/// <summary>
		/// While this is null, LoadAsync does not load an indexed asset whose bundle is not cached;
		/// unindexed assets still go through Load.
		/// </summary>
		public static GetBundleInfoDelegate				getBundleInfo				= null;
		/// <summary>
		/// Held weakly, so this cache does not keep the last synchronously loaded object alive;
		/// read it through objectLoaded.
		/// </summary>
		private static System.WeakReference				m_ObjectLoaded				= null;
		/// <summary>
		/// Keys are the strings from each index entry's assets list; for a duplicate asset, the
		/// entry read later overwrites the earlier one.
		/// </summary>
		private static Dictionary<string, string>		m_Assets					= null;
		/// <summary>
		/// Only bundles with a non-empty depends list get an entry.
		/// </summary>
		private static Dictionary<string, List<string>>	m_AssetDepends				= null;
		/// <summary>
		/// Each bundle is opened once and reused until UnloadBundles clears this table.
		/// </summary>
		private static Dictionary<string, AssetBundle>	m_UsedBundles				= new Dictionary<string, AssetBundle>();
		
		static Assets()
		{
			m_Assets		= new Dictionary<string, string>();
			m_AssetDepends	= new Dictionary<string, List<string>>();
		}

		// 初始化本地的資源文件
		public static bool InitWithContentOfFile(string fileName)
		{
			bool ret = false;
			// The suffix is added only when it is missing, so "ui" and "ui.assetbundle" open the
			// same file.
			if ( !fileName.EndsWith(".assetbundle") )
			{
				fileName += ".assetbundle";
			}

			var bundle = AssetBundle.CreateFromFile(Path.Combine(SparkTools.assetsPath, fileName));
			if ( bundle != null )
			{
				// Without a text asset named __index, the tables are left unchanged and false is
				// returned.
				TextAsset index = bundle.Load("__index", typeof(TextAsset)) as TextAsset;
				if ( index != null )
				{
					ret = InitWithContent(index.text);
				}
				// The index bundle is closed once read, so a later init can open it again.
				bundle.Unload(true);
			}
			return ret;
		}
		
		/// <summary>
		/// Both tables are cleared and every open bundle is unloaded, together with the objects
		/// loaded from it, before parsing starts. An exception partway through keeps the entries
		/// added so far and returns false.
		/// </summary>
		public static bool InitWithContent(string value)
		{
			bool ret = false;

			m_Assets.Clear();
			m_AssetDepends.Clear();

			UnloadBundles(true);

			try
			{
				// The index has the form {"ui":{"assets":["btn"],"depends":["common"]}}: this maps
				// btn to the bundle ui and records that ui needs common.
				Hashtable data = (Hashtable)JSON.Parse(value);

				foreach (System.Collections.DictionaryEntry item in data)
				{
					Hashtable info = item.Value as Hashtable;
					if (info == null)
					{
						continue;
					}

					string name = item.Key.ToString();

					if (info.Contains("assets"))
					{
						ArrayList assets = info["assets"] as ArrayList;
						foreach (string assetPath in assets)
						{
							m_Assets[assetPath] = name;
						}
					}

					if (info.Contains("depends"))
					{
						ArrayList depends = info["depends"] as ArrayList;
						if (depends.Count > 0)
						{
							List<string> dependNames = new List<string>();
							foreach (string subname in depends)
							{
								dependNames.Add(subname);
							}
							m_AssetDepends.Add(name, dependNames);
						}
					}
				}

				ret = true;
			}
			catch (Exception)
			{
			}

			return ret;
		}

		/// <summary>
		/// Only the synchronous LoadAsync sets this. It returns null once the target is collected
		/// or destroyed, because a destroyed UnityEngine.Object compares equal to null.
		/// </summary>
		public static Object objectLoaded
		{
			get
			{
				if ( m_ObjectLoaded != null )
				{
					Object obj = m_ObjectLoaded.Target as Object;
					if ( obj != null )
					{
						return obj;
					}
				}

				return null;
			}
			private set
			{
				// The WeakReference is created once and then retargeted on each later set.
				if ( m_ObjectLoaded == null )
				{
					m_ObjectLoaded = new WeakReference(value);
				}
				else
				{
					m_ObjectLoaded.Target = value;
				}
			}
		}

		#region Load::Synchronization
		public static YieldInstruction LoadAsync<T>(string path)
		{
			return LoadAsync(path, typeof(T));
		}

		public static YieldInstruction LoadAsync(string path)
		{
			return LoadAsync(path, typeof(Object));
		}
		
		/// <summary>
		/// For coroutines: when the bundle must be downloaded, returns the BundleLoader.LoadWait
		/// yield and sets objectLoaded in its callback. Otherwise it returns null with objectLoaded
		/// already set. If the bundle is not cached and getBundleInfo is null or returns false, it
		/// returns null and sets nothing.
		/// </summary>
		public static YieldInstruction LoadAsync(string path, Type systemTypeInstance)
		{
			AssetBundle bundle = null;

			// Lookup uses the file name without extension, so "ui/btn.prefab" becomes "btn"; only
			// bare-name index keys match here.
			string filename = Path.GetFileNameWithoutExtension(path);
			if ( m_Assets.ContainsKey(filename) )
			{
				string bundleName = m_Assets[filename];
				if ( !m_UsedBundles.TryGetValue(bundleName, out bundle) )
				{
					string url;
					int version;
					uint crc;

					if ( getBundleInfo != null &&
						 getBundleInfo(bundleName, out url, out version, out crc) )
					{
						// The download is cached first, so its dependencies are opened before the
						// asset is read from it.
						return BundleLoader.LoadWait(url, version, crc, (AssetBundle loadedBundle) => 
						{
							UseDownloadedBundle(bundleName, loadedBundle);
							objectLoaded = Load(path, systemTypeInstance, loadedBundle);
						});
					}

					return null;
				}
			}

			// Reached for unindexed assets, where bundle stays null and Load falls back to
			// Resources, and for bundles that are already cached.
			objectLoaded = Load(path, systemTypeInstance, bundle);
			return null;
		}
		#endregion // Load::Synchronization

		#region Load::Asynchronously
		public static void LoadAsync<T>(string path, System.Action<T> callback) where T : UnityEngine.Object
		{
			LoadAsync<T>(path, typeof(T), callback);
		}

		public static void LoadAsync(string path, System.Action<Object> callback)
		{
			LoadAsync<Object>(path, typeof(Object), callback);
		}

		public static void LoadAsync(string path, System.Type systemTypeInstance, System.Action<Object> callback)
		{
			LoadAsync<Object>(path, systemTypeInstance, callback);
		}

		/// <summary>
		/// Uses the same lookup as the synchronous version, but the result always goes through
		/// callback. That happens after the download when the bundle is fetched, and through
		/// Scheduler.Timeout otherwise. If the bundle is not cached and getBundleInfo is null or
		/// returns false, callback is not invoked.
		/// </summary>
		private static void LoadAsync<T>(string path, System.Type systemTypeInstance, System.Action<T> callback) where T : UnityEngine.Object
		{
			AssetBundle bundle = null;

			string filename = Path.GetFileNameWithoutExtension(path);
			if ( m_Assets.ContainsKey(filename) )
			{
				string bundleName = m_Assets[filename];
				if ( !m_UsedBundles.TryGetValue(bundleName, out bundle) )
				{
					string url;
					int version;
					uint crc;
					
					if ( getBundleInfo != null &&
						 getBundleInfo(bundleName, out url, out version, out crc) )
					{
						BundleLoader.Load(url, version, crc, (AssetBundle loadedBundle) => 
						{
							UseDownloadedBundle(bundleName, loadedBundle);
							if ( callback != null )
							{
								// The cast as T gives null when the loaded object is not a T.
								callback(Load(path, systemTypeInstance, loadedBundle) as T);
							}
						});
					}

					return;
				}
			}

			// The asset is loaded now; only the callback is handed to Scheduler.Timeout.
			T t = Load(path, systemTypeInstance, bundle) as T;
			Scheduler.Timeout( () => 
			{
				if ( callback != null )
				{
					callback(t);
				}
			} );
		}
		#endregion // Load::Asynchronously


		public static T Load<T>(string path, AssetBundle bundle = null) where T : UnityEngine.Object
		{
			return Load(path, typeof(T), bundle) as T;
		}
		
		public static Object Load(string path)
		{
			return Load(path, typeof(Object), null);
		}
		
		public static Object Load(string path, AssetBundle bundle)
		{
			return Load(path, typeof(Object), bundle);
		}
		
		public static Object Load(string path, Type systemTypeInstance)
		{
			return Load(path, systemTypeInstance, null);
		}

		/// <summary>
		/// With no bundle given, it looks up the full path as an index key, then the file name
		/// without extension. With no bundle found, it calls Resources.Load with the extension
		/// removed.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance, AssetBundle bundle)
		{
			string assetName = null;
			if ( bundle == null )
			{
				if ( m_Assets.ContainsKey(path) )
				{
					assetName = path;
					bundle = LoadBundle(m_Assets[path]);
				}
				else
				{
					assetName = Path.GetFileNameWithoutExtension(path);
					if ( m_Assets.ContainsKey(assetName) )
					{
						bundle = LoadBundle(m_Assets[assetName]);
					}
				}
			}

			Object retObject = null;
			if ( bundle != null )
			{
				// assetName is empty only when the caller passed the bundle, so the bare file name
				// is tried first and then the full path.
				if ( String.IsNullOrEmpty(assetName) )
				{
					assetName = Path.GetFileNameWithoutExtension(path);
					if ( (retObject = bundle.Load(assetName, systemTypeInstance)) == null )
					{
						retObject = bundle.Load(path, systemTypeInstance);
					}
				}
				else
				{
					retObject = bundle.Load(assetName, systemTypeInstance);
				}
			}
			else
			{
				// Cuts at the last dot, so "ui/btn.prefab" becomes "ui/btn"; the check index > 0
				// keeps a path that starts with a dot whole.
				var index = path.LastIndexOf(".");
				retObject = Resources.Load( index > 0 ? path.Substring(0, index) : path, systemTypeInstance );
			}

			return retObject;
		}
		
		/// <summary>
		/// Dependencies are opened recursively before the bundle itself. Their return values are
		/// ignored, so a dependency that fails to open does not stop the parent from opening.
		/// </summary>
		private static AssetBundle LoadBundle(string bundleName)
		{
			AssetBundle bundle = null;
			if ( !m_UsedBundles.TryGetValue(bundleName, out bundle) )
			{
				if ( m_AssetDepends.ContainsKey(bundleName) )
				{
					List<string> depends = m_AssetDepends[bundleName];
					if ( depends.Count > 0 )
					{
						for ( int i = 0; i < depends.Count; ++i )
						{
							LoadBundle(depends[i]);
						}
					}
				}

				string path = Path.Combine(SparkTools.assetsPath, bundleName + ".assetbundle");
				// A missing file or one that does not open caches nothing, so a later call retries.
				if ( File.Exists(path) && (bundle = AssetBundle.CreateFromFile(path)) != null )
				{
					m_UsedBundles.Add(bundleName, bundle);
				}
			}
			
			return bundle;
		}

		/// <summary>
		/// Keeps a downloaded bundle and opens its dependencies, as LoadBundle does for a stored one.
		/// A failed download gives null, which is not kept, so a later load tries again.
		/// </summary>
		private static void UseDownloadedBundle(string bundleName, AssetBundle bundle)
		{
			List<string> depends;
			if ( bundle != null )
			{
				m_UsedBundles[bundleName] = bundle;
				if ( m_AssetDepends.TryGetValue(bundleName, out depends) )
				{
					depends.ForEach(depend => LoadBundle(depend));
				}
			}
		}

		#region AssetBundle::Manage
		/// <summary>
		/// Unloads the bundles but keeps the objects already loaded from them.
		/// </summary>
		public static void UnloadBundles()
		{
			UnloadBundles(false);
		}

		/// <summary>
		/// Passing true also destroys the objects loaded from these bundles, as InitWithContent
		/// does.
		/// </summary>
		public static void UnloadBundles(bool unloadAllLoadedObjects)
		{
			foreach ( AssetBundle bundle in m_UsedBundles.Values )
			{
				bundle.Unload(unloadAllLoadedObjects);
			}

			m_UsedBundles.Clear();
		}
		#endregion // AssetBundle::Manage

		#region Assets::Manage
		/// <summary>
		/// Only the file-name part is checked under the assets folder; any directory in assetPath
		/// is ignored, and no .assetbundle suffix is added.
		/// </summary>
		public static bool Exists(string assetPath)
		{
			string filename = Path.GetFileName(assetPath);
			string localFilePath = Path.Combine(SparkTools.assetsPath, filename);
			return File.Exists(localFilePath);
		}

		/// <summary>
		/// A null or empty md5 always counts as absent; otherwise the stored file's hash must match
		/// exactly, including letter case.
		/// </summary>
		public static bool Exists(string assetPath, string md5)
		{
			if ( string.IsNullOrEmpty(md5) )
			{
				return false;
			}

			string filename = Path.GetFileName(assetPath);
			string localFilePath = Path.Combine(SparkTools.assetsPath, filename);

			return md5 == FileUtil.GetMD5Hash(localFilePath);
		}
		#endregion // Assets::Manage

		/// <summary>
		/// Data longer than six bytes that starts with SPARK is uncompressed: byte 5 picks the
		/// algorithm and the payload starts at offset 6. Any other data is written as it is.
		/// </summary>
		public static void CreateOrUpdate(string assetPath, byte[] data)
		{
			// SPARKData data
			if (data.Length > 6 &&
				data[0] == 'S' && data[1] == 'P' && data[2] == 'A' && data[3] == 'R' && data[4] == 'K')
			{
				Compression.Algorithm type = (Compression.Algorithm)data[5];
				data = Compression.Uncompress(data, 6, data.Length - 6, type);
			}

			// The resulting name, file name plus .assetbundle, is the one LoadBundle opens.
			string filename = Path.GetFileNameWithoutExtension(assetPath);
			FileUtil.WriteBytes(Path.Combine(SparkTools.assetsPath, filename + ".assetbundle"), data);
		}
	}
}
