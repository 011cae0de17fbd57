using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Game.Tests
{
	/// <summary>
	/// A small HTTP server on a free 127.0.0.1 port for the download tests: GET serves the files of a
	/// folder (with Range: bytes=a-b or a-, answered 206 with Content-Range), POST stores the body and
	/// answers "ok". A path in FailPaths is answered 500; every request is noted in Requests as "METHOD /path range" ("-" for none).
	/// </summary>
	public sealed class HttpTestServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly string folder;
		public readonly string Url;
		public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
		public readonly ConcurrentQueue<byte[]> Posts = new ConcurrentQueue<byte[]>();
		public readonly ConcurrentDictionary<string, bool> FailPaths = new ConcurrentDictionary<string, bool>();

		public HttpTestServer(string folder)
		{
			this.folder = folder;
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
			}
		}

		void Answer(HttpListenerContext ctx)
		{
			HttpListenerRequest req = ctx.Request;
			HttpListenerResponse resp = ctx.Response;
			string path = Uri.UnescapeDataString(req.Url.AbsolutePath.TrimStart('/'));
			Requests.Enqueue(req.HttpMethod + " /" + path + " " + (req.Headers["Range"] ?? "-"));
			try
			{
				if (FailPaths.ContainsKey(path))
				{
					resp.StatusCode = 500;
				}
				else if (req.HttpMethod == "POST")
				{
					MemoryStream body = new MemoryStream();
					req.InputStream.CopyTo(body);
					Posts.Enqueue(body.ToArray());
					Write(resp, System.Text.Encoding.UTF8.GetBytes("ok"), 0, 2);
				}
				else
				{
					string file = Path.Combine(folder, path);
					if (!File.Exists(file))
					{
						resp.StatusCode = 404;
					}
					else
					{
						byte[] data = File.ReadAllBytes(file);
						string range = req.Headers["Range"];
						if (range != null && range.StartsWith("bytes="))
						{
							string[] ab = range.Substring(6).Split('-');
							long a = long.Parse(ab[0]);
							long b = ab[1].Length > 0 ? Math.Min(long.Parse(ab[1]), data.Length - 1) : data.Length - 1;
							resp.StatusCode = 206;
							resp.AddHeader("Content-Range", "bytes " + a + "-" + b + "/" + data.Length);
							Write(resp, data, a, b - a + 1);
						}
						else
						{
							Write(resp, data, 0, data.Length);
						}
					}
				}
				resp.Close();
			}
			catch (Exception)
			{
				try { resp.Abort(); } catch (Exception) { }
			}
		}

		static void Write(HttpListenerResponse resp, byte[] data, long offset, long count)
		{
			resp.ContentLength64 = count;
			resp.OutputStream.Write(data, (int)offset, (int)count);
		}

		public void Dispose()
		{
			listener.Stop();
			listener.Close();
		}
	}
}
