// Stand-in for the older SharpZipLib API ICSharpCode.SharpZipLib.Checksums.Crc32 (Reset, Update(byte[], int, int),
// Value) that FramePlugins/AssetChecker calls; hands on to SharpZipLib 1.4.2's ICSharpCode.SharpZipLib.Checksum.Crc32.
using System;

namespace ICSharpCode.SharpZipLib.Checksums
{
	public class Crc32
	{
		readonly ICSharpCode.SharpZipLib.Checksum.Crc32 _crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

		public long Value { get { return _crc.Value; } }

		public void Reset() { _crc.Reset(); }

		public void Update(byte[] buffer, int offset, int count)
		{
			_crc.Update(new ArraySegment<byte>(buffer, offset, count));
		}
	}
}
