/*
 * Checks the game's zip and CRC helpers against data built here: a bit-by-bit CRC-32 and seeded
 * random byte arrays. The tests zip a folder tree and unzip it, feed a corrupt archive to the
 * threaded unzip, and overwrite a file with a shorter one. They also compare PriraLin's CRC with
 * the reference, and check that AssetChecker keeps the cached code and its catalog when the
 * catalog's CRC matches and deletes both when it does not.
 */
using System.Collections.Generic;
using System.IO;
using ElteZo;
using FramePlugins;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ZipAndCrcTests : EngineTest
	{
		// CRC-32 (IEEE, reflected) bit by bit, independent of the game and its libraries.
		static uint Crc32(byte[] data)
		{
			// Starts from all ones and, for each byte, shifts eight times, xoring the reflected
			// polynomial 0xEDB88320 whenever a set low bit falls out; the final inversion gives
			// the standard value, for example 0xCBF43926 for "123456789".
			uint crc = 0xFFFFFFFF;
			foreach (byte b in data)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return ~crc;
		}

		static byte[] Bytes(int n, int seed)
		{
			var bytes = new byte[n];
			// Seeded, so the same n and seed give the same bytes on every run.
			new System.Random(seed).NextBytes(bytes);
			return bytes;
		}

		[Fact]
		public void ZipHelperZipsAFolderThatFileUtilsUnzipsAsItWas()
		{
			string folder = Path.Combine(Root, "logs");
			Directory.CreateDirectory(Path.Combine(folder, "day2"));
			var files = new Dictionary<string, byte[]> {
				{ "a.log", Bytes(3000, 1) }, { "b.log", Bytes(10, 2) }, { Path.Combine("day2", "c.log"), Bytes(70000, 3) } };
			foreach (var f in files) File.WriteAllBytes(Path.Combine(folder, f.Key), f.Value);

			string zip = Path.Combine(Root, "logs.zip");
			// The second argument is the folder path with a trailing separator, and the checks
			// expect entries to extract under output relative to that folder, such as day2/c.log.
			ZipHelper.CreateZip(new List<string> { folder }, folder + Path.DirectorySeparatorChar, zip);
			string output = Path.Combine(Root, "out");
			FileUtils.ExtractZipFile(zip, output);

			foreach (var f in files) Assert.Equal(f.Value, File.ReadAllBytes(Path.Combine(output, f.Key)));
		}

		[Fact]
		public void ThreadedUnzipOfACorruptArchiveCallsBackWithAnError()
		{
			DownloadTests.StartSystem();
			string zip = Path.Combine(Root, "broken.zip");
			File.WriteAllBytes(zip, Bytes(500, 6));
			int? result = null;

			FileUtils.ExtractZipFileInThread(zip, Path.Combine(Root, "out"), null, r => result = r);

			// The callback runs on another thread; WaitFor polls until it has set result, and -1
			// is what it reports for the unreadable archive.
			Assert.True(WaitFor(() => result != null));
			Assert.Equal(-1, result);
		}

		[Fact]
		public void FileUtilOverwritesALongerFileWhole()
		{
			string path = Path.Combine(Root, "save.bin");
			// 100 bytes first, so a write that did not truncate would leave 90 stale bytes after
			// the 10 new ones.
			MelteNo.Util.FileUtil.WriteAllBytes(path, Bytes(100, 7));
			byte[] shorter = Bytes(10, 8);

			MelteNo.Util.FileUtil.WriteAllBytes(path, shorter);

			Assert.Equal(shorter, File.ReadAllBytes(path));
		}

		[Fact]
		public void PriraLinCrcIsTheStandardCrc32()
		{
			byte[] data = Bytes(5000, 4);
			Assert.Equal(Crc32(data), PriraLin.getCrcFromTextAsset(new TextAsset(data)));
			Assert.Equal(0xCBF43926u, PriraLin.getCrcFromTextAsset(new TextAsset("123456789")));
		}

		[Fact]
		public void AssetCheckerKeepsTheCachedCodeOnlyWhileItsCrcMatchesTheCatalog()
		{
			byte[] code = Bytes(20000, 5);
			// The first round writes the code's true CRC into the catalog; the second writes it
			// with its lowest bit flipped, which must make the checker delete both files.
			foreach (uint written in new[] { Crc32(code), Crc32(code) ^ 1 })
			{
				File.WriteAllBytes(GameEnvironment.AssemblyPath, code);
				Directory.CreateDirectory(Path.GetDirectoryName(GameEnvironment.AssetConfigPath));
				// a catalog newer than any packaged resource version, with the code's CRC in hex
				File.WriteAllText(GameEnvironment.AssetConfigPath, "version=999999999\n" + written.ToString("x8") + "\n");

				// A new AssetChecker is created for each round, and Complete is awaited before the
				// files are checked.
				var checker = new GameObject("checker").AddComponent<AssetChecker>();
				Assert.True(WaitFor(() => checker.Complete));
				Assert.Equal(written == Crc32(code), File.Exists(GameEnvironment.AssemblyPath));
				Assert.Equal(written == Crc32(code), File.Exists(GameEnvironment.AssetConfigPath));
			}
		}
	}
}
