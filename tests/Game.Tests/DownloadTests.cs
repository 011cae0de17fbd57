/*
 * Runs the game's download, patch, Lua request, log upload and image cache code against a local
 * HTTP server that serves the files a test writes into the served folder. Tests that need the
 * main-thread queue start a SystemManager whose game start is empty. Each test then polls with
 * WaitFor and checks the written bytes together with the server's recorded Requests and Posts.
 * Environment variables that redirect the code are set inside try and cleared in finally, so later
 * tests see the defaults.
 */
using System;
using System.Collections;
using ElteZo;
using GameUpdate;
using MelteNo;
using System.IO;
using System.Linq;
using FramePlugins.BsDiff;
using LuaInterface;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The resource update over HTTP through the game's own classes, against a server on 127.0.0.1.
	/// </summary>
	public class DownloadTests : EngineTest
	{
		/// <summary>
		/// Folder under Root that the test server answers from; tests put the files to fetch here.
		/// </summary>
		readonly string served;
		readonly HttpTestServer server;

		public DownloadTests()
		{
			served = Path.Combine(Root, "served");
			Directory.CreateDirectory(served);
			// The folder exists before the server is built over it.
			server = new HttpTestServer(served);
		}

		public override void Dispose()
		{
			server.Dispose();
			base.Dispose();
		}

		static byte[] RandomBytes(int n, int seed)
		{
			byte[] b = new byte[n];
			new System.Random(seed).NextBytes(b);
			return b;
		}

		[Fact]
		public void BsPatchAppliesABsdiffPatchWithForwardAndBackwardSeeks()
		{
			byte[] old = RandomBytes(2000, 1);
			byte[] extraA = RandomBytes(40, 2), extraB = RandomBytes(16, 3);
			byte[] head = old.Take(500).ToArray();
			head[10] ^= 0x55; head[499] ^= 0x0F;
			// new = changed old[0,500) + 40 new bytes + old[700,2000) + old[500,700) + 16 new bytes
			byte[] made = head.Concat(extraA).Concat(old.Skip(700)).Concat(old.Skip(500).Take(200)).Concat(extraB).ToArray();
			// Traced: (500,40,200) diffs new[0,500) against old[0,500), takes extraA as extra, and
			// moves the old position 500+200=700. (1300,0,-1500) diffs new[540,1840) against
			// old[700,2000), all zeros, and moves 2000-1500=500. (200,16,0) diffs old[500,700) and
			// takes extraB. The new length is 2056.
			byte[] patch = BsDiffMaker.Make(old, made, (500, 40, 200), (1300, 0, -1500), (200, 16, 0));
			string oldFile = Path.Combine(Root, "old.bin"), newFile = Path.Combine(Root, "new.bin"), patchFile = Path.Combine(Root, "p.patch");
			File.WriteAllBytes(oldFile, old);
			File.WriteAllBytes(patchFile, patch);

			// Arguments are old file, new file, patch file, in that order.
			BsPatch.Patch(new[] { oldFile, newFile, patchFile });

			Assert.Equal(made, File.ReadAllBytes(newFile));
			// The size the patcher keeps after a run is the new file's length, 2056 here.
			Assert.Equal(made.Length, BinaryPatchUtility.GetCompositeSize());

			// the package's zip comment (its channel data) as BsdiffDelegate reads it
			MemoryStream zip = new MemoryStream();
			using (ZipOutputStream z = new ZipOutputStream(zip) { IsStreamOwner = false })
			{
				z.SetComment("channel=test");
				z.PutNextEntry(new ZipEntry("a.txt"));
				z.Write(old, 0, 100);
			}
			Assert.Equal("channel=test", System.Text.Encoding.ASCII.GetString(BinaryPatchUtility.GetComment(zip)));
		}

		[Fact]
		public void LuaHttpRequestGetsAPageAndPostsABody()
		{
			File.WriteAllText(Path.Combine(served, "page.txt"), "hello from 127.0.0.1");
			using (LuaState lua = new LuaState())
			{
				// Registers GameFrameLua.HttpRequest with the Lua state before Start, so the
				// script can call its New.
				lua.LuaSetTop(0);
				lua.BeginModule(null);
				lua.BeginModule("GameFrameLua");
				lua.BeginClass(typeof(GameFrameLua.HttpRequest), typeof(System.Object)); lua.EndClass();
				lua.EndModule();
				lua.EndModule();
				lua.Start();
				lua["url"] = server.Url;
				// An empty body makes a GET; 'abc' makes a POST, which the server records in Posts
				// and answers with "ok".
				lua.DoString("get = GameFrameLua.HttpRequest.New(url .. 'page.txt', '') post = GameFrameLua.HttpRequest.New(url .. 'up', 'abc')", "req.lua");
				Assert.True(WaitFor(() => (bool)lua.DoString("return get.www.isDone and post.www.isDone", "done.lua")[0]));
				Assert.Equal(new object[] { "hello from 127.0.0.1", "ok" }, lua.DoString("return get:getBodyString(), post:getBodyString()", "body.lua"));
				Assert.Equal("abc", System.Text.Encoding.ASCII.GetString(server.Posts.Single()));
			}
		}

		// the game's main-thread queue without the game's start (StartGame loads the whole game)
		class TestSystemManager : SystemManager
		{
			/// <summary>
			/// Ends at once, so the manager only runs its queues.
			/// </summary>
			protected override IEnumerator StartGame() { yield break; }
		}

		internal static SystemManager StartSystem()
		{
			SystemManager sm = new GameObject("SystemManager").AddComponent<TestSystemManager>();
			// One engine frame, so the component has started before the test uses it.
			Engine.Step();
			return sm;
		}

		static byte[] Zip(params byte[][] entries)
		{
			MemoryStream ms = new MemoryStream();
			using (ZipOutputStream z = new ZipOutputStream(ms) { IsStreamOwner = false })
			{
				// Level 0 stores the bytes unchanged, and a fixed date keeps each header off the
				// clock, so equal entries give equal leading bytes.
				z.SetLevel(0);
				for (int i = 0; i < entries.Length; i++)
				{
					z.PutNextEntry(new ZipEntry("e" + i) { DateTime = new DateTime(2020, 1, 1) });
					z.Write(entries[i], 0, entries[i].Length);
				}
			}
			return ms.ToArray();
		}

		static uint Crc(byte[] data)
		{
			ICSharpCode.SharpZipLib.Checksum.Crc32 c = new ICSharpCode.SharpZipLib.Checksum.Crc32();
			c.Update(data);
			return (uint)c.Value;
		}

		// starts a download through the game's service and its listener wrapper; the end notice ("count/total") lands in ended[0]
		static HttpDownloadService Download(string url, string dest, int size, uint crc, string[] ended)
		{
			HttpDownloadService service = new HttpDownloadService();
			// Only the third listener records anything; it writes "count/total" once the download
			// ends, so a null ended[0] means not finished.
			service.startDownloadService(url, dest, size, 4, (c, t, d) => { }, (c, t, s) => { }, (c, t, d) => ended[0] = c + "/" + t, null, 1, crc);
			return service;
		}

		[Fact]
		public void DownloadComesInRangedPiecesIntoStorageWithItsCrc()
		{
			StartSystem();
			// 1200 KiB is 1228800 bytes: three 512 KiB pieces, the last 1048576..1228799 holding
			// only 176 KiB.
			byte[] data = RandomBytes(1200 * 1024, 7);
			File.WriteAllBytes(Path.Combine(served, "res.zip"), data);
			string dest = FrameApplication.StoragePath + "res.zip";
			string[] ended = new string[1];

			Download(server.Url + "res.zip", dest, 0, Crc(data), ended);

			Assert.True(WaitFor(() => ended[0] != null));
			// A complete download reports "1228800/1228800".
			Assert.Equal(data.Length + "/" + data.Length, ended[0]);
			Assert.Equal(data, File.ReadAllBytes(dest));
			// Sorted as strings, "bytes=1048576-…" comes before "bytes=524288-…" because '1'
			// precedes '5'. The open "bytes=0-" comes from the call with size 0.
			Assert.Equal(new[] { "bytes=0-", "bytes=0-524287", "bytes=1048576-1228799", "bytes=524288-1048575" },
				server.Requests.Where(r => r.StartsWith("GET /res.zip ")).Select(r => r.Split(' ')[2]).OrderBy(r => r).ToArray());
		}

		[Fact]
		public void ServerErrorAndWrongCrcTakeTheRetryPathToTheProxyHost()
		{
			StartSystem();
			byte[] data = RandomBytes(300 * 1024, 8);
			byte[] broken = (byte[])data.Clone();
			// One flipped byte, so the served file fails the CRC of the good data.
			broken[1000] ^= 0xFF;
			File.WriteAllBytes(Path.Combine(served, "res.zip"), broken);
			// Drops the seven-character scheme prefix and the trailing slash, leaving host:port,
			// which names the mirror folder.
			string hostPort = server.Url.Substring(7).TrimEnd('/');
			Directory.CreateDirectory(Path.Combine(served, "mirror", hostPort));
			File.WriteAllBytes(Path.Combine(served, "mirror", hostPort, "res.zip"), data);
			// The proxy setting points at host:port/mirror, so a retried request goes to
			// /mirror/host:port/res.zip, where the good copy lies.
			Environment.SetEnvironmentVariable("GAME_DOWNLOAD_PROXY", hostPort + "/mirror");
			// The server answers requests for res.zip with an error until the entry is cleared.
			server.FailPaths["res.zip"] = true;
			string errors = "";
			// The threaded log event can fire off the test thread; the lock keeps appends to
			// errors whole.
			Application.LogCallback log = (text, stack, type) => { if (type == LogType.Error) lock (data) errors += text + "\n"; };
			Application.logMessageReceivedThreaded += log;
			try
			{
				string dest = Path.Combine(PersistentPath, "update", "res.zip");   // its folder is made by the service
				string[] ended = new string[1];
				HttpDownloadService service = Download(server.Url + "res.zip", dest, 0, Crc(data), ended);

				// a server error: each of the three tries is reported to the service's exception listener
				Assert.True(WaitFor(() => errors.Contains("FlagmentManager is NULL")));
				// Three tries, one request each.
				Assert.Equal(3, server.Requests.Count(r => r.StartsWith("GET /res.zip ")));
				Assert.Contains("notifyDownloadError:发现服务器错误", errors);
				// a wrong CRC: the file is dropped and the retry changes to the proxy host
				server.FailPaths.Clear();
				service.restartDownloadService(false); // what the retry dialog's confirm does
				Assert.True(WaitFor(() => errors.Contains("验证CRC失败")));
				// A CRC failure never reaches the end listener.
				Assert.Null(ended[0]);
				Assert.False(File.Exists(dest));
				File.Delete(Path.Combine(served, "res.zip"));   // the file's own address now answers 404: the size is asked at the proxy host
				service.restartDownloadService(true);
				Assert.True(WaitFor(() => ended[0] != null));
				Assert.Equal(data, File.ReadAllBytes(dest));
				Assert.Contains(server.Requests, r => r.StartsWith("GET /mirror/" + hostPort + "/res.zip"));
			}
			finally
			{
				// Unhooked and reset even when an assert fails, so other tests neither log into
				// errors nor use the proxy.
				Application.logMessageReceivedThreaded -= log;
				Environment.SetEnvironmentVariable("GAME_DOWNLOAD_PROXY", null);
			}
		}

		[Fact]
		public void UpdateConfigEntriesAreReadAndTheirPackagesFetchedAndPatched()
		{
			StartSystem();
			// packages are zip archives (BsdiffDelegate's CRC leaves out the zip comment)
			byte[] full = Zip(RandomBytes(200 * 1024, 9)), next = Zip(RandomBytes(200 * 1024, 9), RandomBytes(64, 10));
			// One triple: diff all full.Length bytes against the old archive, copy the rest of
			// next as extra, seek 0.
			byte[] inc = BsDiffMaker.Make(full, next, (full.Length, next.Length - full.Length, 0));
			File.WriteAllBytes(Path.Combine(served, "full.pkg"), full);
			File.WriteAllBytes(Path.Combine(served, "inc.patch"), inc);
			// Three sections: a full package for game version 100 covering resource versions 1..3,
			// an increment 3 to 4, and a sub package with index 1. CRCs are written as 8 hex
			// digits and read back with base 16 below.
			File.WriteAllText(Path.Combine(served, "update.cfg"),
				"[100]\nResPkgMinVer=1\nResPkgMaxVer=3\nFullResPkgUrl=" + server.Url + "full.pkg\nFullResPkgCRC=" + Crc(full).ToString("X8") + "\nFullResPkgSize=" + full.Length + "\n" +
				"[3-4]\nBaseGameVer=100\nIncResPkgUrl=" + server.Url + "inc.patch\nIncResPkgCRC=" + Crc(inc).ToString("X8") + "\nIncResPkgSize=" + inc.Length + "\n" +
				"[4]\nBaseGameVer=100\nIndex=1\nSubResPkgUrl=" + server.Url + "sub1.pkg\nSubResPkgCRC=00000000\nSubResPkgSize=10\n");
			WWW cfgRequest = new WWW(server.Url + "update.cfg");
			Assert.True(WaitFor(() => cfgRequest.isDone));
			ResourceUpdateConfigNew config = new ResourceUpdateConfigNew();
			config.Parse(cfgRequest.text);

			ResourceUpdateConfigNew.FullConfig fullEntry = config.FindFullConfig(100);
			ResourceUpdateConfigNew.IncConfig incEntry = config.IncConfigList.Single();
			// Boxed arrays are compared element by element, so each field is checked against its
			// written value.
			Assert.Equal(new object[] { 1, 3, full.Length }, new object[] { fullEntry.MinVersion, fullEntry.MaxVersion, fullEntry.FullResourceSize });
			Assert.Equal(new object[] { 3, 4, 100 }, new object[] { incEntry.VersionFrom, incEntry.VersionTo, incEntry.BaseGameVersion });
			Assert.Equal(1, config.SubConfigList.Single().nSubResIndex);
			string fullPath = Path.Combine(PersistentPath, "full.pkg"), incPath = Path.Combine(PersistentPath, "inc.patch");
			string[] fullEnded = new string[1], incEnded = new string[1];
			Download(fullEntry.FullResourceUrl, fullPath, fullEntry.FullResourceSize, Convert.ToUInt32(fullEntry.FullResourceCrc, 16), fullEnded);
			Download(incEntry.Url, incPath, incEntry.Size, Convert.ToUInt32(incEntry.Crc, 16), incEnded);
			Assert.True(WaitFor(() => fullEnded[0] != null && incEnded[0] != null));

			string newPath = Path.Combine(PersistentPath, "next.pkg");
			uint? patched = null;
			// The list holds old, new and patch paths; the callback receives the CRC of the
			// patched file.
			BsdiffDelegate.delegate_PatchInThread(new System.Collections.ArrayList { fullPath, newPath, incPath }, crc => patched = crc);
			Assert.True(WaitFor(() => patched != null));
			Assert.Equal(Crc(next), patched.Value);
			Assert.Equal(next, File.ReadAllBytes(newPath));
		}

		[Fact]
		public void PatchingWithoutTheOldPackageCallsBackWithZero()
		{
			StartSystem();
			string oldPath = Path.Combine(PersistentPath, "missing.pkg"), newPath = Path.Combine(PersistentPath, "next.pkg"), patchPath = Path.Combine(PersistentPath, "inc.patch");
			File.WriteAllBytes(patchPath, RandomBytes(100, 11));
			uint? oldCrc = null, patched = null;

			BsdiffDelegate.delegate_GetModifiedCRCInThread(oldPath, crc => oldCrc = crc);
			BsdiffDelegate.delegate_PatchInThread(new System.Collections.ArrayList { oldPath, newPath, patchPath }, crc => patched = crc);

			Assert.True(WaitFor(() => oldCrc != null && patched != null));
			// A missing old package gives 0 both for its CRC and for the patch result.
			Assert.Equal(new uint?[] { 0, 0 }, new[] { oldCrc, patched });
		}

		[Fact]
		public void LogUploadPostsTheZippedLogs()
		{
			StartSystem();
			Environment.SetEnvironmentVariable("GAME_LOG_UPLOAD_URL", server.Url + "upload");
			try
			{
				// a log file of today in the game's log folder (Diagnostic's own writing may be shut down by an earlier test)
				string logDir = Diagnostic.Instance.logFileName + DateTime.Now.ToString("yyyy_MM_dd");
				Directory.CreateDirectory(logDir);
				File.WriteAllText(Path.Combine(logDir, "upload_test"), "a line for the upload");
				int? reported = null;
				// a fresh manager reads the upload address now, from the setting
				new LogReportMgr().ReportCurNewestLogFileToServer("uin", "openid", v => reported = v);
				Assert.True(WaitFor(() => reported != null));
				Assert.Contains("POST /upload -", server.Requests);
				byte[] body = server.Posts.Single();
				// ISO-8859-1 maps each byte to one char, so string offsets equal byte offsets in
				// the body. The zip is then cut from its "PK\3\4" signature to the last multipart
				// boundary.
				string text = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(body);
				int start = text.IndexOf("PK\u0003\u0004"), end = text.LastIndexOf("\r\n--");
				// The uploaded file name ends with the uin and openid passed to the report call.
				Assert.Contains("_uin_openid.zip", text);
				using (ZipFile zip = new ZipFile(new MemoryStream(body, start, end - start)))
				{
					ZipEntry entry = zip.GetEntry(DateTime.Now.ToString("yyyy_MM_dd") + "/upload_test");
					Assert.Equal("a line for the upload", new StreamReader(zip.GetInputStream(entry)).ReadToEnd());
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("GAME_LOG_UPLOAD_URL", null);
			}
		}

		[Fact]
		public void ImageIsDownloadedOnceThenServedFromTheCache()
		{
			StartSystem();
			// A 3 x 2 texture, so the cached result can be recognised by its width.
			File.WriteAllBytes(Path.Combine(served, "img.png"), new Texture2D(3, 2).EncodeToPNG());
			DownloadService service = new GameObject("DownloadService").AddComponent<DownloadService>();
			ImageDownloader downloader = service.GetDownloader(DownloadCacheInfo.ACTIVITY_IMAGE);
			UnityEngine.Object first = null, second = null;

			downloader.LoadFromCacheOrDownload(server.Url + "img.png", false, (u, o) => first = o);
			Assert.True(WaitFor(() => first != null));
			// Checked without waiting: a cached image reaches the callback at once.
			downloader.LoadFromCacheOrDownload(server.Url + "img.png", false, (u, o) => second = o);

			Assert.Equal(3, ((Texture2D)second).width);
			// A single GET shows that the second load was served from the cache.
			Assert.Single(server.Requests, r => r.StartsWith("GET /img.png"));
		}
	}
}
