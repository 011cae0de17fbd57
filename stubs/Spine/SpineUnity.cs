// Stand-in for the spine-unity runtime (namespace Spine.Unity) types that WrapperConfig, YMLuaBinder and
// Spine_Unity_SkeletonDataAssetWrap name: the skeleton data asset, atlas and modifier assets, SkeletonGraphic
// and the delegates. Nothing is drawn: a skeleton JSON gives only its animation names (durations 0; binary
// skeletons give none), and SkeletonGraphic holds a skeleton and an animation state.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
	public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);
	public delegate void MeshGeneratorDelegate(MeshGeneratorBuffers buffers);

	public interface ISkeletonAnimation
	{
		Skeleton Skeleton { get; }
	}

	public struct MeshGeneratorBuffers
	{
	}

	public abstract class AtlasAssetBase : ScriptableObject
	{
	}

	public abstract class SkeletonDataModifierAsset : ScriptableObject
	{
	}

	[Serializable]
	public class BlendModeMaterials
	{
	}

	public class SkeletonDataAsset : ScriptableObject
	{
		public AtlasAssetBase[] atlasAssets = new AtlasAssetBase[0];
		public float scale = 0.01f;
		public TextAsset skeletonJSON;
		public bool isUpgradingBlendModeMaterials;
		public BlendModeMaterials blendModeMaterials = new BlendModeMaterials();
		public List<SkeletonDataModifierAsset> skeletonDataModifiers = new List<SkeletonDataModifierAsset>();
		public string[] fromAnimation = new string[0];
		public string[] toAnimation = new string[0];
		public float[] duration = new float[0];
		public float defaultMix;
		public RuntimeAnimatorController controller;

		private SkeletonData _skeletonData;
		private AnimationStateData _stateData;

		public bool IsLoaded { get { return _skeletonData != null; } }

		public static SkeletonDataAsset CreateRuntimeInstance(TextAsset skeletonDataFile, AtlasAssetBase atlasAsset, bool initialize, float scale = 0.01f)
		{
			return CreateRuntimeInstance(skeletonDataFile, new[] { atlasAsset }, initialize, scale);
		}

		public static SkeletonDataAsset CreateRuntimeInstance(TextAsset skeletonDataFile, AtlasAssetBase[] atlasAssets, bool initialize, float scale = 0.01f)
		{
			SkeletonDataAsset asset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
			asset.Clear();
			asset.skeletonJSON = skeletonDataFile;
			// This stub stores atlasAssets and scale but never reads them, while spine-unity uses
			// the atlas to resolve attachments and scales the loaded skeleton by scale.
			asset.atlasAssets = atlasAssets;
			asset.scale = scale;
			if (initialize) asset.GetSkeletonData(true);
			return asset;
		}

		public void Clear()
		{
			_skeletonData = null;
			_stateData = null;
		}

		public SkeletonData GetSkeletonData(bool quiet)
		{
			if (_skeletonData != null) return _skeletonData;
			if (skeletonJSON == null)
			{
				if (!quiet) Debug.LogError("Skeleton JSON file not set for SkeletonData asset: " + name);
				return null;
			}
			SkeletonData data = new SkeletonData { Name = skeletonJSON.name };
			try
			{
				using (var doc = System.Text.Json.JsonDocument.Parse(skeletonJSON.text))
				{
					System.Text.Json.JsonElement animations;
					if (doc.RootElement.TryGetProperty("animations", out animations))
					{
						foreach (var a in animations.EnumerateObject()) data.Animations.Add(new Animation(a.Name, 0));
					}
				}
			}
			catch (Exception)
			{
				// a binary skeleton: no animation names
			}
			_skeletonData = data;
			FillStateData();
			return data;
		}

		public AnimationStateData GetAnimationStateData()
		{
			if (_stateData != null) return _stateData;
			GetSkeletonData(false);
			return _stateData;
		}

		// Mix times from the fromAnimation/toAnimation/duration lists, defaultMix for the rest.
		public void FillStateData()
		{
			if (_skeletonData == null) return;
			if (_stateData == null) _stateData = new AnimationStateData(_skeletonData);
			_stateData.DefaultMix = defaultMix;
			for (int i = 0; i < fromAnimation.Length && i < toAnimation.Length && i < duration.Length; i++)
			{
				if (fromAnimation[i].Length == 0 || toAnimation[i].Length == 0) continue;
				_stateData.SetMix(fromAnimation[i], toAnimation[i], duration[i]);
			}
		}
	}

	public class SkeletonGraphic : MaskableGraphic, ISkeletonAnimation
	{
		public delegate void SkeletonRendererDelegate(SkeletonGraphic skeletonGraphic);

		public SkeletonDataAsset skeletonDataAsset;
		public string startingAnimation;
		public bool startingLoop;
		/// <summary>
		/// This stub has no update, so timeScale and freeze are never read, while spine-unity's
		/// SkeletonGraphic advances its animation state by delta time times timeScale unless it is
		/// frozen.
		/// </summary>
		public float timeScale = 1f;
		public bool freeze;

		public Skeleton Skeleton { get; private set; }
		public AnimationState AnimationState { get; private set; }
		public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }
		public bool IsValid { get { return Skeleton != null; } }

		/// <summary>
		/// This stub never raises UpdateComplete or OnPostProcessVertices, while spine-unity raises
		/// them during its update and mesh build.
		/// </summary>
		public event UpdateBonesDelegate UpdateComplete;
		public event SkeletonRendererDelegate OnRebuild;
		public event MeshGeneratorDelegate OnPostProcessVertices;

		protected override void Awake()
		{
			base.Awake();
			Initialize(false);
		}

		public void Initialize(bool overwrite)
		{
			if (IsValid && !overwrite) return;
			if (skeletonDataAsset == null) return;
			SkeletonData data = skeletonDataAsset.GetSkeletonData(false);
			if (data == null) return;
			Skeleton = new Skeleton(data);
			AnimationState = new AnimationState(skeletonDataAsset.GetAnimationStateData());
			if (!string.IsNullOrEmpty(startingAnimation) && data.FindAnimation(startingAnimation) != null)
			{
				AnimationState.SetAnimation(0, startingAnimation, startingLoop);
			}
			if (OnRebuild != null) OnRebuild(this);
		}
	}
}

namespace Spine.Unity.Modules
{
	// WrapperConfig imports this namespace by `using` and takes nothing from it; a namespace cannot be declared
	// empty, so this placeholder holds it.
	internal static class NamespacePlaceholder
	{
	}
}
