/*
 * Unity helpers exposed to Lua: hierarchy walking and layer changes, path lookups with and without
 * a cache, view loading, reachability checks, and components and coroutines hosted on one hidden
 * persistent object. The static constructor creates that object. Its SparkBehaviour sets m_Quiting
 * on application quit, after which AddComponent and StartCoroutine return null.
 */
using System.Collections;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;
using ICSharpCode.SharpZipLib.GZip;

namespace Spark
{
	[CustomLuaClass]
	public static class SparkTools
	{
		/// <summary>
		/// Lives on the hidden object and records application quit and its own destruction in the
		/// outer class's static flags.
		/// </summary>
		class SparkBehaviour : MonoBehaviour
		{
			void OnApplicationQuit()
			{
				m_Quiting = true;
			}

			void OnDestroy()
			{
				m_Destroyed = true;
			}
		}

		public delegate void OnScreenSizeChanged(int width, int height);
		
		public static readonly string SPARK_UI = "UI";
		public static readonly string SPARK_VIEW = "SparkView";
		public static readonly string SPARK_MODULE = "SparkModule";
		public static readonly string SPARK_IGNORE = "SparkIgnore";
		public static readonly string SPARK_PROPERTY = "SparkProperty";

		static readonly GameObject m_SparkObject;
		static readonly SparkBehaviour m_SparkBehaviour;

		/// <summary>
		/// Set on quit; AddComponent and StartCoroutine return null from then on.
		/// </summary>
		static bool m_Quiting;
		static bool m_Destroyed;

		public static string version{
			get{
				return "2.1.0";
			}
		}
		public static string persistentDataPath{
			get{
				return External.SparkSDKUtil.GetPersistentDataPath();
			}
		}
		public static string internalDataPath{
			get{
				return External.SparkSDKUtil.GetInternalDataPath();
			}
		}
		public static string assetsPath{
			get{
				return Path.Combine(persistentDataPath, "SparkAssetsDownloaded");
			}
		}

		public static OnScreenSizeChanged onScreenSizeChanged = null;

		/// <summary>
		/// Runs once, on first use of the class: HideAndDontSave keeps the object out of the
		/// hierarchy and saved scenes, and DontDestroyOnLoad keeps it across scene loads.
		/// </summary>
		static SparkTools(){
			m_SparkObject = new GameObject("_Spark");
			m_SparkObject.hideFlags = HideFlags.HideAndDontSave;
			m_SparkBehaviour = m_SparkObject.AddComponent<SparkBehaviour>();
			UnityEngine.Object.DontDestroyOnLoad(m_SparkObject);
		}
		
		
		public static void Assert(string text = ""){
			throw new Exception (text);
		}

		public static void Assert(bool value, string text = ""){
			if (value == false) {
				throw new Exception (text);
			}
		}

		public static void SetActive(GameObject go, bool state){
			go.SetActive(state);
		}

		public static bool GetActive(GameObject go){
			return go.activeInHierarchy;
		}

		/// <summary>
		/// Recurses through the whole subtree, so every descendant gets the layer, not only direct
		/// children.
		/// </summary>
		public static void SetLayer(GameObject go, int layer){
			go.layer = layer;
			foreach (Transform child in go.transform) {
				SetLayer(child.gameObject, layer);
			}
		}

		/// <summary>
		/// Walks up from child through its parents; a transform counts as its own child.
		/// </summary>
		public static bool IsChild(Transform parent, Transform child){
			if (parent == null || child == null)
				return false;
			while (child != null) {
				if(child == parent) 
					return true;
				child = child.parent;
			}
			return false;
		}

		/// <summary>
		/// Parenting with false keeps the local transform values; a null parent leaves a root
		/// object.
		/// </summary>
		public static GameObject AddChild(this GameObject parent){
			var go = new GameObject();
			if (parent != null) {
				go.transform.SetParent (parent.transform, false);
				go.layer = parent.layer;
			}
			return go;
		}
		
		public static GameObject AddChild(this GameObject parent, GameObject prefab){
			var go = UnityEngine.Object.Instantiate (prefab) as GameObject;
			if (go != null && parent != null) {
				go.transform.SetParent (parent.transform, false);
				go.layer = parent.layer;
			}
			return go;
		}

		/// <summary>
		/// The name is the type name after its last dot, so UnityEngine.UI.Image gives Image; with
		/// no dot LastIndexOf returns -1 and the whole name is kept.
		/// </summary>
		public static T AddChild<T>(this GameObject parent) where T:Component{
			var go = AddChild (parent);
			var name = typeof(T).ToString();
			go.name = name.Substring(name.LastIndexOf(".")+1);
			return go.AddComponent<T>();
		}

		public static void RemoveChildren(GameObject parent){
			RemoveChildren (parent.transform);
		}
		
		/// <summary>
		/// Goes from the last index down; Object.Destroy takes effect after the current update.
		/// </summary>
		public static void RemoveChildren(Transform parent){
			for (int i = parent.childCount - 1; i >= 0; --i)
			{
				SparkTools.Destroy(parent.GetChild(i).gameObject);
			}
		}

		public static void Destroy(UnityEngine.Object obj){
			UnityEngine.Object.Destroy (obj);
		}

		public static T FindInParents<T>(GameObject go) where T : Component{
			if (go == null) return default(T);
			return FindInParents<T>(go.transform);
		}

		/// <summary>
		/// Checks t itself first, then each ancestor, and returns the first match or null.
		/// </summary>
		public static T FindInParents<T>(Transform t) where T : Component{
			if (t == null) return default(T);
			var comp = default(T);
			do{
				comp = t.GetComponent<T>();
				if(comp != null)
					break;
				t = t.parent;
			}while(t != null);
			return comp;
		}

		public static GameObject Find(GameObject parent, string path){
			if (parent != null) {
				var t = Find(parent.transform, path);
				if (t != null) {
					return t.gameObject;
				}
			}
			return null;
		}

		/// <summary>
		/// Splits on '/'; empty segments from a leading or doubled slash are skipped by the search.
		/// </summary>
		public static Transform Find(Transform parent, string path){
			var names = path.Split ('/');
			return Find (parent, names, 0, names.Length - 1);
		}

		/// <summary>
		/// Depth-first: a child matching the current segment is searched with the next one, and any
		/// other child with the same one, so segments match at any depth; for example "A/B" finds a
		/// B anywhere below an A anywhere below parent, the first in child order winning.
		/// </summary>
		static Transform Find(Transform parent, string[] names, int curIndex, int maxIndex){
			string name = null;
			while (true) {
				name = names [curIndex];
				if (name != string.Empty)
					break;
				if (++curIndex > maxIndex)
					break;
			}
			if(string.IsNullOrEmpty(name))
				return null;
			Transform curChild = null;
			bool isLastChild = curIndex == maxIndex;
			foreach (Transform child in parent) {
				if (child.name == name) {
					if (isLastChild) {
						return child;
					}
					curChild = Find(child, names, curIndex + 1, maxIndex);
				} else {
					curChild = Find(child, names, curIndex, maxIndex);
				}
				if (curChild != null)
					return curChild;
			}
			return null;
		}

		public static T FindProperty<T>(Transform root, string path, Dictionary<string, Transform> caches, Dictionary<string, string> alias) where T:Component{
			return FindProperty(typeof(T), root, path, caches, alias) as T;
		}
		
		/// <summary>
		/// Caches each found transform under the root's instance id plus the segments so far, such
		/// as "1234:Panel/Button/", and reads only direct children, unlike Find; returns the
		/// component of type t on the last transform, or null when a segment is missing.
		/// </summary>
		public static Component FindProperty(Type t, Transform root, string path, Dictionary<string, Transform> caches, Dictionary<string, string> alias){
			var names = path.Split ('/');
			var index = 0;
			var length = names.Length - 1;
			var cacheKey = root.GetInstanceID() + ":";
			// Cached prefixes are reused, the whole path included, so a child already renamed by
			// its alias is still found.
			while(index <= length){
				var key = cacheKey + names [index] + "/";
				if (!caches.ContainsKey (key))
					break;
				root = caches [cacheKey = key];
				++index;
			}
			while (index <= length) {
				var isFind = false;
				var name = names[index];
				foreach (Transform child in root) {
					if (child.name == name) {
						root = child;
						caches [cacheKey = cacheKey + name + "/"] = child;
						if (alias != null && alias.ContainsKey (name))
							child.gameObject.name = alias [name];
						isFind = true;
						break;
					}
				}
				if (!isFind)
					return null;
				++index;
			}
			return root.GetComponent(t);
		}

		/// <summary>
		/// Instantiates prefab under go, moves all its children onto go with world positions kept,
		/// takes the instance's name and destroys the emptied instance, so go itself becomes the
		/// view root.
		/// </summary>
		public static void LoadView(GameObject go, GameObject prefab){
			var newGO = AddChild (go, prefab);
			// AddChild sets only the root's layer; this fixes descendants when the prefab's layer
			// differs.
			if (prefab.layer != go.layer)
				SetLayer (newGO, go.layer);
			var dst = go.transform;
			var src = newGO.transform;
			// The cast needs a RectTransform on the prefab root; zero offsets make its edges match
			// its anchors.
			var rect = (RectTransform)src;
			rect.offsetMin = rect.offsetMax = Vector2.zero;
			// Reparenting removes the child from src, so index 0 always holds the next one.
			while (src.childCount > 0) {
				src.GetChild(0).SetParent(dst, true);
			}
			go.name = newGO.name;
			UnityEngine.Object.Destroy (newGO);
		}

		public static bool IsInternetReachable(){
			return Application.internetReachability != NetworkReachability.NotReachable;
		}

		public static bool IsInternetReachableViaCarrier(){
			return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
		}

		public static bool IsInternetReachableViaWiFi(){
			return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		public static T AddComponent<T>() where T:Component{
			return AddComponent(typeof(T)) as T;
		}

		/// <summary>
		/// Components go on the shared hidden object; returns null once quitting has begun.
		/// </summary>
		public static Component AddComponent(Type type){
			if (m_SparkObject != null && !m_Quiting) {
					return m_SparkObject.AddComponent (type);
			}
			return null;
		}

		public static void RemoveComponent<T>() where T:Component{
			RemoveComponent (typeof(T), m_SparkObject);
		}
		
		public static void RemoveComponent(Type type){
			RemoveComponent (type, m_SparkObject);
		}

		public static void RemoveComponent<T>(GameObject go) where T:Component{
			RemoveComponent (typeof(T), go);
		}
		
		/// <summary>
		/// Removes every component of the type on go, last first; a null go does nothing.
		/// </summary>
		public static void RemoveComponent(Type type, GameObject go){
			if(go != null){
				var targets = go.GetComponents(type);
				for(int i = targets.Length - 1; i >= 0; --i){
					Destroy(targets[i]);
				}
			}
		}

		/// <summary>
		/// Runs on the hidden object's behaviour, so the coroutine outlives scene loads; returns
		/// null once quitting.
		/// </summary>
		public static Coroutine StartCoroutine(IEnumerator routine){
			if (m_SparkBehaviour != null && !m_Quiting) {
				return m_SparkBehaviour.StartCoroutine(routine);
			}
			return null;
		}
		
		public static void StopCoroutine(IEnumerator routine){
			if (m_SparkBehaviour != null) {
				m_SparkBehaviour.StopCoroutine(routine);
			}
		}
	}

}
