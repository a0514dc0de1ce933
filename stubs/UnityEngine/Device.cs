// Stand-in for the Unity engine: the clipboard (TextEditor, GUIUtility) and the Android bridge to a plain device.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public static class GUIUtility
	{
		/// <summary>The machine's clipboard.</summary>
		public static string systemCopyBuffer { get; set; }
	}

	public class TextEditor
	{
		public GUIContent content = new GUIContent(string.Empty);
		string m_Selection = string.Empty;

		/// <summary>Focusing selects all the text.</summary>
		public void OnFocus()
		{
			m_Selection = content.text;
		}

		/// <summary>Puts the selected text on the clipboard.</summary>
		public void Copy()
		{
			GUIUtility.systemCopyBuffer = m_Selection;
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		internal readonly string m_ClassName;
		internal readonly Dictionary<string, object> m_Fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
			m_ClassName = className;
		}

		public void Call(string methodName, params object[] args)
		{
			AndroidDevice.Invoke(this, methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)AndroidDevice.Invoke(this, methodName, args);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			AndroidDevice.Invoke(this, methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)AndroidDevice.Invoke(this, methodName, args);
		}

		public T Get<T>(string fieldName)
		{
			object value;
			m_Fields.TryGetValue(fieldName, out value);
			return (T)value;
		}

		public T GetStatic<T>(string fieldName)
		{
			return m_ClassName == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity"
				? (T)(object)new AndroidJavaObject("android.app.Activity") : default(T);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	/// <summary>
	/// The device behind the Android bridge: it answers package queries from Application, keeps the
	/// clipboard text, holds the local notifications and logs handled exceptions. Its platform
	/// services are not signed in and take no payment: a login answers with a login error and a
	/// purchase with a purchase error, as messages to the SDK's receiver. Other calls get nothing.
	/// </summary>
	public static class AndroidDevice
	{
		/// <summary>The local notifications added and not removed, by id.</summary>
		public static readonly Dictionary<int, string> notifications = new Dictionary<int, string>();

		/// <summary>The device's id, made once.</summary>
		public static readonly string uuid = Guid.NewGuid().ToString();

		static string s_ReceiverObject, s_ReceiverMethod;

		/// <summary>Sends a message to the game, as the platform does, to the receiver the SDK set up.</summary>
		public static void UnitySendMessage(string message)
		{
			var receiver = s_ReceiverObject == null ? null : GameObject.Find(s_ReceiverObject);
			if (receiver != null)
				receiver.SendMessage(s_ReceiverMethod, message);
		}

		static AndroidJavaObject New(string className, string field, object value)
		{
			var o = new AndroidJavaObject(className);
			o.m_Fields[field] = value;
			return o;
		}

		static AndroidJavaObject Folder(string path)
		{
			Directory.CreateDirectory(path);
			return New("java.io.File", "path", path);
		}

		internal static object Invoke(AndroidJavaObject target, string method, object[] args)
		{
			switch (method)
			{
				case "getPackageName":
					return Application.identifier;
				case "getPackageCodePath":
					return Application.dataPath;
				case "getPackageManager":
					return new AndroidJavaObject("android.content.pm.PackageManager");
				case "getPackageInfo":
					var info = New("android.content.pm.PackageInfo", "versionName", Application.version);
					info.m_Fields["signatures"] = new AndroidJavaObject[0];
					return info;
				case "getApplicationInfo":
					return New("android.content.pm.ApplicationInfo", "metaData", new AndroidJavaObject("android.os.Bundle"));
				case "getExternalFilesDir":
					return Folder(Application.persistentDataPath);
				case "getFilesDir":
					return Folder(Path.Combine(Path.GetDirectoryName(Application.persistentDataPath), "Internal"));
				case "getAbsolutePath":
					return target.Get<string>("path");
				case "SPARK_SetClipboardData":
					GUIUtility.systemCopyBuffer = (string)args[0];
					return null;
				case "SPARK_AddLocalNotification":
					notifications[(int)args[0]] = (string)args[1];
					return null;
				case "SPARK_RemoveLocalNotification":
					notifications.Remove((int)args[0]);
					return null;
				case "SPARK_Init":
					s_ReceiverObject = (string)args[0];
					s_ReceiverMethod = (string)args[1];
					return null;
				case "SPARK_GetOpenUUID":
					return uuid;
				case "SPARK_Login":
					UnitySendMessage("{\"type\": \"loginError\", \"code\": 1, \"message\": \"not signed in\"}");
					return null;
				case "SPARK_Purchase":
					UnitySendMessage("{\"type\": \"purchaseError\", \"productId\": " + System.Text.Json.JsonSerializer.Serialize(args[0]) + ", \"code\": 2, \"message\": \"unpaid\"}");
					return null;
				case "SPARK_LogHandledException":
					Debug.Log("Handled exception: " + string.Join(" | ", args));
					return null;
				default:
					return null;
			}
		}
	}
}
