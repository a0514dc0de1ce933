// Stand-in for the Unity engine: Application, Time, Debug, the platform enums and the script attributes.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isEditor
		{
			// Always true in this stub; Unity gives true only inside the editor.
			get { return true; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static RuntimePlatform platform
		{
			// Fixed in this stub; Unity reports the platform that is actually running.
			get { return RuntimePlatform.LinuxEditor; }
		}

		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static string identifier = "com.example.game";
		public static string version = "1.0.0";

		/// <summary>The data folders; the host sets them.</summary>
		public static string dataPath { get; set; }
		public static string persistentDataPath { get; set; }
		public static string streamingAssetsPath { get; set; }
		public static string temporaryCachePath { get; set; }

		/// <summary>Asks the host to stop running frames.</summary>
		public static void Quit()
		{
			// Only sets a flag for the host loop; Unity ignores Quit in the editor and closes a
			// built player.
			PlayerLoop.quitRequested = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static bool isDebugBuild
		{
			get { return true; }
		}

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine(exception);
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	/// <summary>AddComponent adds the required components first.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type0, m_Type1, m_Type2;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}

		public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent)
		{
			m_Type1 = requiredComponent2;
		}

		public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) : this(requiredComponent, requiredComponent2)
		{
			m_Type2 = requiredComponent3;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Empty in this stub, unlike Unity's SceneManager, which loads and manages scenes.
	/// </summary>
	public static class SceneManager
	{
	}
}
