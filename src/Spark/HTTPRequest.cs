/*
 * Sends HTTP GET and POST requests with Unity's WWW inside a coroutine and hands the outcome to a
 * callback as an HTTPResponse. The overloads funnel into three paths: Get adds fields to the query
 * string, Post with fields builds a WWWForm body, and Post with bytes sends them as they are. Each
 * path merges headers through CombineHeaders and starts Request. Request compresses the body when
 * gzip is asked for and waits up to timeout seconds. InvokeCallback then decompresses a gzip
 * response and reports an error string or "Timeout".
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using SLua;

namespace Spark
{
    [CustomLuaClass]
    public partial class HTTPRequest
    {
        [CustomLuaClass]
        public struct HTTPResponse
        {
            public byte[] bytes { get; internal set; }
            private string m_Text;
            public string text {
                get {
                    // Decoded from bytes as UTF-8 on first read and cached; stays null when bytes
                    // is null.
                    if(this.m_Text == null && this.bytes != null) {
                        this.m_Text = Encoding.UTF8.GetString(this.bytes);
                    }
                    return this.m_Text;
                }
            }

            public Dictionary<string, string> headers { get; internal set; }
            public string error { get; internal set; }
        }

        /// <summary>
        /// In seconds. It is read once when each request starts, so a change affects only later
        /// requests.
        /// </summary>
        static int m_Timeout = 20;
        public static int timeout
        {
            get { return m_Timeout; }
            set {
                if(m_Timeout == value) {
                    return;
                }
                m_Timeout = value;
            }
        }

        /// <summary>
        /// An empty table that the shorter overloads pass in place of fields.
        /// </summary>
        static readonly Hashtable NONE = new Hashtable(0);
        /// <summary>
        /// Shared by every call: CombineHeaders clears and refills it and returns this same
        /// instance.
        /// </summary>
        static Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>();
        
        public static void Get(string url, Action<HTTPResponse> callback)
        {
            Get(url, NONE, null, callback);
        }

        public static void Get(string url, Dictionary<string, string> headers, Action<HTTPResponse> callback)
        {
            Get(url, NONE, headers, callback);
        }

        public static void Get(string url, Hashtable fields, Action<HTTPResponse> callback)
        {
            Get(url, fields, null, callback);
        }

        public static void Get(string url, Hashtable fields, Dictionary<string, string> headers, Action<HTTPResponse> callback)
        {
            if(fields != null && fields.Count > 0) {
                var formString = string.Empty;
                foreach(DictionaryEntry entry in fields) {
                    // Pairs come in Hashtable enumeration order and are appended as their ToString
                    // text, each prefixed with "&".
                    formString += "&" + entry.Key.ToString() + "=" + entry.Value.ToString();
                }
                var pos = url.IndexOf("?");
                if(pos > 0) {
                    url += pos == url.Length - 1 ? formString.Substring(1) : formString;
                } else {
                    url += "?" + formString.Substring(1);
                }
            }
            SparkTools.StartCoroutine(Request(url, null, CombineHeaders(headers, null), callback));
        }

        public static void Post(string url, Action<HTTPResponse> callback)
        {
            Post(url, NONE, null, callback);
        }

        public static void Post(string url, Dictionary<string, string> headers, Action<HTTPResponse> callback)
        {
            Post(url, NONE, headers, callback);
        }

        public static void Post(string url, Hashtable fields, Action<HTTPResponse> callback)
        {
            Post(url, fields, null, callback);
        }

        public static void Post(string url, Hashtable fields, Dictionary<string, string> headers, Action<HTTPResponse> callback)
        {
            var form = new WWWForm();
            if(fields != null && fields.Count > 0) {
                foreach(DictionaryEntry entry in fields) {
                    form.AddField(entry.Key.ToString(), entry.Value.ToString());
                }
            }

            SparkTools.StartCoroutine(Request(url, form.data, CombineHeaders(headers, form.headers), callback));
        }

        public static void Post(string url, byte[] data, Action<HTTPResponse> callback)
        {
            Post(url, data, null, callback);
        }

        public static void Post(string url, byte[] data, Dictionary<string, string> headers, Action<HTTPResponse> callback)
        {
            SparkTools.StartCoroutine(Request(url, data, CombineHeaders(headers, null), callback));
        }

        static Dictionary<string, string> CombineHeaders(Dictionary<string, string> a, Hashtable b)
        {
            m_RequestHeaders.Clear();

            // Keys are upper-cased and b goes in before a. A caller's "content-type" therefore
            // replaces a form's "Content-Type" under the single key "CONTENT-TYPE".
            if(b != null) {
                foreach(DictionaryEntry entry in b) {
                    m_RequestHeaders[entry.Key.ToString().ToUpper()] = entry.Value.ToString();
                }
            }
            if(a != null) {
                foreach(var entry in a) {
                    m_RequestHeaders[entry.Key.ToUpper()] = entry.Value;
                }
            }
            return m_RequestHeaders;
        }

        static IEnumerator Request(string url, byte[] data, Dictionary<string, string> headers, Action<HTTPResponse> callback)
        {
            if(data != null && data.Length > 0) {
                // The upper-case key matches because CombineHeaders upper-cases every key. The
                // header itself is still passed to WWW alongside the compressed body.
                if(headers.ContainsKey("CONTENT-ENCODING")
                    && headers["CONTENT-ENCODING"].ToLower() == "gzip"
                ) {
                    data = Compression.Compress(data, Compression.Algorithm.GZIP);
                }
            } else {
                // An empty body becomes null, which makes WWW issue a GET; a non-empty one makes
                // it a POST.
                data = null;
            }
            
            var www = new WWW(url, data, headers);
            var timeout = DateTime.UtcNow.AddSeconds(m_Timeout);
            // Yields once per frame until WWW finishes or the deadline passes. On timeout the WWW
            // is left unfinished, and InvokeCallback reports "Timeout".
            while(!www.isDone && DateTime.UtcNow < timeout) {
                yield return null;
            }
            
            if(callback != null) {
                Scheduler.Timeout(() => InvokeCallback(callback, www));
            }
        }
        
        static void InvokeCallback(Action<HTTPResponse> callback, WWW www)
        {
            byte[] bytes = null;
            // Stays "Timeout" only when WWW never finished; otherwise error is WWW's own error,
            // which is empty or null on success.
            var error = "Timeout";
            Dictionary<string, string> header = null;

            if(www.isDone) {
                error = www.error;
                header = www.responseHeaders;
                if(string.IsNullOrEmpty(error)) {
                    var value = string.Empty;
                    // The body is decompressed when the response's CONTENT-ENCODING contains
                    // "gzip" in any case, for example "GZIP" or "x-gzip".
                    if(header.TryGetValue("CONTENT-ENCODING", out value)
                        && value.ToLower().IndexOf("gzip") >= 0
                    ) {
                        bytes = Compression.Uncompress(www.bytes, Compression.Algorithm.GZIP);
                    } else {
                        bytes = www.bytes;
                    }
                }
            }

            www.Dispose();

            callback(new HTTPResponse() { bytes = bytes, headers = header, error = error });
        }
    }
}
