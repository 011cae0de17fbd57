using System;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ElteZo;
using ElteZo.Item;
using FennoDor.PopPanel;
using FramePlugins;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// ElteZo's popups and paged tables on the engine stand-in, as the game joins them: the SystemManager's PopManager over a pop
	/// root, the prefabs loaded by the AssetService from a bundle of the streaming assets.
	/// </summary>
	public class ElteZoUiTests : AssetServiceTest
	{
		SystemManager system;

		// one bundle per prefab: a .prefab entry stands for the object registered under its name
		void StartPrefabBundles(params string[] prefabBundles)
		{
			var manifest = new List<string>();
			for (int i = 0; i < prefabBundles.Length; i += 2)
			{
				Bundle(prefabBundles[i], prefabBundles[i + 1] + ".prefab", new byte[0]);
				manifest.Add(prefabBundles[i]);
			}
			StartAssetService(manifest.ToArray());
		}

		// SystemManager holds the system PopManager; it is kept from starting the whole game (Start), which the
		// start-up test covers.
		PopManager StartPopManager()
		{
			system = new GameObject("SystemManager").AddComponent<SystemManager>();
			system.enabled = false;
			var popList = new GameObject("PopList", typeof(RectTransform));
			popList.AddComponent<Canvas>();
			system.PopManager.isOpenBlur = false;
			system.PopManager.Initialize(popList.transform);
			return system.PopManager;
		}

		static GameObject Prefab(string name)
		{
			var go = new GameObject(name, typeof(RectTransform));
			go.SetActive(false);
			Resources.Register(name, go);
			return go;
		}

		[Fact]
		public void PopManagerStacksASecondLayoutOverTheFirstAndClosesBackToIt()
		{
			Prefab("FirstPanel");
			Prefab("SecondPanel");
			StartPrefabBundles("prefab_ui_test_first", "FirstPanel", "prefab_ui_test_second", "SecondPanel");
			PopManager pops = StartPopManager();

			var first = new PopLayout("prefab/ui/test/first", "FirstPanel", "first", true, true);
			first.show();
			Assert.True(WaitFor(() => first.IsInited));
			Assert.Same(first, pops.GetTopPopLayout());
			Assert.Equal("FirstPanel(Clone)", first.prefab_GameObject.name);

			var second = new PopLayout("prefab/ui/test/second", "SecondPanel", "second", true, true);
			second.show();
			Assert.True(WaitFor(() => second.IsInited));
			Assert.Equal(2, pops.GetPoplayoutCount());
			Assert.Same(second, pops.GetTopPopLayout());
			Assert.True(first.isFakeHide);

			second.dispose();
			Engine.Step();
			Assert.Equal(1, pops.GetPoplayoutCount());
			Assert.Same(first, pops.GetTopPopLayout());
			Assert.False(first.isFakeHide);
		}

		// a TableGroup of pages of 2 items, its page and item prefabs loaded from test bundles
		TableGroup TableGroupOfPagesOf2(int count)
		{
			Prefab("TablePage").AddComponent<TablePage>();
			Prefab("TableItem");
			StartPrefabBundles("prefab_ui_test_tablepage", "TablePage", "prefab_ui_test_tableitem", "TableItem");
			var group = new GameObject("TableGroup", typeof(RectTransform)).AddComponent<TableGroup>();
			group.InitRes("TablePage", "prefab/ui/test/tablepage", "TableItem", "prefab/ui/test/tableitem");
			group.InitCount(2, count);
			group.InitDelegate((item, index) => { });
			return group;
		}

		// pages of 2 of 20 items: ShowPage(0) builds pages 0..3, a jump to 6 builds only 4, 5 and 6..9
		[Fact]
		public void TableGroupJumpOverSeveralPagesBuildsOnlyTheMissingPages()
		{
			var group = TableGroupOfPagesOf2(20);
			IEnumerator Jump() { yield return group.ShowPage(0); yield return group.ShowPage(6); }
			group.StartCoroutine(Jump());

			Assert.True(WaitFor(() => group.GetCurrPageIndex() == 6, 5));
			Assert.Equal(10, group.transform.childCount);
		}

		// pages of 2 of 40 items: ShowPage(0) builds pages 0..3, a jump to 10 builds 7..13 and leaves 4..6 unbuilt;
		// the switch, an update of all pages and the next switch go past the unbuilt pages
		[Fact]
		public void TableGroupJumpPastUnbuiltPagesSwitchesAndUpdatesAllPages()
		{
			var group = TableGroupOfPagesOf2(40);
			IEnumerator Jump() { yield return group.ShowPage(0); yield return group.ShowPage(10); yield return group.UpdateAllPages(); yield return group.ShowPage(9); }
			group.StartCoroutine(Jump());

			Assert.True(WaitFor(() => group.GetCurrPageIndex() == 9, 5));
			Assert.Equal(11, group.transform.childCount);
		}

		// a push, Clear before the next frame, then two pushes: the popups still open one at a time
		[Fact]
		public void PopLayoutStackClearedBeforeItsOpenOpensOnePopupAtATime()
		{
			var stack = new GameObject("stage").AddComponent<PopLayoutStackMgr>();
			var opened = new List<PopLayout>();
			Func<PopLayout> open = () => { opened.Add(new PopLayout(true, true)); return opened[opened.Count - 1]; };
			stack.PushPopLayout(open);
			stack.Clear();
			stack.PushPopLayout(open);
			stack.PushPopLayout(open);
			Engine.Run(3);
			Assert.Single(opened);

			opened[0].dispose();
			Engine.Run(3);
			Assert.Equal(2, opened.Count);
		}
	}
}
