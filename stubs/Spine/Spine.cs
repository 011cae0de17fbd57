// Stand-in for the Spine runtime (namespace Spine) types that WrapperConfig and YMLuaBinder name: skeleton data
// with its animations, mix times, a skeleton and an animation state with tracks. Spine draws nothing here and
// poses no bones; an animation state only records what is set on each track and reports it to its listeners.
using System;
using System.Collections.Generic;

namespace Spine
{
	/// <summary>
	/// ExposedList derives from List&lt;T&gt; in this stub, while in the Spine runtime it is a list
	/// class of its own with a public Items array.
	/// </summary>
	public class ExposedList<T> : List<T>
	{
	}

	public class Animation
	{
		public string Name { get; private set; }
		public float Duration { get; set; }

		public Animation(string name, float duration)
		{
			Name = name;
			Duration = duration;
		}
	}

	public class Event
	{
		public string Name { get; set; }
	}

	public class SkeletonData
	{
		public string Name { get; set; }
		public ExposedList<Animation> Animations { get; } = new ExposedList<Animation>();

		public Animation FindAnimation(string animationName)
		{
			return Animations.Find(a => a.Name == animationName);
		}
	}

	public class Skeleton
	{
		public SkeletonData Data { get; private set; }

		/// <summary>
		/// This stub keeps only the data, while the Spine runtime's Skeleton also builds bones,
		/// slots and the skin from it.
		/// </summary>
		public Skeleton(SkeletonData data)
		{
			Data = data;
		}
	}

	public class AnimationStateData
	{
		public struct AnimationPair
		{
			public readonly Animation a1, a2;

			public AnimationPair(Animation a1, Animation a2)
			{
				this.a1 = a1;
				this.a2 = a2;
			}
		}

		// Pairs are equal when both animations have the same names.
		public class AnimationPairComparer : IEqualityComparer<AnimationPair>
		{
			public static readonly AnimationPairComparer Instance = new AnimationPairComparer();

			public bool Equals(AnimationPair x, AnimationPair y)
			{
				return x.a1.Name == y.a1.Name && x.a2.Name == y.a2.Name;
			}

			public int GetHashCode(AnimationPair p)
			{
				return p.a1.Name.GetHashCode() * 31 + p.a2.Name.GetHashCode();
			}
		}

		private readonly Dictionary<AnimationPair, float> _mixes = new Dictionary<AnimationPair, float>(AnimationPairComparer.Instance);

		public SkeletonData SkeletonData { get; private set; }
		public float DefaultMix { get; set; }

		public AnimationStateData(SkeletonData skeletonData)
		{
			SkeletonData = skeletonData;
		}

		public void SetMix(string fromName, string toName, float duration)
		{
			Animation from = SkeletonData.FindAnimation(fromName);
			Animation to = SkeletonData.FindAnimation(toName);
			if (from == null) throw new ArgumentException("Animation not found: " + fromName);
			if (to == null) throw new ArgumentException("Animation not found: " + toName);
			SetMix(from, to, duration);
		}

		public void SetMix(Animation from, Animation to, float duration)
		{
			_mixes[new AnimationPair(from, to)] = duration;
		}

		public float GetMix(Animation from, Animation to)
		{
			float duration;
			return _mixes.TryGetValue(new AnimationPair(from, to), out duration) ? duration : DefaultMix;
		}
	}

	public class TrackEntry
	{
		public int TrackIndex { get; internal set; }
		public Animation Animation { get; internal set; }
		public bool Loop { get; set; }
		public float MixDuration { get; set; }
		public event AnimationState.TrackEntryDelegate Start, End;

		internal void OnStart() { if (Start != null) Start(this); }
		internal void OnEnd() { if (End != null) End(this); }
	}

	public class AnimationState
	{
		public delegate void TrackEntryDelegate(TrackEntry trackEntry);
		public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

		private readonly Dictionary<int, TrackEntry> _tracks = new Dictionary<int, TrackEntry>();

		public AnimationStateData Data { get; private set; }
		public event TrackEntryDelegate Start, End;

		public AnimationState(AnimationStateData data)
		{
			Data = data;
		}

		/// <summary>
		/// This stub ends the track's previous entry at once and leaves MixDuration at 0, while in
		/// the Spine runtime the new entry takes its MixDuration from Data.GetMix and the old one
		/// is mixed out before it ends.
		/// </summary>
		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			Animation animation = Data.SkeletonData.FindAnimation(animationName);
			if (animation == null) throw new ArgumentException("Animation not found: " + animationName);
			ClearTrack(trackIndex);
			TrackEntry entry = new TrackEntry { TrackIndex = trackIndex, Animation = animation, Loop = loop };
			_tracks[trackIndex] = entry;
			entry.OnStart();
			if (Start != null) Start(entry);
			return entry;
		}

		public TrackEntry GetCurrent(int trackIndex)
		{
			TrackEntry entry;
			return _tracks.TryGetValue(trackIndex, out entry) ? entry : null;
		}

		public void ClearTrack(int trackIndex)
		{
			TrackEntry entry = GetCurrent(trackIndex);
			if (entry == null) return;
			_tracks.Remove(trackIndex);
			entry.OnEnd();
			if (End != null) End(entry);
		}

		public void ClearTracks()
		{
			foreach (int index in new List<int>(_tracks.Keys))
			{
				ClearTrack(index);
			}
		}
	}
}
