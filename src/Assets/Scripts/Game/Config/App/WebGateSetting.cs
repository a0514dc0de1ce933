/*
 * Serializable gate and asset-server settings whose defaults are a fixed gate URL, an empty asset
 * URL, asset version 0, language zh_CN and locale CN.
 */
using System;
using Constant;

namespace Assets.Scripts.Game.Config.App
{
	[Serializable]
	public class WebGateSetting
	{
		public string GateUrl = "http://203.0.113.10:19006";
		public string AssetServerUrl = string.Empty;
		public int AssetVersion;
		public AppConstant.LocaleInfo.Language Language = AppConstant.LocaleInfo.Language.zh_CN;
		public AppConstant.LocaleInfo.Locale Locale = AppConstant.LocaleInfo.Locale.CN;
	}
}
