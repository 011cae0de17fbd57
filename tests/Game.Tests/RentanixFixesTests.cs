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

		[Fact]
		public void ListItemSlideShowHideEffect_reports_show_complete_after_its_entry_delay()
		{
			// The fourth list entry (index 3) starts its slide after 3 x 0.08 s and rests 0.3 s later.
			GameObject item = new GameObject("Item", typeof(RectTransform));
			item.SetActive(false);
			RectTransform child = (RectTransform)new GameObject("Content", typeof(RectTransform)).transform;
			child.SetParent(item.transform, false);
			ItemRenderer renderer = item.AddComponent<ItemRenderer>();
			renderer.index = 3;
			ListItemSlideShowHideEffect effect = item.AddComponent<ListItemSlideShowHideEffect>();
			effect.offsetPos = new Vector2(100f, 0f);
			effect.showTime = 0.3f;
			effect.delay = 0.08f;
			float restX = float.NaN;
			effect.onShowComplete.AddListener(() => restX = child.localPosition.x);
			item.SetActive(true);

			Assert.True(Engine.RunUntil(() => !float.IsNaN(restX), 60));
			Assert.Equal(0f, restX, 3);
		}
	}
}
