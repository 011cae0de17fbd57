/*
 * Holds static configuration data for wrapper generation and has no logic of its own. It lists
 * Unity static classes, delegate types, base-type overrides, plain types to wrap, and an empty
 * dynamic list.
 */
using System;
using FramePlugins;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using LuaFramework;
using GameFrameLua;
using FramePlugins.ScriptBinding;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Scripting;
using ElteZo;

namespace FramePromotion
{
	public static class FrameWrapperConfig
	{
        /// <summary>
        /// Unity classes used only through static members, such as Time and Screen.
        /// </summary>
        public static List<Type> staticClassTypes = new List<Type>
        {
            typeof(Application),
            typeof(Time),
            typeof(Screen),
            typeof(SleepTimeout),
            typeof(Input),
            typeof(Resources),
            typeof(RenderSettings),
            typeof(QualitySettings)
        };

        /// <summary>
        /// Delegate types listed for wrapping: the parameterless System.Action and UnityAction.
        /// </summary>
        public static List<Type> customDelegateList = new List<Type>
        {
     		typeof(Action),
     		typeof(UnityEngine.Events.UnityAction)
        };

        /// <summary>
        /// Maps a type to the base type its wrapper uses. AsyncOperation gets plain object as its
        /// base.
        /// </summary>
        public static Dictionary<Type, Type> customBaseTypes = new Dictionary<Type, Type>
        {
            // Add your custom base types for wrapper classes
            {typeof(AsyncOperation), typeof(object)},
            {typeof(AnimationClip), typeof(Object)}
        };

		/// <summary>
		/// Mixes System, Unity, Android and project types in a single list.
		/// </summary>
		public static List<Type> customTypeList = new List<Type>
		{
			typeof(System.Collections.Hashtable),
			typeof(UnityEngine.Component),
			typeof(UnityEngine.Behaviour),
			typeof(UnityEngine.MonoBehaviour),
			typeof(UnityEngine.GameObject),
			typeof(UnityEngine.Transform),
			typeof(UnityEngine.Texture),
			typeof(UnityEngine.Texture2D),
			typeof(UnityEngine.WaitForSeconds),
			typeof(UnityEngine.Debug),
			typeof(UnityEngine.RectTransform),
			typeof(UnityEngine.EventSystems.EventSystem),

			typeof(LuaBehaviourProxy),
			typeof(GameObjectUtils),
			typeof(LuaEnumerator),
			typeof(AndroidJavaObject),
			typeof(AndroidJavaClass),
			typeof(LuaJavaProxy),
			typeof(LuaJavaInvoker),
			typeof(TypedNumber),
			typeof(ByteArrayUtils),

			// 脚本绑定
			typeof(ScriptBehaviourBinder),
				//-Lua
				typeof(LuaClassFunc),
			// 通用绑定类
			typeof(DestroyListener),
				
			//----ElteZo
			typeof(Diagnostic),
			typeof(Services),
			typeof(PriraLin),
			typeof(LoadedAsset),
			typeof(AssetService),
			typeof(YMCallback),
			typeof(PathFindController)
		};

        /// <summary>
        /// Holds no types.
        /// </summary>
        public static List<Type> dynamicList = new List<Type>
        {
			
        };
	}
}
