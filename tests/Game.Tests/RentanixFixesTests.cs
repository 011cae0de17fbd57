using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using RENTANIX;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Plain slips mended in RENTANIX's first-commit code, each checked through RENTANIX's own classes.
	/// </summary>
	public class RentanixFixesTests : RentanixTest
	{
		[Fact]
		public void ColorUtil_GetColor_hex_reads_alpha_from_the_top_byte()
		{
			// Read as ARGB: the top byte 0x80 is 128, so alpha is 128/255, about 0.502; the next
			// byte FF gives red 1; green and blue are 00.
			Color c = ColorUtil.GetColor(0x80FF0000u);
			Assert.Equal(1f, c.r, 3);
			Assert.Equal(0f, c.g, 3);
			Assert.Equal(0f, c.b, 3);
			Assert.Equal(128f / 255f, c.a, 3);
		}

		[Fact]
		public void SerializableProperty_SetObject_of_a_string_curve_or_null_grows_the_storage_it_writes()
		{
			var property = new SerializableProperty();
			Assert.True(property.SetObject("a"));
			// Index 2 on storage that holds only index 0 must grow it to three slots, leaving
			// index 1 null, as the array check below expects.
			Assert.True(property.SetObject("c", 2));
			Assert.Equal(new[] { "a", null, "c" }, (string[])property.GetArray());

			var curve = new AnimationCurve();
			// Writing a curve into slot 1 switches propertyType from the string kind to
			// AnimationCurve.
			Assert.True(property.SetObject(curve, 1));
			Assert.Equal(SerializablePropertyType.AnimationCurve, property.propertyType);
			Assert.Same(curve, property.GetObject(1));

			// Null with the default index sets the type back to Object, and reading it returns
			// null.
			Assert.True(property.SetObject(null));
			Assert.Equal(SerializablePropertyType.Object, property.propertyType);
			Assert.Null(property.GetObject());
		}

		[Fact]
		public void ColorUtil_FormString_writes_the_parsed_colour_into_the_callers_colour()
		{
			Color c = Color.black;
			// Called on the local c; the asserts only pass if the parsed value lands in c itself.
			// In "#FF000080" the pairs read red FF, green 00, blue 00, alpha 80, so alpha is
			// 128/255.
			Assert.True(c.FormString("#FF000080"));
			Assert.Equal(1f, c.r, 3);
			Assert.Equal(0f, c.g, 3);
			Assert.Equal(128f / 255f, c.a, 3);
		}

		// An inactive list entry with one child, that slides in from 100 to the right.
		static ListItemSlideShowHideEffect SlidingListItem(int index, out RectTransform child)
		{
			GameObject item = new GameObject("Item", typeof(RectTransform));
			// Kept inactive so offsetPos and the caller's settings are in place before the effect
			// first enables.
			item.SetActive(false);
			child = (RectTransform)new GameObject("Content", typeof(RectTransform)).transform;
			child.SetParent(item.transform, false);
			// The entry's index scales the effect's start delay, as the next test traces.
			item.AddComponent<ItemRenderer>().index = index;
			ListItemSlideShowHideEffect effect = item.AddComponent<ListItemSlideShowHideEffect>();
			effect.offsetPos = new Vector2(100f, 0f);
			return effect;
		}

		[Fact]
		public void ListItemSlideShowHideEffect_reports_show_complete_after_its_entry_delay()
		{
			// The fourth list entry (index 3) starts its slide after 3 x 0.08 s and rests 0.3 s later.
			RectTransform child;
			ListItemSlideShowHideEffect effect = SlidingListItem(3, out child);
			GameObject item = effect.gameObject;
			effect.showTime = 0.3f;
			effect.delay = 0.08f;
			float restX = float.NaN;
			effect.onShowComplete.AddListener(() => restX = child.localPosition.x);
			item.SetActive(true);

			// Delay 3 x 0.08 = 0.24 s plus 0.3 s of slide is 0.54 s, about 17 frames at the 30
			// frames a second the engine runs; 60 frames leaves room.
			Assert.True(Engine.RunUntil(() => !float.IsNaN(restX), 60));
			Assert.Equal(0f, restX, 3);
		}

		[Fact]
		public void ListItemSlideShowHideEffect_hide_slides_the_entry_out_by_its_offset()
		{
			RectTransform child;
			ListItemSlideShowHideEffect effect = SlidingListItem(0, out child);
			GameObject item = effect.gameObject;
			// Disable keeps the item alive after hiding, so it can be shown again for the Front
			// case.
			effect.hideMode = HideMode.Disable;
			bool shown = false;
			bool hidden = false;
			effect.onShowComplete.AddListener(() => shown = true);
			effect.onHideComplete.AddListener(() => hidden = true);

			item.SetActive(true);
			Assert.True(Engine.RunUntil(() => shown, 60));
			effect.Hide();
			Assert.True(Engine.RunUntil(() => hidden, 60));
			Engine.Run(2);   // the completion timer may fire a frame before the slide's last step
			Assert.Equal(100f, child.localPosition.x, 3);   // Back: out to the side it came in from

			// Front sends the entry on past its rest position, to minus the offset, instead of
			// back to plus it.
			effect.endEffect = ListItemSlideShowHideEffect.EndEffect.Front;
			shown = hidden = false;
			item.SetActive(true);
			Assert.True(Engine.RunUntil(() => shown, 60));
			Assert.Equal(0f, child.localPosition.x, 3);
			effect.Hide();
			Assert.True(Engine.RunUntil(() => hidden, 60));
			Engine.Run(2);
			Assert.Equal(-100f, child.localPosition.x, 3);   // Front: on to the opposite side
		}

		[Fact]
		public void AnimatorTool_GetClipLength_of_a_GameObject_with_Animation_reads_the_named_clip()
		{
			GameObject go = new GameObject("Animated");
			Animation animation = go.AddComponent<Animation>();
			animation.clip = new AnimationClip { name = "idle", length = 1f };
			animation.AddClip(new AnimationClip { name = "walk", length = 2.5f }, "walk");

			// "walk" is found among the clips added with AddClip; with no name the length comes
			// from animation.clip, "idle" at 1 s.
			Assert.Equal(2.5f, AnimatorTool.GetClipLength(go, "walk"));
			Assert.Equal(1f, AnimatorTool.GetClipLength(go));
		}

		[Fact]
		public void ResourceManager_LoadAsync_of_paths_with_isWait_false_starts_past_the_load_limit()
		{
			// A loader that only finishes when told: "a" holds the one slot of maxLoadCount 1.
			var started = new List<string>();
			bool release = false;
			ResourceManager rm = MonoSingleton<ResourceManager>.Instance;
			// One slot: "a" takes it and keeps it, since release stays false.
			rm.maxLoadCount = 1;
			rm.loadAsyncExtendMethod = (path, onComplete, onProgress, type) => Load(path, onComplete, started, () => release);
			OnLoadResourceComplete done = (path, asset, isError) => { };

			rm.LoadAsync("a", done);
			// The final false is isWait, so "b" is expected to start while "a" still holds the
			// slot.
			rm.LoadAsync(new[] { "b" }, done, null, (Type[])null, false);
			Engine.Run(2);

			Assert.Equal(new[] { "a", "b" }, started.ToArray());
			// Letting both loads finish ends the held coroutines before the test closes.
			release = true;
			Engine.Run(2);
		}

		static IEnumerator Load(string path, OnLoadResourceComplete onComplete, List<string> started, Func<bool> release, UnityEngine.Object asset = null)
		{
			started.Add(path);
			while (!release()) yield return null;
			onComplete(path, asset, false);
		}

		[Fact]
		public void ResourceManager_Unload_of_a_loading_or_queued_path_resumes_the_coroutines_waiting_on_it()
		{
			// "a" holds the one slot, "b" waits in the queue; both are unloaded before the loader finishes.
			var started = new List<string>();
			bool release = false;
			ResourceManager rm = MonoSingleton<ResourceManager>.Instance;
			rm.maxLoadCount = 1;
			rm.loadAsyncExtendMethod = (path, onComplete, onProgress, type) => Load(path, onComplete, started, () => release, new TextAsset(path));
			var resumed = new List<string>();
			// Each LoadAsync returns a WaitResource that Wait yields on, adding the path to
			// resumed once the wait is over.
			rm.StartCoroutine(Wait(rm.LoadAsync("a"), () => resumed.Add("a")));
			rm.StartCoroutine(Wait(rm.LoadAsync("b"), () => resumed.Add("b")));
			Engine.Run(2);

			rm.Unload("a");
			rm.Unload("b");
			// Neither load has finished, so only the unloads can end the waits.
			Assert.True(Engine.RunUntil(() => resumed.Count == 2, 10));
			release = true;
			Engine.Run(2);
			// The TextAsset handed to onComplete after release comes for a path already unloaded.
			Assert.Null(rm.GetAsset("a"));   // the load that finished after the unload is not kept
		}

		static IEnumerator Wait(WaitResource wait, Action then)
		{
			yield return wait;
			then();
		}

		[Fact]
		public void ResourceManager_package_naming_a_path_twice_reports_all_loaded()
		{
			ResourceManager rm = MonoSingleton<ResourceManager>.Instance;
			// release is true at once, so each load finishes on its first step with a TextAsset
			// whose text is its path.
			rm.loadAsyncExtendMethod = (path, onComplete, onProgress, type) => Load(path, onComplete, new List<string>(), () => true, new TextAsset(path));
			UnityEngine.Object[] loaded = null;
			// "a" is named twice; the result keeps one entry per name, in order, and both "a"
			// entries hold one asset.
			rm.LoadPackageAsync(new[] { "a", "b", "a" }, null, objs => loaded = objs);

			Assert.True(Engine.RunUntil(() => loaded != null, 30));
			Assert.Equal("a", ((TextAsset)loaded[0]).text);
			Assert.Equal("b", ((TextAsset)loaded[1]).text);
			Assert.Same(loaded[0], loaded[2]);
		}

		[Fact]
		public void ShowHideComponent_reports_hide_complete_once_when_its_shown_object_is_destroyed_or_hidden()
		{
			GameObject destroyed = new GameObject("Destroyed", typeof(RectTransform));
			GameObject hidden = new GameObject("Hidden", typeof(RectTransform));
			int destroyedReports = 0, hiddenReports = 0;
			ShowHideTool.onHideComplete(destroyed).AddListener(() => destroyedReports++);
			ShowHideTool.onHideComplete(hidden).AddListener(() => hiddenReports++);
			// Listeners are added first so the reports from this frame on are counted.
			Engine.Step();   // Start shows both
			Assert.True(ShowHideTool.IsShow(destroyed));

			UnityEngine.Object.Destroy(destroyed);   // by outside code, without a Hide
			ShowHideTool.Hide(hidden);               // hide mode Destory: hidden, then destroyed
			Engine.Run(2);

			// Exactly one report each: a second, such as one from hiding and another from the
			// destroy that follows it, would make 2.
			Assert.Equal(1, destroyedReports);
			Assert.Equal(1, hiddenReports);
		}

		[Fact]
		public void PopUpComponent_places_its_mask_under_the_popup()
		{
			var layer = new GameObject("PopUpLayer", typeof(RectTransform));
			layer.AddComponent<Canvas>();
			new GameObject("Other", typeof(RectTransform)).transform.SetParent(layer.transform, false);
			var go = new GameObject("Panel", typeof(RectTransform));
			go.transform.SetParent(layer.transform, false);
			PopUpComponent popup = go.AddComponent<PopUpComponent>();
			// Set before Start; the step lets the component place its mask in the layer.
			popup.isMask = true;
			Engine.Step();

			// The mask is a sibling of the popup under the layer, found by its name.
			Transform mask = layer.transform.Find("RENTANIX.PopUpMask");
			Assert.NotNull(mask);
			// drawn first, the mask covers what lies below the popup and not the popup itself
			Assert.Equal(go.transform.GetSiblingIndex() - 1, mask.GetSiblingIndex());
		}

		[Fact]
		public void PopUpComponent_mask_taken_from_the_pool_closes_only_its_new_popup()
		{
			var layer = new GameObject("PopUpLayer", typeof(RectTransform));
			PopUpComponent first = new GameObject("First", typeof(RectTransform)).AddComponent<PopUpComponent>();
			first.transform.SetParent(layer.transform, false);
			first.isTouchMaskClose = true;
			first.isMask = true;
			// Kept to check that the second popup gets this same object back from the pool.
			GameObject mask = first.mask;
			first.isMask = false;   // the mask goes back to the pool

			PopUpComponent second = new GameObject("Second", typeof(RectTransform)).AddComponent<PopUpComponent>();
			second.transform.SetParent(layer.transform, false);
			second.isTouchMaskClose = true;
			second.isMask = true;
			// The pooled mask is reused, so it must now answer to second, not first.
			Assert.Same(mask, second.mask);

			// Invoking the mask's button stands in for a touch on it; with isTouchMaskClose it
			// closes its current owner.
			second.mask.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
			Engine.Step();

			Assert.True(second == null);   // no ShowHideComponent: hidden by being destroyed
			// Unity's == reports a destroyed object as null; first is still live.
			Assert.False(first == null);
		}

		[Fact]
		public void PopUpComponent_giving_up_an_id_keeps_the_entry_of_a_later_popup_with_that_id()
		{
			PopUpManager manager = MonoSingleton<PopUpManager>.Instance;
			PopUpComponent renamed = new GameObject("Renamed").AddComponent<PopUpComponent>();
			PopUpComponent kept = new GameObject("Kept").AddComponent<PopUpComponent>();
			renamed.id = "Bag";
			kept.id = "Bag";
			// "renamed" gives up "Bag" after "kept" has taken it, so the manager's "Bag" entry
			// must stay with kept.
			renamed.id = "Other";
			Assert.Same(kept, manager.GetPopUp("Bag"));

			PopUpComponent destroyed = new GameObject("Destroyed").AddComponent<PopUpComponent>();
			PopUpComponent live = new GameObject("Live").AddComponent<PopUpComponent>();
			destroyed.id = "Shop";
			live.id = "Shop";
			// Destroy takes effect at the end of the frame, so the step below lets the removal run
			// before the lookup.
			UnityEngine.Object.Destroy(destroyed.gameObject);
			Engine.Step();
			Assert.Same(live, manager.GetPopUp("Shop"));
		}
	}
}
