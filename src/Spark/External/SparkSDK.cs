/*
 * Bridges game code and the platform SDK in both directions. Outgoing calls go through Call, which
 * prefixes the method name with "SPARK_" and hands the arguments to SparkSDKUtil. Incoming
 * messages reach a hidden receiver object that the static constructor makes before it sends Init.
 * Dispatch parses each message as JSON and invokes the matching static callback field. Because the
 * class has a static constructor, the first use of any static member, even assigning a callback,
 * sets up the receiver first.
 */
using System;
using System.Collections;
using UnityEngine;
using SLua;

namespace Spark.External
{
	/// <summary>
	/// The platform SDK: sign-in, account, server, purchase and role calls go to the platform
	/// through SparkSDKUtil's native bridge. The platform answers with messages to a receiver
	/// object, and each message becomes one of the callbacks below.
	/// </summary>
	[CustomLuaClass]
	public class SparkSDK
	{
		/// <summary>
		/// Sent as its member name through ToString, for example "EnterServer", not as its number,
		/// so renaming a member changes what the platform receives.
		/// </summary>
		public enum GamePhase
		{
			CreateRole,
			EnterServer,
			LevelUp,
			ExitServer
		}

		public delegate void VoidDelegate();
		public delegate void GetServerListDelegate(string servers);
		public delegate void InitServerDelegate(string server);
		public delegate void ErrorDelegate(int code, string message);
		public delegate void LoginSuccessDelegate(string userId, string token);
		public delegate void PurchaseErrorDelegate(string productId, int code, string message);
		public delegate void PurchaseSuccessDelegate(string productId, string receipt);
		public delegate void PurchaseCompleteDelegate(string productId);
		public delegate void SMSPaySuccessDelegate(string productId);
		public delegate void ReceiveUnhandledMessageDelegate(string message);

		/// <summary>
		/// A null callback makes Dispatch drop its message; assigning with = replaces an earlier
		/// handler, while += adds to it.
		/// </summary>
		public static VoidDelegate onLogout;
		public static VoidDelegate onWebClose;
		public static GetServerListDelegate onGetServerList;
		public static InitServerDelegate onInitServer;
		public static ErrorDelegate onLoginError;
		public static LoginSuccessDelegate onLoginSuccess;
		public static PurchaseErrorDelegate onPurchaseError;
		public static PurchaseSuccessDelegate onPurchaseSuccess;
		public static PurchaseCompleteDelegate onPurchaseComplete;
		public static SMSPaySuccessDelegate onSMSPaySuccess;
		public static ErrorDelegate onSMSPayError;
		public static VoidDelegate onSMSPayCancel;
		public static ReceiveUnhandledMessageDelegate onReceiveUnhandledMessage;

		/// <summary>
		/// The same string names the receiver object and is passed to Init, so the two always
		/// agree.
		/// </summary>
		const string RECEIVER = "SparkSDK";

		/// <summary>The object the platform's messages are sent to.</summary>
		class Receiver : MonoBehaviour
		{
			/// <summary>
			/// Nothing in this code calls it directly; its name is the one passed to Init in the
			/// static constructor, so the two must stay the same.
			/// </summary>
			void OnMessage(string message)
			{
				Dispatch(message);
			}
		}

		static SparkSDK()
		{
			var receiver = new GameObject(RECEIVER);
			// Hidden and left out of saved scenes; DontDestroyOnLoad below keeps it across scene
			// loads, so messages still arrive after a scene change.
			receiver.hideFlags = HideFlags.HideAndDontSave;
			receiver.AddComponent<Receiver>();
			UnityEngine.Object.DontDestroyOnLoad(receiver);
			// Init comes last, after the receiver component exists, so a message sent right after
			// Init has somewhere to land.
			Call("Init", RECEIVER, "OnMessage");
		}

		static void Call(string method, params object[] args)
		{
			// Example: Call("Login", true) becomes SparkSDKUtil.CallStatic("SPARK_Login", [true]).
			SparkSDKUtil.CallStatic("SPARK_" + method, args);
		}

		public static void Login()
		{
			Call("Login");
		}

		/// <summary>With auto, the platform signs in with the last account without asking.</summary>
		public static void Login(bool auto)
		{
			Call("Login", auto);
		}

		public static void Login(string account, string password)
		{
			Call("Login", account, password);
		}

		public static void Logout()
		{
			Call("Logout");
		}

		public static void Register(string account, string password)
		{
			Call("Register", account, password);
		}

		public static void BindAccount(string account, string password, string email)
		{
			Call("BindAccount", account, password, email);
		}

		public static void SwitchAccount()
		{
			Call("SwitchAccount");
		}

		public static void GetServerList()
		{
			Call("GetServerList");
		}

		public static void InitServer(string server)
		{
			Call("InitServer", server);
		}

		public static void Purchase(string productId, string productName, string extra, int price)
		{
			// A count of 1 is sent when none is given.
			Purchase(productId, productName, extra, price, 1);
		}

		public static void Purchase(string productId, string productName, string extra, int price, int count)
		{
			Call("Purchase", productId, productName, extra, price, count);
		}

		public static void SubmitRoleInfo(GamePhase phase, string roleId, string roleName, string serverId)
		{
			// Both overloads reach the same native name, SPARK_SubmitRoleInfo, one with four
			// string arguments and one with seven.
			Call("SubmitRoleInfo", phase.ToString(), roleId, roleName, serverId);
		}

		public static void SubmitRoleInfo(GamePhase phase, string roleId, string roleName, string roleLevel,
			string serverId, string serverName, string extra)
		{
			Call("SubmitRoleInfo", phase.ToString(), roleId, roleName, roleLevel, serverId, serverName, extra);
		}

		public static void OpenURL(string url)
		{
			Call("OpenURL", url);
		}

		public static string GetOpenUUID()
		{
			// Goes to SparkSDKUtil directly, with the prefix written out, because Call returns
			// nothing.
			return SparkSDKUtil.CallStatic<string>("SPARK_GetOpenUUID", new object[0]);
		}

		/// <summary>
		/// A message is a JSON object whose "type" names the callback; a message of another type goes
		/// to onReceiveUnhandledMessage.
		/// </summary>
		static void Dispatch(string message)
		{
			// A parse failure throws out of Dispatch. Valid JSON that is not an object becomes an
			// empty table, and its null type falls to the default case.
			var data = JSON.Parse(message) as Hashtable ?? new Hashtable();
			// Fields are read with as string, so a missing field, or one of another JSON type,
			// reaches the callback as null.
			var productId = data["productId"] as string;
			// Convert.ToInt32 turns a missing code into 0. A number parsed as a long outside the
			// int range throws, and a double is rounded.
			var code = Convert.ToInt32(data["code"]);
			var text = data["message"] as string;
			switch (data["type"] as string)
			{
				case "logout": if (onLogout != null) onLogout(); break;
				case "webClose": if (onWebClose != null) onWebClose(); break;
				case "serverList": if (onGetServerList != null) onGetServerList(data["servers"] as string); break;
				case "initServer": if (onInitServer != null) onInitServer(data["server"] as string); break;
				case "loginError": if (onLoginError != null) onLoginError(code, text); break;
				case "loginSuccess": if (onLoginSuccess != null) onLoginSuccess(data["userId"] as string, data["token"] as string); break;
				case "purchaseError": if (onPurchaseError != null) onPurchaseError(productId, code, text); break;
				case "purchaseSuccess": if (onPurchaseSuccess != null) onPurchaseSuccess(productId, data["receipt"] as string); break;
				case "purchaseComplete": if (onPurchaseComplete != null) onPurchaseComplete(productId); break;
				case "smsPaySuccess": if (onSMSPaySuccess != null) onSMSPaySuccess(productId); break;
				case "smsPayError": if (onSMSPayError != null) onSMSPayError(code, text); break;
				case "smsPayCancel": if (onSMSPayCancel != null) onSMSPayCancel(); break;
				default: if (onReceiveUnhandledMessage != null) onReceiveUnhandledMessage(message); break;
			}
		}
	}
}
