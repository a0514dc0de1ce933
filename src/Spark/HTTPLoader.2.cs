using UnityEngine;
using System.Collections.Generic;
using SLua;

namespace Spark
{
    [CustomLuaClass]
    public class HTTPLoader : EventDispatcher
    {
        public HTTPLoader(int threadCount = 1)
        {
            // At least one slot is kept; with zero slots LoadNext would never start a download.
            m_ThreadCount = Mathf.Max(1, threadCount);
        }

        int m_BytesLoaded;
        int m_NextRequestIndex;
        int m_ThreadCount = 1;
        List<Loader> m_Loaders = new List<Loader>();
        List<Request> m_Requests = new List<Request>();

        public int threadCount
        {
            get {
                return this.m_ThreadCount;
            }
            set {
                if(this.m_ThreadCount != value) {
                    var isIncrease = value > this.m_ThreadCount;
                    this.m_ThreadCount = Mathf.Max(1, value);
                    // Only a larger limit frees slots to fill now. After a decrease, running
                    // downloads finish, and no new ones start until the count drops below the
                    // limit.
                    if(isIncrease && running) {
                        this.LoadNext();
                    }
                }
            }
        }

        public int errorCount { get; private set; }
        public int requestLoaded { get; private set; }
        public int requestTotal { get; private set; }
        public int bytesLoaded
        {
            get
            {
                // Finished requests count their declared size; running ones count an estimate.
                // Example: 300 done plus one of size 1000 at progress 0.25 gives 300 + 250 = 550.
                var ret = 0;
                foreach(var loader in m_Loaders) {
                    ret += loader.req.bytesDownloaded;
                }
                return m_BytesLoaded + ret;
            }
        }
        public int bytesTotal { get; private set; }
        public bool running { get; private set; }

        public void Load(string url, int size = 0)
        {
            this.m_Requests.Add(new Request() { url = url, size = size });
            this.requestTotal = this.m_Requests.Count;

            // The first request after Complete emptied the list starts a new batch, so the
            // counters reset here.
            if(this.requestTotal == 1) {
                this.m_NextRequestIndex = 0;
                this.errorCount = this.requestLoaded = this.m_BytesLoaded = 0;
                this.bytesTotal = size;
            } else {
                this.bytesTotal += size;
            }

            if(this.running) {
                this.LoadNext();
            }
        }

        public void Start()
        {
            if(!this.running) {
                // Starting with nothing queued fires COMPLETE at once.
                if(this.requestTotal == 0) {
                    this.Complete();
                } else {
                    this.running = true;
                    Scheduler.Update(OnProgress);
                    this.LoadNext();
                }
            }
        }

        public void Stop()
        {
            if(this.m_Loaders.Count > 0) {
                foreach(var loader in this.m_Loaders) {
                    // In-flight downloads are disposed and the rest of the queue is dropped. No
                    // REQUEST_COMPLETE or ERROR fires for them.
                    loader.www.Dispose();
                }
            }
            this.Complete();
        }

        void LoadNext()
        {
            // Free slots are filled in queue order. m_NextRequestIndex only moves forward, so no
            // request starts twice.
            while(this.m_NextRequestIndex < this.m_Requests.Count
                && this.m_Loaders.Count < this.m_ThreadCount
            ) {
                var request = this.m_Requests[this.m_NextRequestIndex++];
                var loader = new WWW(request.url);
                this.m_Loaders.Add(new Loader() { www = loader, req = request });
            }
        }
        
        void Complete()
        {
            this.running = false;
            this.m_Loaders.Clear();
            this.m_Requests.Clear();
            
            Scheduler.Remove(OnProgress);
            if(this.HasEventListener(SparkEvent.COMPLETE)) {
                this.DispatchEvent(new SparkEvent(SparkEvent.COMPLETE));
            }
        }

        void OnProgress()
        {
            if(this.m_Loaders.Count == 0) {
                return;
            }

            var loaderCompleted = false;
            for(var i = 0; i < this.m_Loaders.Count; i++) {
                var loader = this.m_Loaders[i];
                var www = loader.www;
                var request = loader.req;
                var progress = www.progress;

                // Progress only rises, and PROGRESS fires only when it does.
                if(progress > request.progress) {
                    request.progress = progress;
                    request.bytesDownloaded = Mathf.FloorToInt(progress * request.size);

                    if(this.HasEventListener(ProgressEvent.PROGRESS)) {
                        this.DispatchEvent(new LoaderEvent(ProgressEvent.PROGRESS, request.url, request.progress, request.size));
                    }
                }

                if(!www.isDone) {
                    continue;
                }

                // 请求完成
                loaderCompleted = true;
                // i-- keeps the loop on the loader that shifted into slot i.
                this.m_Loaders.RemoveAt(i--);
                // The full declared size is added even on error, so bytesLoaded ends equal to
                // bytesTotal.
                this.m_BytesLoaded += request.size;
                this.requestLoaded++;

                if(string.IsNullOrEmpty(www.error)) {
                    if(this.HasEventListener(LoaderEvent.REQUEST_COMPLETE)) {
                        this.DispatchEvent(new LoaderEvent(LoaderEvent.REQUEST_COMPLETE, request.url, www.bytes));
                    }
                } else {
                    this.errorCount++;
                    if(this.HasEventListener(LoaderEvent.ERROR)) {
                        this.DispatchEvent(new LoaderEvent(LoaderEvent.ERROR, request.url, (byte[])null));
                    }
                }
            }

            // 所有请求处理完成
            if(this.requestLoaded == this.requestTotal) {
                this.Complete();
            // 有线程完成请求,剩下请求开始下载
            } else if(loaderCompleted) {
                this.LoadNext();
            }
        }

        class Request
        {
            public string url;
            public int size;
            public int bytesDownloaded;
            public float progress;
        }

        struct Loader
        {
            public WWW www;
            public Request req;
        }
    }
}
