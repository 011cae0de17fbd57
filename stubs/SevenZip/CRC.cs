// Stand-in for the 7-Zip LZMA SDK's SevenZip.CRC (Update(byte[], uint, uint), GetDigest), used by
// ElteZo/PriraLin, FileUtils, BsdiffDelegate and GameUpdate/ResourceUpdateConfigNew: the standard CRC-32,
// handed on to SharpZipLib 1.4.2's Crc32.
using System;

namespace SevenZip
{
	public class CRC
	{
		readonly ICSharpCode.SharpZipLib.Checksum.Crc32 _crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

		public void Update(byte[] data, uint offset, uint size)
		{
			_crc.Update(new ArraySegment<byte>(data, (int)offset, (int)size));
		}

		public uint GetDigest() { return (uint)_crc.Value; }
	}
}
