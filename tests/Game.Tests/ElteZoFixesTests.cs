using System.Collections.Generic;
using System.Linq;
using ElteZo;
using ElteZo.Item;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Tests of mended slips in ElteZo's first-commit code, each through the game's own classes.
	/// </summary>
	public class ElteZoFixesTests : EngineTest
	{
		// A ScrollRect with a 250 x 250 viewport and 20 rows of 100, no spacing.
		internal static UnlimitedList StartUnlimitedList(UnlimitedList.Direction direction, out RectTransform content)
		{
			var root = new GameObject("list", typeof(RectTransform));
			root.SetActive(false);
			var viewport = new GameObject("Viewport", typeof(RectTransform)).GetComponent<RectTransform>();
			viewport.SetParent(root.transform, false);
			viewport.sizeDelta = new Vector2(250, 250);
			content = new GameObject("Content", typeof(RectTransform)).GetComponent<RectTransform>();
			content.SetParent(viewport, false);
			var scroll = root.AddComponent<ScrollRect>();
			scroll.horizontal = direction == UnlimitedList.Direction.Horizontal;
			scroll.vertical = !scroll.horizontal;
			scroll.viewport = viewport;
			scroll.content = content;
			var list = root.AddComponent<UnlimitedList>();
			list._direction = direction;
			root.SetActive(true);

			var row = new GameObject("row", typeof(RectTransform));
			row.AddComponent<UnlimitedItem>();
			Assert.True(list.Init(row, 0f, data => 100f));
			list.SetItemDataList(Enumerable.Range(0, 20).ToList());
			return list;
		}

		internal static List<int> ShownRows(RectTransform content)
		{
			var rows = new List<int>();
			for (int i = 0; i < content.childCount; i++)
			{
				var item = content.GetChild(i).GetComponent<UnlimitedItem>();
				if (item != null && item.gameObject.activeSelf)
					rows.Add(item.Index);
			}
			return rows;
		}

		[Fact]
		public void UnlimitedListBuildsOnlyTheRowsInViewInBothDirections()
		{
			// Rows 0..2 start before the 250 window end; row 3 starts at 300, past it.
			RectTransform content;
			StartUnlimitedList(UnlimitedList.Direction.Horizontal, out content);
			Assert.Equal(new[] { 0, 1, 2 }, ShownRows(content));

			Engine.Reset();
			UnlimitedList vertical = StartUnlimitedList(UnlimitedList.Direction.Vertical, out content);
			Assert.Equal(new[] { 0, 1, 2 }, ShownRows(content));

			// Scrolled down by 420 the window is 420..670: row 3 (300..400) is out, rows 4..6 show.
			vertical.SetScrollPosition(420f);
			Assert.Equal(new[] { 4, 5, 6 }, ShownRows(content));
		}

		[Fact]
		public void YMDelayBehaviourCallsBackOnceAfterItsDelay()
		{
			var delay = new GameObject("delay").AddComponent<YMDelayBehaviour>();
			delay.delayTime = 0.2f;
			int calls = 0;
			delay.callback = go => calls++;
			Engine.Run(30);   // 1 s
			Assert.Equal(1, calls);
		}

		[Fact]
		public void ExpensiveTasksSpreadOverFramesWithinTheFrameBudget()
		{
			Time.captureDeltaTime = 0.001f;   // frames back to back: the wall clock leads the frames' clock
			SystemManager system = DownloadTests.StartSystem();
			int ran = 0;
			for (int i = 0; i < 40; i++)
				system.PostExpensiveTask(system, "job" + i, () => { System.Threading.Thread.Sleep(3); ran++; });
			Engine.Step();
			Assert.InRange(ran, 2, 5);   // 3 ms jobs in 0.8 of a 60 fps frame (13 ms)
			Assert.True(Engine.RunUntil(() => ran == 40, 40));
		}

		[Fact]
		public void AMainThreadTaskThatThrowsLeavesTheTasksQueuedAfterItToRun()
		{
			SystemManager system = DownloadTests.StartSystem();
			bool later = false;
			system.AddTaskInMainThread(() => { throw new System.InvalidOperationException("task fails"); });
			system.AddTaskInMainThread(() => later = true);
			Engine.Step();
			Assert.True(later);
		}

		[Fact]
		public void AWatchedAdThatFailsToLoadCallsTheFailCallback()
		{
			SDKManager sdk = new GameObject("SDKManager").AddComponent<SDKManager>();
			bool failed = false, rewarded = false;
			sdk.SDKWathAD(() => rewarded = true, () => failed = true);
			Assert.True(Engine.RunUntil(() => failed, 5));
			Assert.False(rewarded);
		}

		[Fact]
		public void PathIsShortestAndEmptyToAWallOrABoxedInCell()
		{
			int[,] maze = { { 0, 0, 0, 0, 0 }, { 0, 0, 1, 0, 0 }, { 0, 1, 0, 1, 0 }, { 0, 0, 1, 0, 0 }, { 0, 0, 0, 0, 1 } };
			PathFindController.InitData();
			for (int x = 0; x < 5; x++)
				for (int y = 0; y < 5; y++)
					PathFindController.GetPoints(maze[x, y], x, y, x == 4 && y == 4);
			Assert.Empty(PathFindController.FindPathPoints(new Point(0, 0), new Point(4, 4), false));   // a wall
			Assert.Empty(PathFindController.FindPathPoints(new Point(0, 0), new Point(2, 2), true));    // walled in on four sides
			Assert.Equal(9, PathFindController.FindPathPoints(new Point(0, 0), new Point(3, 3), true).Length);

			// four directions: cells seen first as a diagonal neighbour and reached later by a straight step cost one step
			string[] maze7 = { "0000000", "1000100", "0000100", "0101000", "1100001", "0001000", "0001001" };
			PathFindController.InitData();
			for (int x = 0; x < 7; x++)
				for (int y = 0; y < 7; y++)
					PathFindController.GetPoints(maze7[x][y] - '0', x, y, x == 6 && y == 6);
			Assert.Equal(11, PathFindController.FindPathPoints(new Point(0, 0), new Point(6, 4), true).Length);   // 10 steps

			// a diagonal step up and left past a wall on its corner is no neighbour when corners are not ignored
			PathFindController.InitData();
			for (int x = 0; x < 3; x++)
				for (int y = 0; y < 3; y++)
					PathFindController.GetPoints(x == 1 && y == 2 ? 1 : 0, x, y, x == 2 && y == 2);
			Assert.DoesNotContain(PathFindController.SurrroundPoints(new Point(2, 2), false), p => p.X == 1 && p.Y == 1);
		}

		// an asset added twice under one tag is let go by the tag's clear
		[Fact]
		public void AnAssetAddedTwiceUnderATagIsReleasedByItsClear()
		{
			var refs = new FennoDor.ResConfig.AssetsReferenceService();
			var asset = new LoadedAsset("prefab_ui_common_blurbg", "blurbg", false);
			refs.AddAssetRef("popup", asset);
			refs.AddAssetRef("popup", asset);
			refs.ClearAssetsRef("popup");
			Assert.Equal(0, asset.RefCount);
			Assert.False(asset.isAlive);   // disposed
		}

		[Fact]
		public void UVanimWaitsOutItsDelayBeforeTheTilesMove()
		{
			var go = new GameObject("sheet");
			go.SetActive(false);   // the delay is set before OnEnable, as on a scene object
			var filter = go.AddComponent<MeshFilter>();
			filter.sharedMesh = new Mesh { name = "quad", uv = new[] { new Vector2(0, 0), new Vector2(1, 1), new Vector2(1, 0), new Vector2(0, 1) } };
			go.AddComponent<MeshRenderer>().sharedMaterial = new Material((Shader)null) { name = "sheet" };
			go.AddComponent<UVanim>().delayTime = 1f;
			go.SetActive(true);
			var shown = new HashSet<Mesh>();
			for (int i = 0; i < 24; i++) { Engine.Step(); shown.Add(filter.sharedMesh); }   // 0.8 s
			Assert.Single(shown);   // the first tile, from Start
			Engine.Run(12);   // 1.2 s: two tiles on
			Assert.DoesNotContain(filter.sharedMesh, shown);
		}

		// two sheets on one mesh and material share their tiles: the first to go leaves them to the other
		[Fact]
		public void UVanimTilesSharedByTwoSheetsOutliveTheFirstSheetDestroyed()
		{
			var mesh = new Mesh { name = "shared quad", uv = new[] { new Vector2(0, 0), new Vector2(1, 1), new Vector2(1, 0), new Vector2(0, 1) } };
			var material = new Material((Shader)null) { name = "shared sheet" };
			var filters = new MeshFilter[2];
			for (int i = 0; i < 2; i++)
			{
				var go = new GameObject("sheet" + i);
				filters[i] = go.AddComponent<MeshFilter>();
				filters[i].sharedMesh = mesh;
				go.AddComponent<MeshRenderer>().sharedMaterial = material;
				go.AddComponent<UVanim>();
			}
			Engine.Step();
			Object.Destroy(filters[0].gameObject);
			Engine.Run(10);
			Mesh tile = filters[1].sharedMesh;
			Assert.True(tile != null);   // not destroyed
			Engine.Run(3);
			Assert.True(filters[1].sharedMesh != null && filters[1].sharedMesh != tile);   // still playing

			Object.Destroy(filters[1].gameObject);
			Engine.Step();
			Assert.True(tile == null);   // the last sheet gone, the tiles go too
		}

		[Fact]
		public void PolygonClickAreasTakeClicksInsideTheirPolygon()
		{
			// A triangle (0,50), (-50,-50), (50,-50) at the centre of the screen.
			var triangle = new[] { new Vector2(0, 50), new Vector2(-50, -50), new Vector2(50, -50) };
			var centre = new Vector2(Screen.width / 2, Screen.height / 2);

			// On a screen-space overlay canvas the raycast has no camera.
			new GameObject("EventSystem").AddComponent<EventSystem>();
			var canvas = new GameObject("Canvas", typeof(RectTransform));
			canvas.AddComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
			canvas.AddComponent<GraphicRaycaster>();
			var area = new GameObject("area", typeof(RectTransform), typeof(PolygonCollider2D));
			area.transform.SetParent(canvas.transform, false);
			area.GetComponent<PolygonCollider2D>().points = triangle;
			area.AddComponent<ImageWithPolygonClickArea>().rectTransform.sizeDelta = new Vector2(100, 100);
			Engine.Step();
			var hits = new List<RaycastResult>();
			EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = centre }, hits);
			Assert.Equal(new[] { area }, hits.Select(h => h.gameObject));
			EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = centre + new Vector2(-45, 45) }, hits);
			Assert.Empty(hits);   // inside the rect, outside the triangle

			// A PolygonBtn whose polygon test was turned off and on again, under a camera of one unit a pixel.
			var cam = new GameObject(PolygonBtn.CAM_NAME).AddComponent<Camera>();
			cam.orthographic = true;
			cam.orthographicSize = Screen.height / 2;
			cam.transform.position = new Vector3(0, 0, -10);
			var go = new GameObject("btn", typeof(RectTransform), typeof(PolygonCollider2D));
			go.GetComponent<PolygonCollider2D>().points = triangle;
			var btn = go.AddComponent<PolygonBtn>();
			int clicks = 0;
			btn.onClick.AddListener(() => clicks++);
			Engine.Step();
			btn.SetPolyEnable(true);
			btn.SetPolyEnable(false);
			btn.SetPolyEnable(true);
			btn.OnPointerClick(new PointerEventData(EventSystem.current) { position = centre });
			Assert.Equal(1, clicks);
		}

		[Fact]
		public void HyperTextGivesEachOfTwoLinksOnALineItsOwnColour()
		{
			var hyper = new GameObject("hyper", typeof(RectTransform)).AddComponent<HyperText>();
			hyper.text = "<msg=a color=#FF0000>A</msg> <msg=b color=#00FF00>B</msg>";
			Assert.Equal("<color=#FF0000FF>A</color> <color=#00FF00FF>B</color>", ((Text)hyper).text);
		}

		// a focus started again while the first still runs, as ValnoTor starts them: each controller puts the rig back
		// where it stood before the first
		[Fact]
		public void CameraFocusStartedAgainMidwayPutsTheRigBackWhereItStarted()
		{
			var target = new GameObject("target").transform;
			target.position = new Vector3(10, 0, 10);
			var rig = new GameObject("rig");
			new GameObject("camera", typeof(Camera)).transform.SetParent(rig.transform, false);
			var start = new Vector3(1, 2, 3);
			rig.transform.position = start;

			var focus = rig.AddComponent<YMCameraTargetFocus>();
			focus.StartCameraFocus(target, 5f, 30f, 0f, 1f);
			Engine.Run(10);
			focus.StartCameraFocus(target, 5f, 30f, 90f, 1f);
			Engine.Run(40);
			Assert.False(focus.Activity);
			Assert.Equal(start, rig.transform.position);
			Assert.Equal(Quaternion.identity, rig.transform.rotation);

			var noDir = rig.AddComponent<YMCamTargetFocusNoDir>();
			noDir.StartCameraFocus(target, 5f, 0.15f, 0.3f, 1f);
			Engine.Run(10);
			noDir.StartCameraFocus(target, 5f, 0.15f, 0.3f, 1f);
			Engine.Run(60);
			Assert.False(noDir.Activity);
			Assert.True(Vector3.Distance(start, rig.transform.position) < 0.001f);
		}
	}
}
