using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ElteZo.Item;
using FramePlugins;
using MelteNo.Util;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	[ObjectRegist]
	public class BindingTestPlayerModel : ObservableObject
	{
		private int _hp;
		public int Hp
		{
			get { return _hp; }
			set { Set(ref _hp, value); }
		}

		public float speed;
	}

	/// <summary>A view binder as a game writes them: one binding that shows the model's Hp in a Text.</summary>
	public class BindingTestHpTextBinder : YMModelBinder
	{
		public Text text;
		public BindingInfo HpBinding = new BindingInfo() { BindingName = "text", MemberName = "Hp" };

		public override void Init()
		{
		}

		protected override void RegisterBindingInfos()
		{
			HpBinding.Action = value => text.text = value.ToString();
			bindingLst.Clear();
			bindingLst.Add(HpBinding);
			_infoCache = bindingLst.ToArray();
		}
	}

	public class BindingTestListItem : MonoBehaviour, InfiniteList.IInfiniteListItem
	{
		public int index = -1;
		public object data;

		public void UpdateItem(int index, GameObject go, object data, ScrollRect ScrollRect = null)
		{
			this.index = index;
			this.data = data;
		}

		public void RefreshItemUI()
		{
		}
	}

	public class BindingAndListTests : EngineTest
	{
		[Fact]
		public void ModelBinderPushesAChangedObservableValueIntoItsText()
		{
			var model = new BindingTestPlayerModel();
			model.Hp = 3;

			// Built inactive so that the binder's model type is set before its Awake, as a prefab has it.
			var go = new GameObject("hp");
			go.SetActive(false);
			var text = go.AddComponent<Text>();
			var binder = go.AddComponent<BindingTestHpTextBinder>();
			binder.text = text;
			binder.ModelType = typeof(BindingTestPlayerModel).Name;
			go.SetActive(true);

			Engine.Step();
			Assert.Equal("3", text.text);

			model.Hp = 42;
			Assert.Equal("42", text.text);
			Assert.Equal(42, model.GetValue("Hp"));

			// a value set by name is converted to the member's type: text with a dot, or a Lua number, under a
			// culture whose decimal separator is a comma
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
			comma.NumberFormat.NumberDecimalSeparator = ",";
			CultureInfo.CurrentCulture = comma;
			try
			{
				model.SetValue("speed", "1.5");
				Assert.Equal(1.5f, model.speed);
				model.SetValue("speed", 2.5);
				Assert.Equal(2.5f, model.speed);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		// A list of 100 x 50 cells in a ScrollRect, with two lines of buffer: vertical unless horizontal is
		// set; given a view size, with a viewport of that size and content that stays where it is put.
		static InfiniteList StartList(Vector2 page, List<int> data, out GameObject content, bool horizontal = false,
			Vector2 viewSize = default(Vector2), Vector2 spacing = default(Vector2), float paddingTop = 0f)
		{
			var root = new GameObject("list", typeof(RectTransform));
			root.SetActive(false);
			content = new GameObject("Content", typeof(RectTransform));
			content.transform.SetParent(root.transform, false);
			var scroll = root.AddComponent<ScrollRect>();
			scroll.horizontal = horizontal;
			scroll.vertical = !horizontal;
			scroll.content = content.GetComponent<RectTransform>();
			if (viewSize != Vector2.zero)
			{
				var viewport = new GameObject("Viewport", typeof(RectTransform)).GetComponent<RectTransform>();
				viewport.SetParent(root.transform, false);
				viewport.sizeDelta = viewSize;
				scroll.viewport = viewport;
				scroll.movementType = ScrollRect.MovementType.Unrestricted;
			}
			var list = root.AddComponent<InfiniteList>();
			root.SetActive(true);

			var cell = new GameObject("cell", typeof(RectTransform)).GetComponent<RectTransform>();
			cell.sizeDelta = new Vector2(100, 50);
			list.m_Cell = cell;
			list.m_Page = page;
			list.m_BufferNo = 2;
			list.m_ItemSpacing = spacing;
			list.paddingTop = paddingTop;
			list.itemType = typeof(BindingTestListItem);
			list.Data(data);
			Engine.Step();
			return list;
		}

		[Fact]
		public void InfiniteListFillsItsItemsFromTheDataCountAndReusesThemOnScroll()
		{
			// three rows of one cell in view plus two rows of buffer: a pool of five cells
			GameObject content;
			InfiniteList list = StartList(new Vector2(3, 1), Enumerable.Range(100, 20).ToList(), out content);

			List<RectTransform> pool = list.InstantiateItems.ToList();
			Assert.Equal(5, pool.Count);
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, pool.Select(c => c.GetComponent<BindingTestListItem>().index));
			Assert.Equal(104, pool[4].GetComponent<BindingTestListItem>().data);

			// Scroll down by a bit more than two rows: the head cell leaves the view and comes back as row 5.
			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 120);
			Engine.Step();

			Assert.Equal(5, list.InstantiateItems.Count);
			Assert.Same(pool[0], list.InstantiateItems[4]);
			var moved = pool[0].GetComponent<BindingTestListItem>();
			Assert.Equal(5, moved.index);
			Assert.Equal(105, moved.data);
			Assert.Equal(-5 * 50 - 25, pool[0].anchoredPosition.y);
			Assert.Equal(5, content.transform.childCount);
		}

		[Fact]
		public void InfiniteListRefreshesTheCellsAfterADeletedItemWithTheirDataOnceScrolled()
		{
			// three rows of two cells in view
			List<int> data = Enumerable.Range(100, 20).ToList();
			GameObject content;
			InfiniteList list = StartList(new Vector2(3, 2), data, out content);
			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 120);
			Engine.Step();

			RectTransform head = list.InstantiateItems[0];
			int headIndex = head.GetComponent<BindingTestListItem>().index;
			Assert.True(headIndex >= 2);
			data.RemoveAt(headIndex);
			list.DelListItem(head);

			Assert.Equal(headIndex, head.GetComponent<BindingTestListItem>().index);
			Assert.Equal(100 + headIndex + 1, head.GetComponent<BindingTestListItem>().data);
		}

		static List<int> ShownIndices(InfiniteList list)
		{
			return list.InstantiateItems.Where(c => c.gameObject.activeSelf).Select(c => c.GetComponent<BindingTestListItem>().index).OrderBy(i => i).ToList();
		}

		[Fact]
		public void InfiniteListBuildsCellsForItemsAppendedToAListShorterThanItsPool()
		{
			// a pool of five cells, three items: three cells
			List<int> data = Enumerable.Range(100, 3).ToList();
			GameObject content;
			InfiniteList list = StartList(new Vector2(3, 1), data, out content);
			Assert.Equal(3, list.InstantiateItems.Count);

			data.Add(103);
			data.Add(104);
			list.ResetContentSize(3);
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, ShownIndices(list));
			Assert.Equal(104, list.InstantiateItems[4].GetComponent<BindingTestListItem>().data);
			Assert.Equal(-4 * 50 - 25, list.InstantiateItems[4].anchoredPosition.y);

			// past the pool size only the pool is built; scrolling brings the rest
			data.AddRange(Enumerable.Range(105, 5));
			list.ResetContentSize(5);
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, ShownIndices(list));
		}

		[Fact]
		public void InfiniteListKeepsTheTopPaddingOfAHorizontalListBeforeAndAfterRecycling()
		{
			// two rows of 50 below a top padding of 10, three columns in view
			GameObject content;
			InfiniteList list = StartList(new Vector2(2, 3), Enumerable.Range(100, 20).ToList(), out content, true, default(Vector2), default(Vector2), 10f);
			List<RectTransform> pool = list.InstantiateItems.ToList();
			Assert.Equal(new[] { -35f, -85f }, pool.Take(2).Select(c => c.anchoredPosition.y));

			// scrolled left by two and a half columns: the first column comes back as column 5, rows as before
			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-250, 0);
			Engine.Step();
			Assert.Equal(10, pool[0].GetComponent<BindingTestListItem>().index);
			Assert.Equal(new Vector2(550, -35), pool[0].anchoredPosition);
			Assert.Equal(new Vector2(550, -85), pool[1].anchoredPosition);
			Assert.Equal(new Vector2(150, -85), pool[3].anchoredPosition);
		}

		[Fact]
		public void InfiniteListShowsTheLastItemsOfAListWithSpacingWhenScrolledToTheEnd()
		{
			// forty rows of 50 with 10 between them, three in a 180 high view: the content is 2395 high
			GameObject content;
			InfiniteList list = StartList(new Vector2(3, 1), Enumerable.Range(100, 40).ToList(), out content, false, new Vector2(100, 180), new Vector2(0, 10));
			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 2215);
			Engine.Step();
			Assert.Equal(new[] { 35, 36, 37, 38, 39 }, ShownIndices(list));
			RectTransform last = list.InstantiateItems.Single(c => c.GetComponent<BindingTestListItem>().index == 39);
			Assert.Equal(-39 * 60 - 25, last.anchoredPosition.y);
		}

		static void EndDrag(InfiniteList list)
		{
			ExecuteEvents.Execute(list.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.endDragHandler);
			Engine.Step();
		}

		[Fact]
		public void InfiniteListCallsItsEndCallbacksWhenADragEndsAtTheEnd()
		{
			// Four rows of 50 in a 200 high view: the content (205 high) scrolls by 5, less than a row.
			GameObject content;
			InfiniteList list = StartList(new Vector2(3, 1), Enumerable.Range(100, 4).ToList(), out content, false, new Vector2(100, 200));
			int ends = 0, overflows = 0;
			list.MoveToEndCB = () => ends++;
			list.MoveOverFlowCB = () => overflows++;

			// pulled 40 past the end (more than two thirds of a row) and let go
			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 45);
			Engine.Step();
			EndDrag(list);
			Assert.Equal(1, overflows);
			Assert.Equal(1, ends);

			// Twenty columns of 100 in a 300 wide view, scrolling left: the content is 2005 wide.
			Engine.Reset();
			list = StartList(new Vector2(1, 3), Enumerable.Range(100, 20).ToList(), out content, true, new Vector2(300, 60));
			ends = 0;
			overflows = 0;
			list.MoveToEndCB = () => ends++;
			list.MoveOverFlowCB = () => overflows++;
			EndDrag(list);
			Assert.Equal(0, ends);

			// the release at the start is still watched: reaching the end answers it once; a release there once more
			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1705, 0);
			Engine.Step();
			Assert.Equal(1, ends);
			EndDrag(list);
			Assert.Equal(2, ends);
			Assert.Equal(0, overflows);

			content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1785, 0);
			Engine.Step();
			EndDrag(list);
			Assert.Equal(1, overflows);
		}

		[Fact]
		public void UnlimitedListFillsItsViewAfterAScrollOfMoreThanOneRowInAFrame()
		{
			// 250 high view, rows of 100: rows 0..2 show
			RectTransform content;
			ElteZoFixesTests.StartUnlimitedList(UnlimitedList.Direction.Vertical, out content);
			content.GetComponentInParent<ScrollRect>().movementType = ScrollRect.MovementType.Unrestricted;
			Engine.Step();
			Assert.Equal(new[] { 0, 1, 2 }, ElteZoFixesTests.ShownRows(content));

			// down by 230 in one frame, then held: the view is 230..480, rows 2..4
			content.anchoredPosition = new Vector2(0, 230);
			Engine.Run(3);
			Assert.Equal(new[] { 2, 3, 4 }, ElteZoFixesTests.ShownRows(content).OrderBy(i => i));

			// back up to 10 in one frame: the view is 10..260, rows 0..2
			content.anchoredPosition = new Vector2(0, 10);
			Engine.Run(3);
			Assert.Equal(new[] { 0, 1, 2 }, ElteZoFixesTests.ShownRows(content).OrderBy(i => i));
		}

		[Fact]
		public void ChineseCalendarGivesLunarDateLeapMonthSolarTermsAndGanZhi()
		{
			var newYear = new ChineseCalendar(2024, 2, 10);
			Assert.Equal("农历二〇二四年正月初一", newYear.ChineseDateString);
			Assert.Equal("春节", newYear.ChineseCalendarHoliday);
			Assert.Equal("甲辰年", newYear.GanZhiYearString);
			Assert.Equal("龙", newYear.AnimalString);
			Assert.Equal("除夕", newYear.PervDay().ChineseCalendarHoliday);

			var leap = new ChineseCalendar(2023, 4, 1);
			Assert.True(leap.IsChineseLeapMonth);
			Assert.Equal("闰二月十一", leap.ChineseMonthString + leap.ChineseDayString);

			Assert.Equal("立春", new ChineseCalendar(2024, 2, 4).ChineseTwentyFourDay);
			Assert.Equal("冬至", new ChineseCalendar(2024, 12, 21).ChineseTwentyFourDay);
			Assert.Equal("立春[2024-02-04]", newYear.ChineseTwentyFourPrevDay);
			Assert.Equal("戊午日", new ChineseCalendar(2000, 1, 1).GanZhiDayString);
			Assert.Throws<ChineseCalendarException>(() => new ChineseCalendar(2024, 2, 30));
		}
	}
}
