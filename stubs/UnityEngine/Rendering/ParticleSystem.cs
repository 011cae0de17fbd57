// Stand-in for UnityEngine's ParticleSystem (no Unity here, nothing is drawn): the modules keep every
// setting (module structs share their system's storage, as in Unity); a playing system emits by its
// emission rate and bursts, its particles move and age with the frames (Engine.onUpdate).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
    public enum ParticleSystemGradientMode { Color = 0, Gradient = 1, TwoColors = 2, TwoGradients = 3, RandomColor = 4 }
    public enum ParticleSystemSimulationSpace { Local = 0, World = 1, Custom = 2 }
    public enum ParticleSystemCollisionType { Planes = 0, World = 1 }
    public enum ParticleSystemCollisionMode { Collision3D = 0, Collision2D = 1 }
    public enum ParticleSystemCollisionQuality { High = 0, Medium = 1, Low = 2 }
    public enum ParticleSystemInheritVelocityMode { Initial = 0, Current = 1 }
    public enum ParticleSystemNoiseQuality { Low = 0, Medium = 1, High = 2 }
    public enum ParticleSystemAnimationMode { Grid = 0, Sprites = 1 }
    public enum ParticleSystemAnimationTimeMode { Lifetime = 0, Speed = 1, FPS = 2 }
    public enum ParticleSystemAnimationType { WholeSheet = 0, SingleRow = 1 }
    public enum ParticleSystemAnimationRowMode { Custom = 0, Random = 1, MeshIndex = 2 }
    public enum ParticleSystemOverlapAction { Ignore = 0, Kill = 1, Callback = 2 }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    /// <summary>Only the reference is used (ParticleSystem.LightsModule.light); no light is cast here.</summary>
    public sealed class Light : Behaviour { }

    public sealed class ParticleSystem : Component
    {
        // One settings table per module; a module struct is a view of its system's table. Lists (not a
        // dictionary) so that Instantiate copies a system's settings to the clone.
        [Serializable]
        internal sealed class Store
        {
            public string module;
            List<string> keys = new List<string>();
            List<object> values = new List<object>();

            internal static T G<T>(Store s, string key, T dflt)
            {
                int i = s != null ? s.keys.IndexOf(key) : -1;
                return i >= 0 ? (T)s.values[i] : dflt;
            }

            internal static void S(ref Store s, string key, object value)
            {
                if (s == null) s = new Store();
                int i = s.keys.IndexOf(key);
                if (i >= 0) s.values[i] = value;
                else { s.keys.Add(key); s.values.Add(value); }
            }
        }

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) : this() { mode = ParticleSystemCurveMode.Constant; constantMax = constant; curveMultiplier = 1f; }
            public MinMaxCurve(float min, float max) : this() { mode = ParticleSystemCurveMode.TwoConstants; constantMin = min; constantMax = max; curveMultiplier = 1f; }
            public MinMaxCurve(float multiplier, AnimationCurve curve) : this() { mode = ParticleSystemCurveMode.Curve; curveMultiplier = multiplier; curveMax = curve; }
            public MinMaxCurve(float multiplier, AnimationCurve min, AnimationCurve max) : this() { mode = ParticleSystemCurveMode.TwoCurves; curveMultiplier = multiplier; curveMin = min; curveMax = max; }

            public ParticleSystemCurveMode mode { get; set; }
            public float curveMultiplier { get; set; }
            public AnimationCurve curveMin { get; set; }
            public AnimationCurve curveMax { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public float constant { get { return constantMax; } set { constantMax = value; } }
            public AnimationCurve curve { get { return curveMax; } set { curveMax = value; } }

            // What a module's xxxMultiplier reads and writes: the constant for constant modes, else the curve multiplier.
            internal float multiplier
            {
                get { return mode == ParticleSystemCurveMode.Constant || mode == ParticleSystemCurveMode.TwoConstants ? constantMax : curveMultiplier; }
                set { if (mode == ParticleSystemCurveMode.Constant || mode == ParticleSystemCurveMode.TwoConstants) constantMax = value; else curveMultiplier = value; }
            }

            public float Evaluate(float time) { return Evaluate(time, 1f); }
            public float Evaluate(float time, float lerpFactor)
            {
                switch (mode)
                {
                    case ParticleSystemCurveMode.TwoConstants: return Mathf.Lerp(constantMin, constantMax, lerpFactor);
                    case ParticleSystemCurveMode.Curve: return curveMax != null ? curveMax.Evaluate(time) * curveMultiplier : 0f;
                    case ParticleSystemCurveMode.TwoCurves:
                        return Mathf.Lerp(curveMin != null ? curveMin.Evaluate(time) : 0f, curveMax != null ? curveMax.Evaluate(time) : 0f, lerpFactor) * curveMultiplier;
                    default: return constantMax;
                }
            }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        public struct MinMaxGradient
        {
            public MinMaxGradient(Color color) : this() { mode = ParticleSystemGradientMode.Color; colorMax = color; }
            public MinMaxGradient(Color min, Color max) : this() { mode = ParticleSystemGradientMode.TwoColors; colorMin = min; colorMax = max; }

            public ParticleSystemGradientMode mode { get; set; }
            public Color colorMin { get; set; }
            public Color colorMax { get; set; }
            public Color color { get { return colorMax; } set { colorMax = value; } }

            /// <summary>
            /// Gradient, TwoGradients and RandomColor modes fall back to colorMax here, as this
            /// stub keeps no Gradient; Unity samples a gradient in those modes.
            /// </summary>
            internal Color Pick(float t) { return mode == ParticleSystemGradientMode.TwoColors ? Color.Lerp(colorMin, colorMax, t) : colorMax; }

            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
            public override string ToString() { return mode == ParticleSystemGradientMode.TwoColors ? colorMin + "-" + colorMax : colorMax.ToString(); }
        }

        public struct Burst
        {
            public Burst(float time, short count) : this(time, (MinMaxCurve)count) { }
            public Burst(float time, short minCount, short maxCount) : this(time, new MinMaxCurve(minCount, maxCount)) { }
            public Burst(float time, MinMaxCurve count) : this() { this.time = time; this.count = count; cycleCount = 1; repeatInterval = 0.01f; probability = 1f; }

            public float time { get; set; }
            public MinMaxCurve count { get; set; }
            public short minCount { get { return (short)count.constantMin; } set { MinMaxCurve c = count; c.constantMin = value; count = c; } }
            public short maxCount { get { return (short)count.constantMax; } set { MinMaxCurve c = count; c.constantMax = value; count = c; } }
            public int cycleCount { get; set; }
            public float repeatInterval { get; set; }
            public float probability { get; set; }
        }

        /// <summary>
        /// Only plain stored values exist; Unity's Particle also offers totalVelocity,
        /// GetCurrentColor and GetCurrentSize, which are absent here.
        /// </summary>
        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public Vector3 axisOfRotation { get; set; }
            public float rotation { get; set; }
            public Vector3 rotation3D { get; set; }
            public float angularVelocity { get; set; }
            public Vector3 angularVelocity3D { get; set; }
            public float startSize { get; set; }
            public Vector3 startSize3D { get; set; }
            public Color32 startColor { get; set; }
            public float startLifetime { get; set; }
            public float remainingLifetime { get; set; }
            public uint randomSeed { get; set; }
        }

        /// <summary>Overrides for Emit: each value set replaces what the system would give the particle.</summary>
        public struct EmitParams
        {
            Particle _p;
            bool _pos, _vel, _axis, _rot, _angVel, _size, _color, _seed, _life, _mesh;
            int _meshIndex;

            public Particle particle { get { return _p; } set { _p = value; _pos = _vel = _axis = _rot = _angVel = _size = _color = _seed = _life = true; } }
            public Vector3 position { get { return _p.position; } set { _p.position = value; _pos = true; } }
            /// <summary>
            /// Stored only: Apply never reads it, so a set position is used as given, whereas Unity
            /// can still add the shape module's offset when this is true.
            /// </summary>
            public bool applyShapeToPosition { get; set; }
            public Vector3 velocity { get { return _p.velocity; } set { _p.velocity = value; _vel = true; } }
            public float startLifetime { get { return _p.startLifetime; } set { _p.startLifetime = value; _life = true; } }
            public float startSize { get { return _p.startSize; } set { _p.startSize = value; _size = true; } }
            public Vector3 startSize3D { get { return _p.startSize3D; } set { _p.startSize3D = value; _size = true; } }
            public Vector3 axisOfRotation { get { return _p.axisOfRotation; } set { _p.axisOfRotation = value; _axis = true; } }
            public float rotation { get { return _p.rotation; } set { _p.rotation = value; _rot = true; } }
            public Vector3 rotation3D { get { return _p.rotation3D; } set { _p.rotation3D = value; _rot = true; } }
            public float angularVelocity { get { return _p.angularVelocity; } set { _p.angularVelocity = value; _angVel = true; } }
            public Vector3 angularVelocity3D { get { return _p.angularVelocity3D; } set { _p.angularVelocity3D = value; _angVel = true; } }
            public Color32 startColor { get { return _p.startColor; } set { _p.startColor = value; _color = true; } }
            public uint randomSeed { get { return _p.randomSeed; } set { _p.randomSeed = value; _seed = true; } }
            /// <summary>
            /// The mesh index is recorded but Apply never gives it to the particle, since no
            /// particle here is rendered as a mesh.
            /// </summary>
            public int meshIndex { set { _meshIndex = value; _mesh = true; } }

            public void ResetPosition() { _pos = false; }
            public void ResetVelocity() { _vel = false; }
            public void ResetAxisOfRotation() { _axis = false; }
            public void ResetRotation() { _rot = false; }
            public void ResetAngularVelocity() { _angVel = false; }
            public void ResetStartSize() { _size = false; }
            public void ResetStartColor() { _color = false; }
            public void ResetRandomSeed() { _seed = false; }
            public void ResetStartLifetime() { _life = false; }
            public void ResetMeshIndex() { _mesh = false; }

            internal Particle Apply(Particle p)
            {
                if (_pos) p.position = _p.position;
                if (_vel) p.velocity = _p.velocity;
                if (_axis) p.axisOfRotation = _p.axisOfRotation;
                if (_rot) { p.rotation = _p.rotation; p.rotation3D = _p.rotation3D; }
                if (_angVel) { p.angularVelocity = _p.angularVelocity; p.angularVelocity3D = _p.angularVelocity3D; }
                if (_size) { p.startSize = _p.startSize; p.startSize3D = _p.startSize3D; }
                if (_color) p.startColor = _p.startColor;
                if (_seed) p.randomSeed = _p.randomSeed;
                if (_life) { p.startLifetime = _p.startLifetime; p.remainingLifetime = _p.startLifetime; }
                return p;
            }
        }

        public struct Trails { }

        // Named by the Lua wraps only (no caller sets or reads them).
        public struct PlaybackState { }
        public struct ShapeModule { }
        public struct SubEmittersModule { }
        public struct LimitVelocityOverLifetimeModule { }
        public struct ColorOverLifetimeModule { }
        public struct ColorBySpeedModule { }
        public struct SizeOverLifetimeModule { }
        public struct SizeBySpeedModule { }
        public struct ExternalForcesModule { }
        public struct TrailModule { }
        public struct CustomDataModule { }

        public partial struct MainModule
        {
            internal Store d;
            public float duration { get { return Store.G(d, "duration", (float)5f); } set { Store.S(ref d, "duration", value); } }
            public bool loop { get { return Store.G(d, "loop", (bool)true); } set { Store.S(ref d, "loop", value); } }
            /// <summary>
            /// prewarm, startDelay and gravityModifier are only stored: nothing here simulates a
            /// cycle ahead, holds back emission or pulls particles down, as Unity does with them.
            /// </summary>
            public bool prewarm { get { return Store.G(d, "prewarm", (bool)false); } set { Store.S(ref d, "prewarm", value); } }
            public MinMaxCurve startDelay { get { return Store.G(d, "startDelay", (MinMaxCurve)0f); } set { Store.S(ref d, "startDelay", value); } }
            public MinMaxCurve startLifetime { get { return Store.G(d, "startLifetime", (MinMaxCurve)5f); } set { Store.S(ref d, "startLifetime", value); } }
            public MinMaxCurve startSpeed { get { return Store.G(d, "startSpeed", (MinMaxCurve)5f); } set { Store.S(ref d, "startSpeed", value); } }
            public MinMaxCurve startSize { get { return Store.G(d, "startSize", (MinMaxCurve)1f); } set { Store.S(ref d, "startSize", value); } }
            public MinMaxCurve startRotation { get { return Store.G(d, "startRotation", (MinMaxCurve)0f); } set { Store.S(ref d, "startRotation", value); } }
            public MinMaxGradient startColor { get { return Store.G(d, "startColor", (MinMaxGradient)new MinMaxGradient(Color.white)); } set { Store.S(ref d, "startColor", value); } }
            public MinMaxCurve gravityModifier { get { return Store.G(d, "gravityModifier", (MinMaxCurve)0f); } set { Store.S(ref d, "gravityModifier", value); } }
            /// <summary>
            /// Spawn checks only for World; Custom falls through to the Local case, as this stub
            /// has no custom simulation transform the way Unity has.
            /// </summary>
            public ParticleSystemSimulationSpace simulationSpace { get { return Store.G(d, "simulationSpace", (ParticleSystemSimulationSpace)ParticleSystemSimulationSpace.Local); } set { Store.S(ref d, "simulationSpace", value); } }
            public float simulationSpeed { get { return Store.G(d, "simulationSpeed", (float)1f); } set { Store.S(ref d, "simulationSpeed", value); } }
            public bool playOnAwake { get { return Store.G(d, "playOnAwake", (bool)true); } set { Store.S(ref d, "playOnAwake", value); } }
            public int maxParticles { get { return Store.G(d, "maxParticles", (int)1000); } set { Store.S(ref d, "maxParticles", value); } }
        }

        public partial struct EmissionModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)true); } set { Store.S(ref d, "enabled", value); } }
            public MinMaxCurve rateOverTime { get { return Store.G(d, "rateOverTime", (MinMaxCurve)10f); } set { Store.S(ref d, "rateOverTime", value); } }
            public float rateOverTimeMultiplier { get { return rateOverTime.multiplier; } set { MinMaxCurve c = rateOverTime; c.multiplier = value; rateOverTime = c; } }
            /// <summary>
            /// Stored only; Advance emits by rateOverTime and bursts, so moving the system emits
            /// nothing extra, unlike Unity.
            /// </summary>
            public MinMaxCurve rateOverDistance { get { return Store.G(d, "rateOverDistance", (MinMaxCurve)0f); } set { Store.S(ref d, "rateOverDistance", value); } }
            public float rateOverDistanceMultiplier { get { return rateOverDistance.multiplier; } set { MinMaxCurve c = rateOverDistance; c.multiplier = value; rateOverDistance = c; } }
        }

        public partial struct CollisionModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public ParticleSystemCollisionType type { get { return Store.G(d, "type", (ParticleSystemCollisionType)ParticleSystemCollisionType.Planes); } set { Store.S(ref d, "type", value); } }
            public ParticleSystemCollisionMode mode { get { return Store.G(d, "mode", (ParticleSystemCollisionMode)ParticleSystemCollisionMode.Collision3D); } set { Store.S(ref d, "mode", value); } }
            public MinMaxCurve dampen { get { return Store.G(d, "dampen", (MinMaxCurve)0f); } set { Store.S(ref d, "dampen", value); } }
            public float dampenMultiplier { get { return dampen.multiplier; } set { MinMaxCurve c = dampen; c.multiplier = value; dampen = c; } }
            public MinMaxCurve bounce { get { return Store.G(d, "bounce", (MinMaxCurve)1f); } set { Store.S(ref d, "bounce", value); } }
            public float bounceMultiplier { get { return bounce.multiplier; } set { MinMaxCurve c = bounce; c.multiplier = value; bounce = c; } }
            public MinMaxCurve lifetimeLoss { get { return Store.G(d, "lifetimeLoss", (MinMaxCurve)0f); } set { Store.S(ref d, "lifetimeLoss", value); } }
            public float lifetimeLossMultiplier { get { return lifetimeLoss.multiplier; } set { MinMaxCurve c = lifetimeLoss; c.multiplier = value; lifetimeLoss = c; } }
            public float minKillSpeed { get { return Store.G(d, "minKillSpeed", (float)0f); } set { Store.S(ref d, "minKillSpeed", value); } }
            public float maxKillSpeed { get { return Store.G(d, "maxKillSpeed", (float)10000f); } set { Store.S(ref d, "maxKillSpeed", value); } }
            public LayerMask collidesWith { get { return Store.G(d, "collidesWith", (LayerMask)(LayerMask)(-1)); } set { Store.S(ref d, "collidesWith", value); } }
            public bool enableDynamicColliders { get { return Store.G(d, "enableDynamicColliders", (bool)true); } set { Store.S(ref d, "enableDynamicColliders", value); } }
            public int maxCollisionShapes { get { return Store.G(d, "maxCollisionShapes", (int)256); } set { Store.S(ref d, "maxCollisionShapes", value); } }
            public ParticleSystemCollisionQuality quality { get { return Store.G(d, "quality", (ParticleSystemCollisionQuality)ParticleSystemCollisionQuality.High); } set { Store.S(ref d, "quality", value); } }
            public float voxelSize { get { return Store.G(d, "voxelSize", (float)0.5f); } set { Store.S(ref d, "voxelSize", value); } }
            public float radiusScale { get { return Store.G(d, "radiusScale", (float)1f); } set { Store.S(ref d, "radiusScale", value); } }
            public bool sendCollisionMessages { get { return Store.G(d, "sendCollisionMessages", (bool)false); } set { Store.S(ref d, "sendCollisionMessages", value); } }
            public float colliderForce { get { return Store.G(d, "colliderForce", (float)0f); } set { Store.S(ref d, "colliderForce", value); } }
            public bool multiplyColliderForceByCollisionAngle { get { return Store.G(d, "multiplyColliderForceByCollisionAngle", (bool)true); } set { Store.S(ref d, "multiplyColliderForceByCollisionAngle", value); } }
            public bool multiplyColliderForceByParticleSpeed { get { return Store.G(d, "multiplyColliderForceByParticleSpeed", (bool)false); } set { Store.S(ref d, "multiplyColliderForceByParticleSpeed", value); } }
            public bool multiplyColliderForceByParticleSize { get { return Store.G(d, "multiplyColliderForceByParticleSize", (bool)false); } set { Store.S(ref d, "multiplyColliderForceByParticleSize", value); } }
        }

        public partial struct ForceOverLifetimeModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public MinMaxCurve x { get { return Store.G(d, "x", (MinMaxCurve)0f); } set { Store.S(ref d, "x", value); } }
            public float xMultiplier { get { return x.multiplier; } set { MinMaxCurve c = x; c.multiplier = value; x = c; } }
            public MinMaxCurve y { get { return Store.G(d, "y", (MinMaxCurve)0f); } set { Store.S(ref d, "y", value); } }
            public float yMultiplier { get { return y.multiplier; } set { MinMaxCurve c = y; c.multiplier = value; y = c; } }
            public MinMaxCurve z { get { return Store.G(d, "z", (MinMaxCurve)0f); } set { Store.S(ref d, "z", value); } }
            public float zMultiplier { get { return z.multiplier; } set { MinMaxCurve c = z; c.multiplier = value; z = c; } }
            public ParticleSystemSimulationSpace space { get { return Store.G(d, "space", (ParticleSystemSimulationSpace)ParticleSystemSimulationSpace.Local); } set { Store.S(ref d, "space", value); } }
            public bool randomized { get { return Store.G(d, "randomized", (bool)false); } set { Store.S(ref d, "randomized", value); } }
        }

        public partial struct InheritVelocityModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public ParticleSystemInheritVelocityMode mode { get { return Store.G(d, "mode", (ParticleSystemInheritVelocityMode)ParticleSystemInheritVelocityMode.Initial); } set { Store.S(ref d, "mode", value); } }
            public MinMaxCurve curve { get { return Store.G(d, "curve", (MinMaxCurve)0f); } set { Store.S(ref d, "curve", value); } }
            public float curveMultiplier { get { return curve.multiplier; } set { MinMaxCurve c = curve; c.multiplier = value; curve = c; } }
        }

        public partial struct NoiseModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public bool separateAxes { get { return Store.G(d, "separateAxes", (bool)false); } set { Store.S(ref d, "separateAxes", value); } }
            public MinMaxCurve strength { get { return Store.G(d, "strength", (MinMaxCurve)1f); } set { Store.S(ref d, "strength", value); } }
            public float strengthMultiplier { get { return strength.multiplier; } set { MinMaxCurve c = strength; c.multiplier = value; strength = c; } }
            public MinMaxCurve strengthX { get { return Store.G(d, "strengthX", (MinMaxCurve)1f); } set { Store.S(ref d, "strengthX", value); } }
            public float strengthXMultiplier { get { return strengthX.multiplier; } set { MinMaxCurve c = strengthX; c.multiplier = value; strengthX = c; } }
            public MinMaxCurve strengthY { get { return Store.G(d, "strengthY", (MinMaxCurve)1f); } set { Store.S(ref d, "strengthY", value); } }
            public float strengthYMultiplier { get { return strengthY.multiplier; } set { MinMaxCurve c = strengthY; c.multiplier = value; strengthY = c; } }
            public MinMaxCurve strengthZ { get { return Store.G(d, "strengthZ", (MinMaxCurve)1f); } set { Store.S(ref d, "strengthZ", value); } }
            public float strengthZMultiplier { get { return strengthZ.multiplier; } set { MinMaxCurve c = strengthZ; c.multiplier = value; strengthZ = c; } }
            public float frequency { get { return Store.G(d, "frequency", (float)0.5f); } set { Store.S(ref d, "frequency", value); } }
            public bool damping { get { return Store.G(d, "damping", (bool)true); } set { Store.S(ref d, "damping", value); } }
            public int octaveCount { get { return Store.G(d, "octaveCount", (int)1); } set { Store.S(ref d, "octaveCount", value); } }
            public float octaveMultiplier { get { return Store.G(d, "octaveMultiplier", (float)0.5f); } set { Store.S(ref d, "octaveMultiplier", value); } }
            public float octaveScale { get { return Store.G(d, "octaveScale", (float)2f); } set { Store.S(ref d, "octaveScale", value); } }
            public ParticleSystemNoiseQuality quality { get { return Store.G(d, "quality", (ParticleSystemNoiseQuality)ParticleSystemNoiseQuality.High); } set { Store.S(ref d, "quality", value); } }
            public MinMaxCurve scrollSpeed { get { return Store.G(d, "scrollSpeed", (MinMaxCurve)0f); } set { Store.S(ref d, "scrollSpeed", value); } }
            public float scrollSpeedMultiplier { get { return scrollSpeed.multiplier; } set { MinMaxCurve c = scrollSpeed; c.multiplier = value; scrollSpeed = c; } }
            public bool remapEnabled { get { return Store.G(d, "remapEnabled", (bool)false); } set { Store.S(ref d, "remapEnabled", value); } }
            public MinMaxCurve remap { get { return Store.G(d, "remap", (MinMaxCurve)1f); } set { Store.S(ref d, "remap", value); } }
            public float remapMultiplier { get { return remap.multiplier; } set { MinMaxCurve c = remap; c.multiplier = value; remap = c; } }
            public MinMaxCurve remapX { get { return Store.G(d, "remapX", (MinMaxCurve)1f); } set { Store.S(ref d, "remapX", value); } }
            public float remapXMultiplier { get { return remapX.multiplier; } set { MinMaxCurve c = remapX; c.multiplier = value; remapX = c; } }
            public MinMaxCurve remapY { get { return Store.G(d, "remapY", (MinMaxCurve)1f); } set { Store.S(ref d, "remapY", value); } }
            public float remapYMultiplier { get { return remapY.multiplier; } set { MinMaxCurve c = remapY; c.multiplier = value; remapY = c; } }
            public MinMaxCurve remapZ { get { return Store.G(d, "remapZ", (MinMaxCurve)1f); } set { Store.S(ref d, "remapZ", value); } }
            public float remapZMultiplier { get { return remapZ.multiplier; } set { MinMaxCurve c = remapZ; c.multiplier = value; remapZ = c; } }
            public MinMaxCurve positionAmount { get { return Store.G(d, "positionAmount", (MinMaxCurve)1f); } set { Store.S(ref d, "positionAmount", value); } }
            public float positionAmountMultiplier { get { return positionAmount.multiplier; } set { MinMaxCurve c = positionAmount; c.multiplier = value; positionAmount = c; } }
            public MinMaxCurve rotationAmount { get { return Store.G(d, "rotationAmount", (MinMaxCurve)0f); } set { Store.S(ref d, "rotationAmount", value); } }
            public float rotationAmountMultiplier { get { return rotationAmount.multiplier; } set { MinMaxCurve c = rotationAmount; c.multiplier = value; rotationAmount = c; } }
            public MinMaxCurve sizeAmount { get { return Store.G(d, "sizeAmount", (MinMaxCurve)0f); } set { Store.S(ref d, "sizeAmount", value); } }
            public float sizeAmountMultiplier { get { return sizeAmount.multiplier; } set { MinMaxCurve c = sizeAmount; c.multiplier = value; sizeAmount = c; } }
        }

        public partial struct RotationBySpeedModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public MinMaxCurve x { get { return Store.G(d, "x", (MinMaxCurve)0f); } set { Store.S(ref d, "x", value); } }
            public float xMultiplier { get { return x.multiplier; } set { MinMaxCurve c = x; c.multiplier = value; x = c; } }
            public MinMaxCurve y { get { return Store.G(d, "y", (MinMaxCurve)0f); } set { Store.S(ref d, "y", value); } }
            public float yMultiplier { get { return y.multiplier; } set { MinMaxCurve c = y; c.multiplier = value; y = c; } }
            public MinMaxCurve z { get { return Store.G(d, "z", (MinMaxCurve)0.7853982f); } set { Store.S(ref d, "z", value); } }
            public float zMultiplier { get { return z.multiplier; } set { MinMaxCurve c = z; c.multiplier = value; z = c; } }
            public bool separateAxes { get { return Store.G(d, "separateAxes", (bool)false); } set { Store.S(ref d, "separateAxes", value); } }
            public Vector2 range { get { return Store.G(d, "range", (Vector2)new Vector2(0f, 1f)); } set { Store.S(ref d, "range", value); } }
        }

        public partial struct RotationOverLifetimeModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public MinMaxCurve x { get { return Store.G(d, "x", (MinMaxCurve)0f); } set { Store.S(ref d, "x", value); } }
            public float xMultiplier { get { return x.multiplier; } set { MinMaxCurve c = x; c.multiplier = value; x = c; } }
            public MinMaxCurve y { get { return Store.G(d, "y", (MinMaxCurve)0f); } set { Store.S(ref d, "y", value); } }
            public float yMultiplier { get { return y.multiplier; } set { MinMaxCurve c = y; c.multiplier = value; y = c; } }
            public MinMaxCurve z { get { return Store.G(d, "z", (MinMaxCurve)0.7853982f); } set { Store.S(ref d, "z", value); } }
            public float zMultiplier { get { return z.multiplier; } set { MinMaxCurve c = z; c.multiplier = value; z = c; } }
            public bool separateAxes { get { return Store.G(d, "separateAxes", (bool)false); } set { Store.S(ref d, "separateAxes", value); } }
        }

        public partial struct TextureSheetAnimationModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public ParticleSystemAnimationMode mode { get { return Store.G(d, "mode", (ParticleSystemAnimationMode)ParticleSystemAnimationMode.Grid); } set { Store.S(ref d, "mode", value); } }
            public ParticleSystemAnimationTimeMode timeMode { get { return Store.G(d, "timeMode", (ParticleSystemAnimationTimeMode)ParticleSystemAnimationTimeMode.Lifetime); } set { Store.S(ref d, "timeMode", value); } }
            public float fps { get { return Store.G(d, "fps", (float)30f); } set { Store.S(ref d, "fps", value); } }
            public int numTilesX { get { return Store.G(d, "numTilesX", (int)1); } set { Store.S(ref d, "numTilesX", value); } }
            public int numTilesY { get { return Store.G(d, "numTilesY", (int)1); } set { Store.S(ref d, "numTilesY", value); } }
            public ParticleSystemAnimationType animation { get { return Store.G(d, "animation", (ParticleSystemAnimationType)ParticleSystemAnimationType.WholeSheet); } set { Store.S(ref d, "animation", value); } }
            public ParticleSystemAnimationRowMode rowMode { get { return Store.G(d, "rowMode", (ParticleSystemAnimationRowMode)ParticleSystemAnimationRowMode.Custom); } set { Store.S(ref d, "rowMode", value); } }
            public MinMaxCurve frameOverTime { get { return Store.G(d, "frameOverTime", (MinMaxCurve)1f); } set { Store.S(ref d, "frameOverTime", value); } }
            public float frameOverTimeMultiplier { get { return frameOverTime.multiplier; } set { MinMaxCurve c = frameOverTime; c.multiplier = value; frameOverTime = c; } }
            public MinMaxCurve startFrame { get { return Store.G(d, "startFrame", (MinMaxCurve)0f); } set { Store.S(ref d, "startFrame", value); } }
            public float startFrameMultiplier { get { return startFrame.multiplier; } set { MinMaxCurve c = startFrame; c.multiplier = value; startFrame = c; } }
            public int cycleCount { get { return Store.G(d, "cycleCount", (int)1); } set { Store.S(ref d, "cycleCount", value); } }
            public int rowIndex { get { return Store.G(d, "rowIndex", (int)0); } set { Store.S(ref d, "rowIndex", value); } }
            public UnityEngine.Rendering.UVChannelFlags uvChannelMask { get { return Store.G(d, "uvChannelMask", (UnityEngine.Rendering.UVChannelFlags)(UnityEngine.Rendering.UVChannelFlags)15); } set { Store.S(ref d, "uvChannelMask", value); } }
            public Vector2 speedRange { get { return Store.G(d, "speedRange", (Vector2)new Vector2(0f, 1f)); } set { Store.S(ref d, "speedRange", value); } }
        }

        public partial struct VelocityOverLifetimeModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public MinMaxCurve x { get { return Store.G(d, "x", (MinMaxCurve)0f); } set { Store.S(ref d, "x", value); } }
            public float xMultiplier { get { return x.multiplier; } set { MinMaxCurve c = x; c.multiplier = value; x = c; } }
            public MinMaxCurve y { get { return Store.G(d, "y", (MinMaxCurve)0f); } set { Store.S(ref d, "y", value); } }
            public float yMultiplier { get { return y.multiplier; } set { MinMaxCurve c = y; c.multiplier = value; y = c; } }
            public MinMaxCurve z { get { return Store.G(d, "z", (MinMaxCurve)0f); } set { Store.S(ref d, "z", value); } }
            public float zMultiplier { get { return z.multiplier; } set { MinMaxCurve c = z; c.multiplier = value; z = c; } }
            public MinMaxCurve orbitalX { get { return Store.G(d, "orbitalX", (MinMaxCurve)0f); } set { Store.S(ref d, "orbitalX", value); } }
            public float orbitalXMultiplier { get { return orbitalX.multiplier; } set { MinMaxCurve c = orbitalX; c.multiplier = value; orbitalX = c; } }
            public MinMaxCurve orbitalY { get { return Store.G(d, "orbitalY", (MinMaxCurve)0f); } set { Store.S(ref d, "orbitalY", value); } }
            public float orbitalYMultiplier { get { return orbitalY.multiplier; } set { MinMaxCurve c = orbitalY; c.multiplier = value; orbitalY = c; } }
            public MinMaxCurve orbitalZ { get { return Store.G(d, "orbitalZ", (MinMaxCurve)0f); } set { Store.S(ref d, "orbitalZ", value); } }
            public float orbitalZMultiplier { get { return orbitalZ.multiplier; } set { MinMaxCurve c = orbitalZ; c.multiplier = value; orbitalZ = c; } }
            public MinMaxCurve orbitalOffsetX { get { return Store.G(d, "orbitalOffsetX", (MinMaxCurve)0f); } set { Store.S(ref d, "orbitalOffsetX", value); } }
            public float orbitalOffsetXMultiplier { get { return orbitalOffsetX.multiplier; } set { MinMaxCurve c = orbitalOffsetX; c.multiplier = value; orbitalOffsetX = c; } }
            public MinMaxCurve orbitalOffsetY { get { return Store.G(d, "orbitalOffsetY", (MinMaxCurve)0f); } set { Store.S(ref d, "orbitalOffsetY", value); } }
            public float orbitalOffsetYMultiplier { get { return orbitalOffsetY.multiplier; } set { MinMaxCurve c = orbitalOffsetY; c.multiplier = value; orbitalOffsetY = c; } }
            public MinMaxCurve orbitalOffsetZ { get { return Store.G(d, "orbitalOffsetZ", (MinMaxCurve)0f); } set { Store.S(ref d, "orbitalOffsetZ", value); } }
            public float orbitalOffsetZMultiplier { get { return orbitalOffsetZ.multiplier; } set { MinMaxCurve c = orbitalOffsetZ; c.multiplier = value; orbitalOffsetZ = c; } }
            public MinMaxCurve radial { get { return Store.G(d, "radial", (MinMaxCurve)0f); } set { Store.S(ref d, "radial", value); } }
            public float radialMultiplier { get { return radial.multiplier; } set { MinMaxCurve c = radial; c.multiplier = value; radial = c; } }
            public MinMaxCurve speedModifier { get { return Store.G(d, "speedModifier", (MinMaxCurve)1f); } set { Store.S(ref d, "speedModifier", value); } }
            public float speedModifierMultiplier { get { return speedModifier.multiplier; } set { MinMaxCurve c = speedModifier; c.multiplier = value; speedModifier = c; } }
            public ParticleSystemSimulationSpace space { get { return Store.G(d, "space", (ParticleSystemSimulationSpace)ParticleSystemSimulationSpace.Local); } set { Store.S(ref d, "space", value); } }
        }

        public partial struct LightsModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public float ratio { get { return Store.G(d, "ratio", (float)0f); } set { Store.S(ref d, "ratio", value); } }
            public bool useRandomDistribution { get { return Store.G(d, "useRandomDistribution", (bool)true); } set { Store.S(ref d, "useRandomDistribution", value); } }
            public Light light { get { return Store.G(d, "light", (Light)null); } set { Store.S(ref d, "light", value); } }
            public bool useParticleColor { get { return Store.G(d, "useParticleColor", (bool)true); } set { Store.S(ref d, "useParticleColor", value); } }
            public bool sizeAffectsRange { get { return Store.G(d, "sizeAffectsRange", (bool)true); } set { Store.S(ref d, "sizeAffectsRange", value); } }
            public bool alphaAffectsIntensity { get { return Store.G(d, "alphaAffectsIntensity", (bool)true); } set { Store.S(ref d, "alphaAffectsIntensity", value); } }
            public MinMaxCurve range { get { return Store.G(d, "range", (MinMaxCurve)1f); } set { Store.S(ref d, "range", value); } }
            public float rangeMultiplier { get { return range.multiplier; } set { MinMaxCurve c = range; c.multiplier = value; range = c; } }
            public MinMaxCurve intensity { get { return Store.G(d, "intensity", (MinMaxCurve)1f); } set { Store.S(ref d, "intensity", value); } }
            public float intensityMultiplier { get { return intensity.multiplier; } set { MinMaxCurve c = intensity; c.multiplier = value; intensity = c; } }
            public int maxLights { get { return Store.G(d, "maxLights", (int)20); } set { Store.S(ref d, "maxLights", value); } }
        }

        public partial struct TriggerModule
        {
            internal Store d;
            public bool enabled { get { return Store.G(d, "enabled", (bool)false); } set { Store.S(ref d, "enabled", value); } }
            public ParticleSystemOverlapAction inside { get { return Store.G(d, "inside", (ParticleSystemOverlapAction)ParticleSystemOverlapAction.Ignore); } set { Store.S(ref d, "inside", value); } }
            public ParticleSystemOverlapAction outside { get { return Store.G(d, "outside", (ParticleSystemOverlapAction)ParticleSystemOverlapAction.Ignore); } set { Store.S(ref d, "outside", value); } }
            public ParticleSystemOverlapAction enter { get { return Store.G(d, "enter", (ParticleSystemOverlapAction)ParticleSystemOverlapAction.Ignore); } set { Store.S(ref d, "enter", value); } }
            public ParticleSystemOverlapAction exit { get { return Store.G(d, "exit", (ParticleSystemOverlapAction)ParticleSystemOverlapAction.Ignore); } set { Store.S(ref d, "exit", value); } }
            public float radiusScale { get { return Store.G(d, "radiusScale", (float)1f); } set { Store.S(ref d, "radiusScale", value); } }
        }
        public partial struct EmissionModule
        {
            const string BurstsKey = "bursts";
            public int burstCount
            {
                get { return GetBursts().Length; }
                set { Burst[] b = GetBursts(); Array.Resize(ref b, Math.Max(0, value)); SetBursts(b); }
            }
            public Burst[] GetBursts() { return (Burst[])Store.G(d, BurstsKey, new Burst[0]).Clone(); }
            public int GetBursts(Burst[] bursts)
            {
                Burst[] b = GetBursts();
                int n = Math.Min(b.Length, bursts.Length);
                Array.Copy(b, bursts, n);
                return n;
            }
            public void SetBursts(Burst[] bursts) { SetBursts(bursts, bursts.Length); }
            public void SetBursts(Burst[] bursts, int size)
            {
                Burst[] b = new Burst[size];
                Array.Copy(bursts, b, Math.Min(size, bursts.Length));
                Store.S(ref d, BurstsKey, b);
            }
            public Burst GetBurst(int index) { return GetBursts()[index]; }
            public void SetBurst(int index, Burst burst)
            {
                Burst[] b = GetBursts();
                b[index] = burst;
                SetBursts(b);
            }
        }

        public partial struct CollisionModule
        {
            public int maxPlaneCount { get { return 6; } }
            public void SetPlane(int index, Transform transform)
            {
                if (index < 0 || index >= maxPlaneCount) throw new IndexOutOfRangeException();
                Store.S(ref d, "plane" + index, transform);
            }
            public Transform GetPlane(int index)
            {
                if (index < 0 || index >= maxPlaneCount) throw new IndexOutOfRangeException();
                return Store.G<Transform>(d, "plane" + index, null);
            }
        }

        public partial struct TextureSheetAnimationModule
        {
            List<Sprite> Sprites()
            {
                var list = Store.G<List<Sprite>>(d, "sprites", null);
                if (list == null) Store.S(ref d, "sprites", list = new List<Sprite>());
                return list;
            }
            public int spriteCount { get { return Sprites().Count; } }
            public void AddSprite(Sprite sprite) { Sprites().Add(sprite); }
            public void RemoveSprite(int index) { Sprites().RemoveAt(index); }
            public void SetSprite(int index, Sprite sprite) { Sprites()[index] = sprite; }
            public Sprite GetSprite(int index) { return Sprites()[index]; }
        }

        public partial struct TriggerModule
        {
            public int maxColliderCount { get { return 6; } }
            public void SetCollider(int index, Component collider)
            {
                if (index < 0 || index >= maxColliderCount) throw new IndexOutOfRangeException();
                Store.S(ref d, "collider" + index, collider);
            }
            public Component GetCollider(int index)
            {
                if (index < 0 || index >= maxColliderCount) throw new IndexOutOfRangeException();
                return Store.G<Component>(d, "collider" + index, null);
            }
        }

        readonly List<Store> _modules = new List<Store>();
        readonly List<Particle> _particles = new List<Particle>();
        readonly System.Random _random = new System.Random();
        float _emitCarry;
        bool _emitting, _paused, _started;

        Store Module(string name)
        {
            Store s = _modules.Find(m => m.module == name);
            if (s == null) _modules.Add(s = new Store { module = name });
            return s;
        }

        public MainModule main { get { return new MainModule { d = Module("MainModule") }; } }
        public EmissionModule emission { get { return new EmissionModule { d = Module("EmissionModule") }; } }
        /// <summary>
        /// The collision module and every module after it only keep their settings: Advance and
        /// Spawn never read them, so, unlike Unity, none of them changes a particle, collides or
        /// fires triggers.
        /// </summary>
        public CollisionModule collision { get { return new CollisionModule { d = Module("CollisionModule") }; } }
        public ForceOverLifetimeModule forceOverLifetime { get { return new ForceOverLifetimeModule { d = Module("ForceOverLifetimeModule") }; } }
        public InheritVelocityModule inheritVelocity { get { return new InheritVelocityModule { d = Module("InheritVelocityModule") }; } }
        public NoiseModule noise { get { return new NoiseModule { d = Module("NoiseModule") }; } }
        public RotationBySpeedModule rotationBySpeed { get { return new RotationBySpeedModule { d = Module("RotationBySpeedModule") }; } }
        public RotationOverLifetimeModule rotationOverLifetime { get { return new RotationOverLifetimeModule { d = Module("RotationOverLifetimeModule") }; } }
        public TextureSheetAnimationModule textureSheetAnimation { get { return new TextureSheetAnimationModule { d = Module("TextureSheetAnimationModule") }; } }
        public VelocityOverLifetimeModule velocityOverLifetime { get { return new VelocityOverLifetimeModule { d = Module("VelocityOverLifetimeModule") }; } }
        public LightsModule lights { get { return new LightsModule { d = Module("LightsModule") }; } }
        public TriggerModule trigger { get { return new TriggerModule { d = Module("TriggerModule") }; } }
        public ParticleSystem() { Engine.onUpdate += Tick; }

        void Tick()
        {
            if (this == null) { Engine.onUpdate -= Tick; return; }
            if (!_started && gameObject.activeInHierarchy) { _started = true; if (main.playOnAwake) Play(false); }
            if (gameObject.activeInHierarchy && !_paused && (_emitting || _particles.Count > 0))
                Advance(Time.deltaTime * main.simulationSpeed);
        }

        public float time { get; set; }
        public bool isPlaying { get { return !_paused && (_emitting || _particles.Count > 0); } }
        public bool isEmitting { get { return _emitting && !_paused; } }
        public bool isPaused { get { return _paused; } }
        public bool isStopped { get { return !_emitting && !_paused && _particles.Count == 0; } }
        public int particleCount { get { return _particles.Count; } }
        public bool IsAlive() { return IsAlive(true); }
        public bool IsAlive(bool withChildren) { foreach (var ps in Systems(withChildren)) if (ps._emitting || ps._particles.Count > 0) return true; return false; }

        IEnumerable<ParticleSystem> Systems(bool withChildren)
        {
            return withChildren ? (IEnumerable<ParticleSystem>)GetComponentsInChildren<ParticleSystem>() : new[] { this };
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            foreach (var ps in Systems(withChildren))
            {
                if (!ps._emitting && !ps._paused) ps.time = 0f;
                ps._started = true;
                ps._emitting = true;
                ps._paused = false;
            }
        }

        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (var ps in Systems(withChildren)) ps._paused = true; }

        public void Stop() { Stop(true, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            foreach (var ps in Systems(withChildren))
            {
                ps._emitting = false;
                ps._paused = false;
                ps.time = 0f;
                ps._emitCarry = 0f;
                if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear) ps._particles.Clear();
            }
        }

        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { foreach (var ps in Systems(withChildren)) ps._particles.Clear(); }

        /// <summary>Runs the simulation forward by t seconds (from the start when restart), then pauses it.</summary>
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (var ps in Systems(withChildren))
            {
                if (restart) { ps._particles.Clear(); ps.time = 0f; ps._emitCarry = 0f; }
                ps._emitting = true;
                ps._started = true;
                // The whole of t is one Advance step: particles already alive age by t, while
                // every particle this step emits starts at its spawn point with its full lifetime;
                // Unity instead steps through t, so its emitted particles are spread along their
                // paths.
                ps.Advance(t);
                ps._paused = true;
            }
        }

        public void Emit(int count) { for (int i = 0; i < count; i++) Spawn(null); }
        public void Emit(EmitParams emitParams, int count) { for (int i = 0; i < count; i++) Spawn(emitParams); }

        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, _particles.Count);
            _particles.CopyTo(0, particles, 0, n);
            return n;
        }

        public void SetParticles(Particle[] particles) { SetParticles(particles, particles.Length); }
        public void SetParticles(Particle[] particles, int size)
        {
            _particles.Clear();
            for (int i = 0; i < size && i < particles.Length && i < main.maxParticles; i++)
                if (particles[i].remainingLifetime > 0f) _particles.Add(particles[i]);
        }

        void Spawn(EmitParams? overrides)
        {
            MainModule m = main;
            if (_particles.Count >= m.maxParticles) return;
            float r = (float)_random.NextDouble();
            float t = m.duration > 0 ? time / m.duration : 0f;
            // With no shape module here, every particle leaves along the transform's forward axis
            // from one point; Unity's default cone shape spreads start points and directions.
            Vector3 dir = transform.rotation * Vector3.forward;
            var p = new Particle
            {
                position = m.simulationSpace == ParticleSystemSimulationSpace.World ? transform.position : Vector3.zero,
                velocity = dir * m.startSpeed.Evaluate(t, r),
                startLifetime = m.startLifetime.Evaluate(t, r),
                startSize = m.startSize.Evaluate(t, r),
                rotation = m.startRotation.Evaluate(t, r),
                startColor = m.startColor.Pick(r),
                randomSeed = (uint)_random.Next(),
            };
            p.remainingLifetime = p.startLifetime;
            if (overrides.HasValue) p = overrides.Value.Apply(p);
            _particles.Add(p);
        }

        void Advance(float dt)
        {
            MainModule m = main;
            for (int i = _particles.Count - 1; i >= 0; i--)
            {
                Particle p = _particles[i];
                p.remainingLifetime -= dt;
                if (p.remainingLifetime <= 0f) { _particles.RemoveAt(i); continue; }
                // Only velocity and angular velocity move a particle; there is no gravity, drag or
                // module force, and particles emitted below are not aged until the next step.
                p.position += p.velocity * dt;
                p.rotation += p.angularVelocity * dt;
                _particles[i] = p;
            }
            if (!_emitting) return;

            float start = time, end = time + dt;
            EmissionModule e = emission;
            if (e.enabled)
            {
                _emitCarry += e.rateOverTime.Evaluate(m.duration > 0 ? start / m.duration : 0f) * dt;
                int n = (int)_emitCarry;
                _emitCarry -= n;
                Emit(n);
                // A cycleCount of 0 or less still gives one cycle here, whereas Unity repeats such
                // a burst without end.
                foreach (Burst b in e.GetBursts())
                    for (int c = 0; c < Math.Max(1, b.cycleCount); c++)
                    {
                        float at = b.time + c * b.repeatInterval;
                        if (at >= start && at < end && _random.NextDouble() <= b.probability) Emit((int)b.count.Evaluate(0f, (float)_random.NextDouble()));
                    }
            }
            time = end;
            if (m.duration > 0 && time >= m.duration)
            {
                if (m.loop) time -= m.duration;
                else { time = m.duration; _emitting = false; }
            }
        }
    }
}

namespace UnityEngine.Rendering
{
    [Flags]
    public enum UVChannelFlags { UV0 = 1, UV1 = 2, UV2 = 4, UV3 = 8 }
}
