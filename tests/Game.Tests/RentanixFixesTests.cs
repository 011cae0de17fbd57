using RENTANIX;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Plain slips mended in RENTANIX's first-commit code, each checked through RENTANIX's own classes.
	/// </summary>
	public class RentanixFixesTests : EngineTest
	{
		[Fact]
		public void ColorUtil_GetColor_hex_reads_alpha_from_the_top_byte()
		{
			Color c = ColorUtil.GetColor(0x80FF0000u);
			Assert.Equal(1f, c.r, 3);
			Assert.Equal(0f, c.g, 3);
			Assert.Equal(0f, c.b, 3);
			Assert.Equal(128f / 255f, c.a, 3);
		}
	}
}
