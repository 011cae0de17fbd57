using System;
using System.IO;
using System.Linq;
using FramePlugins.BsDiff;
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
	}
}
