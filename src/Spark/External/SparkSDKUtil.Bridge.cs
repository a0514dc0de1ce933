using UnityEngine;

namespace Spark.External
{
	/// <summary>
	/// The native bridge: calls reach the platform's side of the SDK through the engine's Android
	/// bridge, and package queries go to the platform's package manager.
	/// </summary>
	public static partial class SparkSDKUtil
	{
		const string BRIDGE_CLASS = "spark.external.SparkSDKUtil";
		const int GET_SIGNATURES = 64;
		const int GET_META_DATA = 128;

		static AndroidJavaObject currentActivity
		{
			get { return new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"); }
		}

		static string _dataDir
		{
			get { return currentActivity.Call<AndroidJavaObject>("getExternalFilesDir", (object)null).Call<string>("getAbsolutePath"); }
		}

		static string _fileDir
		{
			get { return currentActivity.Call<AndroidJavaObject>("getFilesDir").Call<string>("getAbsolutePath"); }
		}

		/// <summary>Calls a method of the current activity.</summary>
		public static void Call(string method, object[] args)
		{
			currentActivity.Call(method, args);
		}

		/// <summary>Calls a static method of the SDK's bridge class.</summary>
		public static void CallStatic(string method, object[] args)
		{
			new AndroidJavaClass(BRIDGE_CLASS).CallStatic(method, args);
		}

		/// <summary>Calls a static method of the SDK's bridge class and gives its answer.</summary>
		public static T CallStatic<T>(string method, object[] args)
		{
			return new AndroidJavaClass(BRIDGE_CLASS).CallStatic<T>(method, args);
		}

		static void Callv(string method, params object[] args)
		{
			CallStatic(method, args);
		}

		public static string GetPackageName()
		{
			return currentActivity.Call<string>("getPackageName");
		}

		public static string GetPackageVersion()
		{
			return QueryPackageManager().Call<AndroidJavaObject>("getPackageInfo", GetPackageName(), 0).Get<string>("versionName");
		}

		public static string GetPackagePath()
		{
			return currentActivity.Call<string>("getPackageCodePath");
		}

		/// <summary>The first signing certificate as characters; empty when the package has none.</summary>
		public static string GetPackageSignature()
		{
			var signatures = QueryPackageManager().Call<AndroidJavaObject>("getPackageInfo", GetPackageName(), GET_SIGNATURES)
				.Get<AndroidJavaObject[]>("signatures");
			return signatures.Length > 0 ? signatures[0].Call<string>("toCharsString") : string.Empty;
		}

		static AndroidJavaObject QueryPackageManager()
		{
			return currentActivity.Call<AndroidJavaObject>("getPackageManager");
		}

		static AndroidJavaObject QueryApplicationInfo(AndroidJavaObject pkgManager)
		{
			return pkgManager.Call<AndroidJavaObject>("getApplicationInfo", GetPackageName(), GET_META_DATA);
		}

		static AndroidJavaObject QueryApplicationMetaData(AndroidJavaObject appInfo)
		{
			return appInfo.Get<AndroidJavaObject>("metaData");
		}

		static string QueryApplicationValue(AndroidJavaObject bundle, string key)
		{
			return bundle.Call<string>("getString", key);
		}
	}
}
