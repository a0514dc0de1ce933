/*
 * Keeps one table of localized strings, filled by InitParse from JSON nested three levels deep:
 * top-level groups, then module names, then keys that each map to an object with a "-text" field.
 * Each entry is stored under a composite key made of the module's integer enum value, an
 * underscore and the key. GetValue goes through the shared singleton, rebuilds that composite key
 * and returns the formatted text, or the key itself when the table is empty or has no entry.
 * InitParse therefore has to run before any lookup.
 */
using Assets.Scripts.Core.Utils.Text;
using UnityEngine;
using Assets.Scripts.Core.Base;
using System.Collections.Generic;
using System.Text;
namespace Assets.Scripts.Game.UI
{
    public class Lang
    {

        /// <summary>
        /// Keys have the form "N_key", where N is the integer value of a MoudleName; GetValueText
        /// and InitParse must build them the same way.
        /// </summary>
        public Dictionary<string, string> value = new Dictionary<string, string>();

        public static Lang Instance
        {
            get { return SingletonProvider<Lang>.Instance; }
        }
        /// <summary>
        /// 通过字符串获取多语言版
        /// </summary>
        /// <param name="MoudleName">moudle名字</param>
        /// <param name="key"> 检索key</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public static string GetValue(MoudleName MoudleName, string key, params object[] param)
        {
            return Instance.GetValueText(MoudleName, key, param);
        }

        private string GetValueText(MoudleName MoudleName, string key, params object[] param)
        {
            // An empty table means nothing has been parsed yet, so the raw key is shown instead of
            // failing.
            if (value.Count == 0)
            {
                Debug.LogWarning("Lang has not ready ! pls use it after AppInit");
                return key;
            }

            string result = string.Empty;
            // For example, a module whose enum value is 3 and the key "title" give "3_title".
            StringBuilder sb = new StringBuilder(((int)MoudleName).ToString());
            sb.Append('_');
            sb.Append(key);
            if (value.ContainsKey(sb.ToString()))
            {
                result = value[sb.ToString()];

                // Formatting runs only when arguments are passed, so text with literal braces
                // comes back as is when called without parameters.
                if (param != null && param.Length > 0)
                {
                    result = string.Format(result, param);
                }
                return result;
            }
            // A missing entry yields the key itself, not an empty string.
            return key;
        }

        /// <summary>
        /// 初始化解析语言表
        /// </summary>
        /// <param name="jsonvalue"></param>
        /// <returns></returns>
        public Lang InitParse(string jsonvalue)
        {
            //转换为String字典。然后转换字典
            var frametable = (Dictionary<string, object>)Json.Deserialize(jsonvalue);
            // Declared outside the loops, so when parsing a module name fails, the error log shows
            // the previously built key.
            string key = string.Empty;
            // The top-level keys are ignored; only their nested module tables are read, and those
            // casts sit outside any try, so a non-object there stops the whole parse.
            foreach (KeyValuePair<string, object> pari in frametable)
            {
                //获取moudle名字
                foreach (KeyValuePair<string, object> moudlevalue in (Dictionary<string, object>)pari.Value)
                {
                    //再来获取key 和value值
                    foreach (KeyValuePair<string, object> data in (Dictionary<string, object>)moudlevalue.Value)
                    {
                        try
                        {
                            // Module names must parse as MoudleName; entries of a module that does
                            // not are logged and skipped.
                            key = (int)System.Enum.Parse(typeof(MoudleName), moudlevalue.Key) + "_" + data.Key;
                        }
                        catch
                        {
                            Debug.LogError(key + ":" + moudlevalue.Key + ":" + data.Key);
                            continue;
                        }


                        // The first occurrence of a key wins, and later duplicates are ignored.
                        if (!value.ContainsKey(key))
                        {

                            try
                            {
                                // Entries whose value is not an object are logged and skipped, and
                                // objects without "-text" are silently left out.
                                var tem = (Dictionary<string, object>)data.Value;
                                if (tem.ContainsKey("-text"))
                                {
                                    value.Add(key, tem["-text"].ToString());
                                }
                            }
                            catch (System.Exception)
                            {
                                Debug.Log("Not found : " + key + "skiped");
                            }

                        }

                    }
                }
            }

            // Returns the same instance so the call can be chained.
            return this;
        }


    }

}
