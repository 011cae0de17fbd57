/*
 * Base for components that adjust themselves to the screen type. A static table maps screen types
 * to left and right margins; only iPhone_X is entered, so every other type gets a zero SafeArea.
 * GetScreenType detects the type from the device model on first use. SetScreenType stores a new
 * type and pushes it, with its margins, to every active adapter found by FindObjectsOfType.
 * AdaptScreen applies the current type to a single adapter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo
{
    public abstract class SpecialScreenAdapter : MonoBehaviour
    {
        public enum SpecialScreenType
        {
            Unknow,
            Normal,
            iPhone_X
        }

        public struct SafeArea
        {
            public SafeArea(int left, int right)
            {
                this.left = left;
                this.right = right;
            }

            public float left;
            public float right;
        }
        
        public const string node_screen_masks = "screen_masks";

        /// <summary>
        /// Filled once by the static constructor. Add would throw if the same type were entered
        /// twice.
        /// </summary>
        static Dictionary<SpecialScreenType,SafeArea> config = new Dictionary<SpecialScreenType, SafeArea>();
        static SpecialScreenType _screenType = SpecialScreenType.Unknow;

        public abstract void ProcessSpecialScreen(SpecialScreenType screenType, SafeArea safeArea);

        static void initConfig(SpecialScreenType type, SafeArea area)
        {
            config.Add(type, area);
        }

        static void initScreenConfig()
        {
            initConfig(SpecialScreenType.iPhone_X, new SafeArea(61, 61));
        }

        static SpecialScreenAdapter()
        {
            initScreenConfig();
        }

        public static void SetScreenType(SpecialScreenType type)
        {
            // Setting the current type again does nothing, so adapters are not processed a second
            // time.
            if (type == _screenType)
            {
                return;
            }
            _screenType = type;
            SafeArea area = GetScreenSafeArea();

            SpecialScreenAdapter[] adapters = GameObject.FindObjectsOfType<SpecialScreenAdapter>();

            foreach (SpecialScreenAdapter adapter in adapters)
            {
                adapter.ProcessSpecialScreen(type,area);
            }
        }

        public static SpecialScreenType GetScreenType()
        {
            if(_screenType == SpecialScreenType.Unknow)
            {
                _screenType = GetScreenTypeFromSystem();
            }
            return _screenType;
        }

        public static SafeArea GetScreenSafeArea()
        {
            SafeArea ret;
            // TryGetValue leaves ret at its default when the type is missing, so Normal and Unknow
            // yield left and right of 0.
            config.TryGetValue(_screenType, out ret);
            return ret;
        }

        static SpecialScreenType GetScreenTypeFromSystem()
        {
            // Only these two device model identifiers map to iPhone_X; any other model counts as
            // Normal.
            if (SystemInfo.deviceModel.Contains("iPhone10,3")
                || SystemInfo.deviceModel.Contains("iPhone10,6"))
            {
                return SpecialScreenType.iPhone_X;
            }

            return SpecialScreenType.Normal;
        }

        protected void Awake()
        {
        }

        public void AdaptScreen()
        {
            ProcessSpecialScreen(GetScreenType());
        }

        void ProcessSpecialScreen(SpecialScreenType screenType)
        {
            SafeArea area;
            config.TryGetValue(screenType, out area);
            ProcessSpecialScreen(screenType, area);
        }
    }
}
