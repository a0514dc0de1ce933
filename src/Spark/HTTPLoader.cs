/*
 * Downloads queued urls into files under SparkTools.assetsPath on thread-pool workers, and reports
 * progress, per-request success, errors and overall completion as events. Load queues items, Start
 * resets the counters and queues threadCount workers, and each worker takes items until _running
 * is cleared. Workers share the queue and, under _sync, the counters and per-worker dictionaries.
 * The _On handlers they call dispatch no events themselves; they enqueue actions into _handler,
 * which the static constructor's update callback runs on the main thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using UnityEngine;
using Spark.External;
using SLua;

namespace Spark
{
	[CustomLuaClass]
	public sealed partial class HTTPLoader : EventDispatcher
	{
		/// <summary>
		/// Work handed from the worker threads to the main thread, where the Scheduler runs it each
		/// frame, so events are dispatched on the main thread.
		/// </summary>
		private static readonly ConcurrentQueue<Action> _handler = new ConcurrentQueue<Action>();

		static HTTPLoader()
		{
			// Runs once for the type; each call runs every queued action in one pass, in the order
			// the workers queued them.
			Scheduler.Update(() =>
			{
				Action action;
				while (_handler.TryDequeue(out action))
					action();
			});
		}

		private struct LoadItem
		{
			public int retry;
			public string fileName;
			public string fileUrl;
		}

		private delegate void DoProgress(int id, int loaded, int total);
		private delegate void DoSuccess(int id, int total);
		private delegate void DoFailure(int id);
		
		private bool _running;
		/// <summary>
		/// Grows by one for each worker queued and is never reset. Worker ids therefore stay
		/// distinct across repeated Start calls and can key the dictionaries below.
		/// </summary>
		private int _threadId;
		private int _threadCount;
		private int _errorCount;
		private int _requestLoaded;
		private int _requestTotal;
		private int _bytesLoaded;
		private int _bytesTotal;
		private Queue _queues = Queue.Synchronized(new Queue());
		private readonly object _sync = new object();
		/// <summary>
		/// Keyed by worker id: the bytes read so far and the Content-Length of the file that worker
		/// handled last.
		/// </summary>
		private Dictionary<int, int> _progressLoaded = new Dictionary<int, int>();
		private Dictionary<int, int> _progressTotal = new Dictionary<int, int>();
		private Dictionary<int, LoadItem> _loadingItems = new Dictionary<int, LoadItem>();

		public int threadCount
		{
			get { return _threadCount; }
			set { _threadCount = value; }
		}

		public int errorCount
		{
			get { return _errorCount; }
		}

		public int requestLoaded
		{
			get { return _requestLoaded; }
		}

		public int requestTotal
		{
			get { return _requestTotal; }
		}

		public int bytesLoaded
		{
			get { return _bytesLoaded; }
		}

		public int bytesTotal
		{
			get { return _bytesTotal; }
		}

		public bool running
		{
			get { return _running; }
		}

		public HTTPLoader(int threadCount)
		{
			_threadCount = threadCount;
		}

		/// <summary>
		/// The file name in the url's path, under which the download is saved; null when it has none.
		/// </summary>
		private static string GetLoadName(string url)
		{
			Uri uri;
			return Uri.TryCreate(url, UriKind.Absolute, out uri) ? Path.GetFileName(uri.AbsolutePath) : null;
		}

		private static string GetFileFullPath(string name)
		{
			return Path.Combine(SparkTools.assetsPath, name);
		}

		public void Load(string url, int retryTimes = 0)
		{
			var name = GetLoadName(url);
			if (!string.IsNullOrEmpty(name))
			{
				var path = GetFileFullPath(name);
				FileUtil.MakeDirs(path, true);
				_queues.Enqueue(new LoadItem
				{
					retry = retryTimes,
					fileName = path,
					fileUrl = url
				});
				lock (_sync)
				{
					_requestTotal += 1;
				}
			}
		}
		
		/// <summary>
		/// Resets the counters; requestTotal counts the items queued when the batch starts.
		/// </summary>
		public void Start()
		{
			_errorCount = 0;
			_requestLoaded = 0;
			_requestTotal = _queues.Count;
			_bytesLoaded = 0;
			_bytesTotal = 0;
			_running = true;
			for (var i = 0; i < _threadCount; i++)
			{
				// The field is incremented and copied into a local, so each lambda captures its
				// own id rather than the shared field.
				var threadId = _threadId += 1;
				System.Threading.ThreadPool.QueueUserWorkItem(state => _WorkerThread(
					threadId,
				    _OnProgress,
				    _OnSuccess,
				    _OnFailure
				));
			}
		}
		
		public void Stop()
		{
			_running = false;
			// Items still queued or in flight now count as loaded. With _running cleared above,
			// workers leave at their next check.
			_requestLoaded = _requestTotal;
			lock (_sync)
			{
				foreach (var item in _loadingItems)
				{
					var loadItem = item.Value;
					if (!System.IO.File.Exists(loadItem.fileName)) continue;
					// WriteBytes deletes the existing file first. With null bytes the write then
					// fails and is only logged, so the net effect is that the partial download is
					// removed.
					FileUtil.WriteBytes(loadItem.fileName, null);
				}
			}
		}

		private void _WorkerThread(int threadId, DoProgress progress, DoSuccess success, DoFailure failure)
		{
			do
			{
				// With an empty queue, the loop goes straight back to the _running test, so a
				// worker keeps polling until _running is cleared.
				if (_queues.Count <= 0) continue;
				LoadItem item;
				try
				{
					item = (LoadItem) _queues.Dequeue();
				}
				catch (System.InvalidOperationException)
				{
					continue;
				}
				Stream stream = null;
				WebResponse rsp = null;
				try
				{
					lock (_sync)
					{
						_loadingItems[threadId] = item;
					}
					var req = HTTPRequest.CreateWebRequest(item.fileUrl);
					rsp = req.GetResponse();
					// These break statements leave the outer loop and end the worker; the finally
					// block still closes the stream and the response.
					if (!_running) break;
					lock (_sync)
					{
						_progressLoaded[threadId] = 0;
						_progressTotal[threadId] = (int) rsp.ContentLength;
					}
					var reader = rsp.GetResponseStream();
					var buffer = new byte[1024];
					if (!_running) break;
					stream = new FileStream(item.fileName, FileMode.Create, FileAccess.Write);
					do
					{
						var count = reader.Read(buffer, 0, buffer.Length);
						if (!_running) break;
						if (count > 0)
						{
							stream.Write(buffer, 0, count);
							lock (_sync)
							{
								_progressLoaded[threadId] += count;
								progress(threadId, _progressLoaded[threadId], _progressTotal[threadId]);
							}
							continue;
						}
						break;
					} while (true);
					if (!_running) break;
					stream.Close();
					// The stream is closed before success, so the file is complete when the main
					// thread later reads it for REQUEST_COMPLETE.
					success(threadId, (int) rsp.ContentLength);
				}
				catch (System.Exception)
				{
					failure(threadId);
				}
				finally
				{
					try
					{
						stream.Close();
					}
					catch(System.Exception)
					{
						// Do nothing
					}
					if (rsp != null) rsp.Close();
				}
			} while (_running);
		}

		private static int Calc(Dictionary<int, int> v)
		{
			return v.Sum(item => item.Value);
		}
		
		private void _OnProgress(int id, int loaded, int total)
		{
			string url;
			lock (_sync)
			{
				_bytesLoaded = Calc(_progressLoaded);
				_bytesTotal = Calc(_progressTotal);
				url = _loadingItems[id].fileUrl;
			}
			_handler.Enqueue(() =>
			{
				// loaded/total is the fraction of the current file; 512 of 2048 gives 0.25.
				if (HasEventListener(ProgressEvent.PROGRESS))
					DispatchEvent(new LoaderEvent(ProgressEvent.PROGRESS, url, (float)loaded / total, total));
			});
		}
		
		private void _OnFailure(int id)
		{
			lock (_sync)
			{
				if (!_running)
				{
					_loadingItems.Clear();
					return;
				}
				try
				{
					if (_loadingItems[id].retry > 0)
					{
						var item = _loadingItems[id];
						item.retry -= 1;
						// The copy with one fewer retry goes back into the queue and requestTotal
						// is unchanged, so retryTimes 2 allows up to three attempts for one
						// request.
						_queues.Enqueue(item);
					}
					else
					{
						// A failed item with no retries left counts as loaded, so the end check
						// can still match.
						_errorCount += 1;
						_requestLoaded += 1;
						var url = _loadingItems[id].fileUrl;
						_handler.Enqueue(() =>
						{
							if (HasEventListener(LoaderEvent.ERROR))
								DispatchEvent(new LoaderEvent(LoaderEvent.ERROR, url, (byte[])null));
						});
					}
					// If id has no entry, the lookup throws and the empty catch below skips the
					// bookkeeping for it.
					_loadingItems.Remove(id);
				}
				catch(System.Exception) { }
				// Once every request is accounted for, COMPLETE is sent, whether or not items
				// failed.
				if (_requestLoaded == _requestTotal)
				{
					_running = false;
					_handler.Enqueue(Complete);
				}
			}
		}
		
		private void _OnSuccess(int id, int total)
		{
			lock (_sync)
			{
				if (!_running)
				{
					_loadingItems.Clear();
					return;
				}
				_requestLoaded += 1;
				var item = _loadingItems[id];
				_loadingItems.Remove(id);
				_handler.Enqueue(() =>
				{
					if (HasEventListener(LoaderEvent.REQUEST_COMPLETE))
						DispatchEvent(new LoaderEvent(LoaderEvent.REQUEST_COMPLETE, item.fileUrl, FileUtil.ReadBytes(item.fileName)));
				});
				if (_requestLoaded == _requestTotal)
				{
					_running = false;
					// Queued after this request's own event, so listeners see REQUEST_COMPLETE
					// before COMPLETE.
					_handler.Enqueue(Complete);
				}
			}
		}

		private void Complete()
		{
			if(this.HasEventListener(SparkEvent.COMPLETE)) {
				this.DispatchEvent(new SparkEvent(SparkEvent.COMPLETE));
			}
		}
	}
}
