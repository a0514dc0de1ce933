using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Spark {
    public static class BundleLoader {
		/// <summary>
		/// One queued request; completed is set only after its callbacks have run, and that flag is
		/// what Run waits on.
		/// </summary>
		class BundleInfo {
			public string url;
			public int version;
			public uint crc;
			public OnComplete onComplete;
			public bool completed;
			public BundleInfo(string url, int version, uint crc, OnComplete onComplete) {
				this.completed = false;
				this.url = url;
				this.version = version;
				this.crc = crc;
				this.onComplete = onComplete;
			}
			public IEnumerator Run() {
				while(!this.completed) {
					yield return null;
				}
			}
		}
		static WWW m_Loader = null;
        /// <summary>
        /// Pending requests in order; index 0 is the one m_Loader is downloading.
        /// </summary>
        static List<BundleInfo> m_BundleInfos = new List<BundleInfo>();

        public delegate void OnComplete(AssetBundle bundle);

		public static void Load(string url, int version, uint crc, OnComplete onComplete) {
			CreateBundleInfo(url, version, crc, onComplete);
		}

		/// <summary>
		/// The coroutine ends once the entry is done, even when this call joined an entry queued
		/// earlier.
		/// </summary>
		public static Coroutine LoadWait(string url, int version, uint crc, OnComplete onComplete) {
			return SparkTools.StartCoroutine(CreateBundleInfo(url, version, crc, onComplete).Run());
		}

        static BundleInfo CreateBundleInfo(string url, int version, uint crc, OnComplete onComplete) {
            foreach (BundleInfo bundleInfo in m_BundleInfos) {
                // Matching is by URL alone, so the version and crc of a later duplicate are
                // ignored.
                if (bundleInfo.url == url) {
                    if (onComplete != null) {
                        if (bundleInfo.onComplete == null) {
                            bundleInfo.onComplete = onComplete;
                        } else {
                            bundleInfo.onComplete += onComplete;
                        }
                    }
					return bundleInfo;
                }
            }
            BundleInfo newBundleInfo = new BundleInfo(url, version, crc, onComplete);
            m_BundleInfos.Add(newBundleInfo);
            // Starts this download only if nothing else is loading.
            LoadNext();
			return newBundleInfo;
        }

        static void LoadNext() {
            if (m_Loader != null)
                return;
            if (m_BundleInfos.Count > 0) {
                BundleInfo bundleInfo = m_BundleInfos[0];
                m_Loader = WWW.LoadFromCacheOrDownload(bundleInfo.url, bundleInfo.version, bundleInfo.crc);
                Scheduler.Update(OnUpdate);
            } else {
                // Stops polling once the queue is empty.
                Scheduler.Remove(OnUpdate);
            }
        }
     
        private static void OnUpdate() {
            if (!m_Loader.isDone)
                return;
            BundleInfo bundleInfo = m_BundleInfos[0];
            if (string.IsNullOrEmpty(m_Loader.error)) {
                AssetBundle assetBundle = m_Loader.assetBundle;
                if (bundleInfo.onComplete != null)
                    bundleInfo.onComplete(assetBundle);
            } else {
                // A failed download completes with no bundle, so callers learn of it.
                if (bundleInfo.onComplete != null)
                    bundleInfo.onComplete(null);
            }
			bundleInfo.completed = true;
            // Removing the head before LoadNext lets the next entry start during this same update;
            // a later request for this URL creates a new entry.
            m_BundleInfos.RemoveAt(0);
            m_Loader.Dispose();
            m_Loader = null;
            LoadNext();
        }
    }
}
