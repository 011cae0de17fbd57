/*
 * A UI screen with an empty SetUp that returns the Lua proxy on its panel GameObject.
 */
using LuaFramework;
using UnityEngine;


namespace ElteZo.Stage
{
	public class LuaScreen : UIScreen
	{
        public override void SetUp(object sender)
        {
           
        }

		public LuaBehaviourProxy GetLuaBehaviour()
		{
			return GameObjectUtils.GetObjectLuaProxy(_PanelGO);
		}
	}
}
