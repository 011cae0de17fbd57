using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

namespace Game.Tests
{
	/// <summary>
	/// A tiny bsdiff 4.0 encoder for the patch tests: the caller chooses the control triples (add
	/// length, copy length, old-file seek); the diff bytes (new minus old) and the extra bytes are taken
	/// from the two files, and the three blocks are bzip2-compressed behind the "BSDIFF40" header.
	/// </summary>
	public static class BsDiffMaker
	{
		public static byte[] Make(byte[] oldData, byte[] newData, params (long add, long copy, long seek)[] control)
		{
			MemoryStream ctrl = new MemoryStream(), diff = new MemoryStream(), extra = new MemoryStream();
			long oldPos = 0, newPos = 0;
			foreach (var c in control)
			{
				WriteInt64(ctrl, c.add);
				WriteInt64(ctrl, c.copy);
				WriteInt64(ctrl, c.seek);
				for (long i = 0; i < c.add; i++)
				{
					long o = oldPos + i;
					diff.WriteByte((byte)(newData[newPos + i] - (o >= 0 && o < oldData.Length ? oldData[o] : 0)));
				}
				newPos += c.add;
				oldPos += c.add;
				extra.Write(newData, (int)newPos, (int)c.copy);
				newPos += c.copy;
				oldPos += c.seek;
			}
			byte[] ctrlZ = BZip(ctrl.ToArray()), diffZ = BZip(diff.ToArray()), extraZ = BZip(extra.ToArray());
			MemoryStream patch = new MemoryStream();
			patch.Write(System.Text.Encoding.ASCII.GetBytes("BSDIFF40"), 0, 8);
			WriteInt64(patch, ctrlZ.Length);
			WriteInt64(patch, diffZ.Length);
			WriteInt64(patch, newData.Length);
			patch.Write(ctrlZ, 0, ctrlZ.Length);
			patch.Write(diffZ, 0, diffZ.Length);
			patch.Write(extraZ, 0, extraZ.Length);
			return patch.ToArray();
		}

		static byte[] BZip(byte[] data)
		{
			MemoryStream ms = new MemoryStream();
			using (BZip2OutputStream z = new BZip2OutputStream(ms) { IsStreamOwner = false })
				z.Write(data, 0, data.Length);
			return ms.ToArray();
		}

		// bsdiff's offtout: little-endian magnitude, sign in the top bit of the last byte
		static void WriteInt64(Stream s, long value)
		{
			ulong m = (ulong)(value < 0 ? -value : value);
			for (int i = 0; i < 8; i++)
			{
				byte b = (byte)(m >> (8 * i));
				if (i == 7 && value < 0) b |= 0x80;
				s.WriteByte(b);
			}
		}
	}
}
