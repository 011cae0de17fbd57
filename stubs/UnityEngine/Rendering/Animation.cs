// Stand-in for UnityEngine's Animator, Animation and their clips and states (no Unity here, no pose is
// sampled): state is the playing state's name and time, advanced every frame by Engine.onUpdate;
// state machine behaviours of the controller hear state enter, update and exit.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationClip : Object
    {
        public AnimationClip() { name = ""; }
        /// <summary>
        /// Here length is settable and defaults to one second. Unity's length is read-only and
        /// comes from the clip's curves.
        /// </summary>
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
    }

    /// <summary>No controller asset is read here: the host gives the clips (and behaviours) it holds.</summary>
    public class RuntimeAnimatorController : Object
    {
        public RuntimeAnimatorController() { name = ""; }
        public RuntimeAnimatorController(AnimationClip[] clips, params StateMachineBehaviour[] behaviours) : this()
        {
            animationClips = clips ?? new AnimationClip[0];
            this.behaviours = new List<StateMachineBehaviour>(behaviours);
        }
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
        public List<StateMachineBehaviour> behaviours { get; set; } = new List<StateMachineBehaviour>();
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, UnityEngine.Animations.AnimatorControllerPlayable controller) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, UnityEngine.Animations.AnimatorControllerPlayable controller) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        internal float time;

        public float length { get; internal set; }
        public float speed { get; internal set; }
        public bool loop { get; internal set; }
        public float normalizedTime { get { return length > 0 ? time / length : 0f; } }
        public int shortNameHash { get { return Animator.StringToHash(name ?? ""); } }
        public int fullPathHash { get { return Animator.StringToHash("Base Layer." + name); } }
        public int nameHash { get { return fullPathHash; } }
        public bool IsName(string name) { return name == this.name || name == "Base Layer." + this.name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> _params = new Dictionary<int, object>();
        AnimatorStateInfo _state;
        bool _hasState;

        public Animator() { Engine.onUpdate += Tick; }

        /// <summary>
        /// Unity advances animators in its own player loop. Here Engine.onUpdate drives each one,
        /// and the first tick after the component is destroyed unsubscribes it.
        /// </summary>
        void Tick()
        {
            if (this == null) { Engine.onUpdate -= Tick; return; }
            if (enabled && gameObject.activeInHierarchy && _hasState) Update(Time.deltaTime);
        }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        /// <summary>
        /// Layers are not modelled: there is one state, and every layer index passed to Play or
        /// GetCurrentAnimatorStateInfo reads or sets that same state.
        /// </summary>
        public int layerCount { get { return 1; } }

        /// <summary>Animator's name hash: the CRC-32 of the name.</summary>
        public static int StringToHash(string name)
        {
            uint c = 0xFFFFFFFFu;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
            }
            return (int)(c ^ 0xFFFFFFFFu);
        }

        IEnumerable<StateMachineBehaviour> Behaviours()
        {
            return runtimeAnimatorController != null ? runtimeAnimatorController.behaviours.ToArray() : new StateMachineBehaviour[0];
        }

        public T GetBehaviour<T>() where T : StateMachineBehaviour
        {
            foreach (var b in Behaviours()) if (b is T) return (T)b;
            return null;
        }

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour
        {
            var list = new List<T>();
            foreach (var b in Behaviours()) if (b is T) list.Add((T)b);
            return list.ToArray();
        }

        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }

        /// <summary>Enters the state at once (normalizedTime -Infinity restarts it only when it is another state).</summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            if (_hasState && _state.name == stateName && float.IsNegativeInfinity(normalizedTime)) return;
            // States are found by clip name. A name with no clip is still entered, with length 1
            // and no loop, whereas Unity warns that the state could not be found and stays in its
            // current state.
            AnimationClip clip = null;
            if (runtimeAnimatorController != null)
                foreach (var c in runtimeAnimatorController.animationClips) if (c != null && c.name == stateName) { clip = c; break; }
            var next = new AnimatorStateInfo
            {
                name = stateName,
                length = clip != null ? clip.length : 1f,
                loop = clip != null && clip.wrapMode == WrapMode.Loop,
                speed = 1f,
            };
            next.time = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * next.length;
            AnimatorStateInfo old = _state;
            bool had = _hasState;
            _state = next;
            _hasState = true;
            // The exit and enter callbacks run inside Play, with layer 0, before it returns. Unity
            // calls them when the animator next evaluates.
            if (had) foreach (var b in Behaviours()) b.OnStateExit(this, old, 0);
            foreach (var b in Behaviours()) b.OnStateEnter(this, _state, 0);
        }

        /// <summary>
        /// There is no blending: the duration is ignored and the state switches at once. These
        /// first two overloads restart at time 0 even when the target is the current state.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration) { Play(stateName, -1, 0f); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) { Play(stateName, layer, 0f); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset) { Play(stateName, layer, normalizedTimeOffset); }

        /// <summary>Advances the current state by deltaTime times speed and lets the behaviours update.</summary>
        public void Update(float deltaTime)
        {
            if (!_hasState) return;
            _state.time += deltaTime * speed * _state.speed;
            foreach (var b in Behaviours()) b.OnStateUpdate(this, _state, 0);
        }

        public void Rebind() { _hasState = false; _state = default(AnimatorStateInfo); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return _state; }

        /// <summary>
        /// Triggers stay true until ResetTrigger, since no transition consumes them. Any name or id
        /// is stored, whereas Unity warns about a parameter the controller does not have.
        /// </summary>
        public void SetTrigger(string name) { _params[StringToHash(name)] = true; }
        public void SetTrigger(int id) { _params[id] = true; }
        public void ResetTrigger(string name) { _params[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { _params[id] = false; }
        public void SetBool(string name, bool value) { _params[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { _params[id] = value; }
        public void SetFloat(string name, float value) { _params[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { _params[id] = value; }
        public void SetInteger(string name, int value) { _params[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { _params[id] = value; }

        T Get<T>(int id) { object v; return _params.TryGetValue(id, out v) && v is T ? (T)v : default(T); }
        public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Get<bool>(id); }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }
    }

    [Serializable]
    public sealed class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; wrapMode = clip.wrapMode; }

        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip.length; } }
        public float normalizedTime
        {
            get { return length > 0 ? time / length : 0f; }
            set { time = value * length; }
        }
    }

    /// <summary>Legacy Animation: a list of named clip states; Play enables one and the frames advance it.</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> _states = new List<AnimationState>();
        AnimationClip _clip;

        public Animation() { Engine.onUpdate += Tick; }

        void Tick()
        {
            if (this == null) { Engine.onUpdate -= Tick; return; }
            if (!enabled || !gameObject.activeInHierarchy) return;
            foreach (AnimationState s in _states.ToArray())
            {
                if (!s.enabled) continue;
                s.time += Time.deltaTime * s.speed;
                WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
                if (s.time >= s.length && (mode == WrapMode.Default || mode == WrapMode.Once)) { s.enabled = false; s.time = 0f; }
            }
        }

        public WrapMode wrapMode { get; set; }
        /// <summary>
        /// This value is only stored. Unlike Unity, nothing plays the default clip when the object
        /// starts.
        /// </summary>
        public bool playAutomatically { get; set; } = true;

        public AnimationClip clip
        {
            get { return _clip; }
            set { _clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); }
        }

        public AnimationState this[string name] { get { return _states.Find(s => s.name == name); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            _states.Add(new AnimationState(clip, newName));
        }

        public void RemoveClip(string clipName) { _states.RemoveAll(s => s.name == clipName); }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }
        public int GetClipCount() { return _states.Count; }

        public bool isPlaying { get { return _states.Exists(s => s.enabled); } }
        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

        public bool Play() { return _clip != null && Play(_clip.name); }

        /// <summary>Stops the other states and plays this one from the start.</summary>
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null) return false;
            foreach (AnimationState o in _states) if (o != s) { o.enabled = false; o.time = 0f; }
            s.enabled = true;
            s.weight = 1f;
            s.time = 0f;
            return true;
        }

        public void Stop() { foreach (AnimationState s in _states) { s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }

        public IEnumerator GetEnumerator() { return _states.ToArray().GetEnumerator(); }
    }
}

namespace UnityEngine.Animations
{
    /// <summary>Only passed through (StateMachineBehaviour's playable overloads); no playable graph here.</summary>
    public struct AnimatorControllerPlayable { }
}
