#if UNITY_EDITOR || UNITY_IPHONE || UNITY_ANDROID
using System;
using SLua;
using LuaInterface;
using Spark.External;
using Spark;
public class Lua_Spark_External_SparkSDK : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Spark.External.SparkSDK o;
			o=new Spark.External.SparkSDK();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Login_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==0){
				Spark.External.SparkSDK.Login();
				return 0;
			}
			else if(argc==1){
				System.Boolean a1;
				checkType(l,1,out a1);
				Spark.External.SparkSDK.Login(a1);
				return 0;
			}
			else if(argc==2){
				System.String a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				Spark.External.SparkSDK.Login(a1,a2);
				return 0;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Logout_s(IntPtr l) {
		try {
			Spark.External.SparkSDK.Logout();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Register_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			Spark.External.SparkSDK.Register(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BindAccount_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			Spark.External.SparkSDK.BindAccount(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SwitchAccount_s(IntPtr l) {
		try {
			Spark.External.SparkSDK.SwitchAccount();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServerList_s(IntPtr l) {
		try {
			Spark.External.SparkSDK.GetServerList();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitServer_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			Spark.External.SparkSDK.InitServer(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Purchase_s(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			if(count==4){
				System.String a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.String a3;
				checkType(l,3,out a3);
				System.Int32 a4;
				checkType(l,4,out a4);
				Spark.External.SparkSDK.Purchase(a1,a2,a3,a4);
				return 0;
			}
			else if(count==5){
				System.String a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.String a3;
				checkType(l,3,out a3);
				System.Int32 a4;
				checkType(l,4,out a4);
				System.Int32 a5;
				checkType(l,5,out a5);
				Spark.External.SparkSDK.Purchase(a1,a2,a3,a4,a5);
				return 0;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SubmitRoleInfo_s(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			if(count==4){
				Spark.External.SparkSDK.GamePhase a1;
				checkEnum(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.String a3;
				checkType(l,3,out a3);
				System.String a4;
				checkType(l,4,out a4);
				Spark.External.SparkSDK.SubmitRoleInfo(a1,a2,a3,a4);
				return 0;
			}
			else if(count==7){
				Spark.External.SparkSDK.GamePhase a1;
				checkEnum(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.String a3;
				checkType(l,3,out a3);
				System.String a4;
				checkType(l,4,out a4);
				System.String a5;
				checkType(l,5,out a5);
				System.String a6;
				checkType(l,6,out a6);
				System.String a7;
				checkType(l,7,out a7);
				Spark.External.SparkSDK.SubmitRoleInfo(a1,a2,a3,a4,a5,a6,a7);
				return 0;
			}
			else{
				LuaDLL.luaL_error(l, "No matched override function to call");
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OpenURL_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			Spark.External.SparkSDK.OpenURL(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOpenUUID_s(IntPtr l) {
		try {
			System.String ret=Spark.External.SparkSDK.GetOpenUUID();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onLogout(IntPtr l) {
		try {
			SparkSDK.VoidDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onLogout=v;
			else if(op==1) Spark.External.SparkSDK.onLogout+=v;
			else if(op==2) Spark.External.SparkSDK.onLogout-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onWebClose(IntPtr l) {
		try {
			SparkSDK.VoidDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onWebClose=v;
			else if(op==1) Spark.External.SparkSDK.onWebClose+=v;
			else if(op==2) Spark.External.SparkSDK.onWebClose-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onGetServerList(IntPtr l) {
		try {
			SparkSDK.GetServerListDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onGetServerList=v;
			else if(op==1) Spark.External.SparkSDK.onGetServerList+=v;
			else if(op==2) Spark.External.SparkSDK.onGetServerList-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onInitServer(IntPtr l) {
		try {
			SparkSDK.InitServerDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onInitServer=v;
			else if(op==1) Spark.External.SparkSDK.onInitServer+=v;
			else if(op==2) Spark.External.SparkSDK.onInitServer-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onLoginError(IntPtr l) {
		try {
			SparkSDK.ErrorDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onLoginError=v;
			else if(op==1) Spark.External.SparkSDK.onLoginError+=v;
			else if(op==2) Spark.External.SparkSDK.onLoginError-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onLoginSuccess(IntPtr l) {
		try {
			SparkSDK.LoginSuccessDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onLoginSuccess=v;
			else if(op==1) Spark.External.SparkSDK.onLoginSuccess+=v;
			else if(op==2) Spark.External.SparkSDK.onLoginSuccess-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onPurchaseError(IntPtr l) {
		try {
			SparkSDK.PurchaseErrorDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onPurchaseError=v;
			else if(op==1) Spark.External.SparkSDK.onPurchaseError+=v;
			else if(op==2) Spark.External.SparkSDK.onPurchaseError-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onPurchaseSuccess(IntPtr l) {
		try {
			SparkSDK.PurchaseSuccessDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onPurchaseSuccess=v;
			else if(op==1) Spark.External.SparkSDK.onPurchaseSuccess+=v;
			else if(op==2) Spark.External.SparkSDK.onPurchaseSuccess-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onPurchaseComplete(IntPtr l) {
		try {
			SparkSDK.PurchaseCompleteDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onPurchaseComplete=v;
			else if(op==1) Spark.External.SparkSDK.onPurchaseComplete+=v;
			else if(op==2) Spark.External.SparkSDK.onPurchaseComplete-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onSMSPaySuccess(IntPtr l) {
		try {
			SparkSDK.SMSPaySuccessDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onSMSPaySuccess=v;
			else if(op==1) Spark.External.SparkSDK.onSMSPaySuccess+=v;
			else if(op==2) Spark.External.SparkSDK.onSMSPaySuccess-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onSMSPayError(IntPtr l) {
		try {
			SparkSDK.ErrorDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onSMSPayError=v;
			else if(op==1) Spark.External.SparkSDK.onSMSPayError+=v;
			else if(op==2) Spark.External.SparkSDK.onSMSPayError-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onSMSPayCancel(IntPtr l) {
		try {
			SparkSDK.VoidDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onSMSPayCancel=v;
			else if(op==1) Spark.External.SparkSDK.onSMSPayCancel+=v;
			else if(op==2) Spark.External.SparkSDK.onSMSPayCancel-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onReceiveUnhandledMessage(IntPtr l) {
		try {
			SparkSDK.ReceiveUnhandledMessageDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) Spark.External.SparkSDK.onReceiveUnhandledMessage=v;
			else if(op==1) Spark.External.SparkSDK.onReceiveUnhandledMessage+=v;
			else if(op==2) Spark.External.SparkSDK.onReceiveUnhandledMessage-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l)
	{
		getTypeTable(l,
			"Spark.External.SparkSDK");
		addMember(l,
			Login_s);
		addMember(l,
			Logout_s);
		addMember(l,
			Register_s);
		addMember(l,
			BindAccount_s);
		addMember(l,
			SwitchAccount_s);
		addMember(l,
			GetServerList_s);
		addMember(l,
			InitServer_s);
		addMember(l,
			Purchase_s);
		addMember(l,
			SubmitRoleInfo_s);
		addMember(l,
			OpenURL_s);
		addMember(l,
			GetOpenUUID_s);
		addMember(l,
			"onLogout",
			null,
			set_onLogout,
			false);
		addMember(l,
			"onWebClose",
			null,
			set_onWebClose,
			false);
		addMember(l,
			"onGetServerList",
			null,
			set_onGetServerList,
			false);
		addMember(l,
			"onInitServer",
			null,
			set_onInitServer,
			false);
		addMember(l,
			"onLoginError",
			null,
			set_onLoginError,
			false);
		addMember(l,
			"onLoginSuccess",
			null,
			set_onLoginSuccess,
			false);
		addMember(l,
			"onPurchaseError",
			null,
			set_onPurchaseError,
			false);
		addMember(l,
			"onPurchaseSuccess",
			null,
			set_onPurchaseSuccess,
			false);
		addMember(l,
			"onPurchaseComplete",
			null,
			set_onPurchaseComplete,
			false);
		addMember(l,
			"onSMSPaySuccess",
			null,
			set_onSMSPaySuccess,
			false);
		addMember(l,
			"onSMSPayError",
			null,
			set_onSMSPayError,
			false);
		addMember(l,
			"onSMSPayCancel",
			null,
			set_onSMSPayCancel,
			false);
		addMember(l,
			"onReceiveUnhandledMessage",
			null,
			set_onReceiveUnhandledMessage,
			false);
		createTypeMetatable(l, constructor, typeof(Spark.External.SparkSDK));
	}
}
#endif
