using System;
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
		readonly string served;
		readonly HttpTestServer server;

		public DownloadTests()
		{
			served = Path.Combine(Root, "served");
			Directory.CreateDirectory(served);
			server = new HttpTestServer(served);
		}

		public override void Dispose()
		{
			server.Dispose();
			base.Dispose();
		}

		// frames, in real time, until cond holds (the downloads run on threads)
		static bool WaitFor(Func<bool> cond, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!cond())
			{
				if (DateTime.Now > end) return false;
				Engine.Step();
				System.Threading.Thread.Sleep(5);
			}
			return true;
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
			byte[] patch = BsDiffMaker.Make(old, made, (500, 40, 200), (1300, 0, -1500), (200, 16, 0));
			string oldFile = Path.Combine(Root, "old.bin"), newFile = Path.Combine(Root, "new.bin"), patchFile = Path.Combine(Root, "p.patch");
			File.WriteAllBytes(oldFile, old);
			File.WriteAllBytes(patchFile, patch);

			BsPatch.Patch(new[] { oldFile, newFile, patchFile });

			Assert.Equal(made, File.ReadAllBytes(newFile));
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
				lua.LuaSetTop(0);
				lua.BeginModule(null);
				lua.BeginModule("GameFrameLua");
				lua.BeginClass(typeof(GameFrameLua.HttpRequest), typeof(System.Object)); lua.EndClass();
				lua.EndModule();
				lua.EndModule();
				lua.Start();
				lua["url"] = server.Url;
				lua.DoString("get = GameFrameLua.HttpRequest.New(url .. 'page.txt', '') post = GameFrameLua.HttpRequest.New(url .. 'up', 'abc')", "req.lua");
				Assert.True(WaitFor(() => (bool)lua.DoString("return get.www.isDone and post.www.isDone", "done.lua")[0]));
				Assert.Equal(new object[] { "hello from 127.0.0.1", "ok" }, lua.DoString("return get:getBodyString(), post:getBodyString()", "body.lua"));
				Assert.Equal("abc", System.Text.Encoding.ASCII.GetString(server.Posts.Single()));
			}
		}
	}
}
