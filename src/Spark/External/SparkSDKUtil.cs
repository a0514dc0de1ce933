/*
 * Covers the Android side of SparkSDKUtil: package meta-data lookup, cached data paths, and
 * clipboard, local-notification and handled-exception calls. These calls are forwarded through
 * Callv under a "SPARK_"-prefixed function name, with their arguments in order.
 */
using System;
using UnityEngine;

namespace Spark.External
{
	public static partial class SparkSDKUtil
	{
		#region Package, Paths and Clipboard

		public static string GetPackageMetaData(string key)
		{
			// Each query result feeds the next, ending with the string stored under key in the
			// last object.
			AndroidJavaObject pkgManager = QueryPackageManager();
			AndroidJavaObject appInfo = QueryApplicationInfo(pkgManager);
			AndroidJavaObject bundle = QueryApplicationMetaData(appInfo);
			return QueryApplicationValue(bundle, key);
		}

		public static string GetPersistentDataPath()
		{
			return _dataDir;
		}

		public static string GetInternalDataPath()
		{
			return _fileDir;
		}

		public static void SetClipboardData(string content)
		{
			Callv("SPARK_SetClipboardData", content);
		}

		#endregion

		#region Local Notification
		
		public static void AddLocalNotification(int notifyId, string notifyMsg,
		                                        long timestampStart, long timestampInterval)
		{
			Callv("SPARK_AddLocalNotification", notifyId, notifyMsg, timestampStart, timestampInterval);
		}
		
		public static void RemoveLocalNotification(int notifyId)
		{
			Callv("SPARK_RemoveLocalNotification", notifyId);
		}

		#endregion

		#region Crashlytics
		
		public static void LogHandledException(Exception e)
		{
			// StackTrace is null for an exception that was never thrown, hence the empty-string
			// fallback. Only the type's short name, without its namespace, is sent.
			string stackTrace = e.StackTrace;
			Callv("SPARK_LogHandledException", 
			      e.GetType().Name, e.Message, (stackTrace != null ? stackTrace : ""));
		}
		
		public static void LogHandledException(string name, string reason, string stackTrace)
		{
			Callv("SPARK_LogHandledException", name, reason, stackTrace);
		}

		#endregion
	}
}
