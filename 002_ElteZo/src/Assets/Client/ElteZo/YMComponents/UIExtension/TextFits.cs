/*
 * Subclass of Unity UI Text that adds no members, so it behaves like Text.
 */
namespace Assets.Client.ElteZo.YMComponents.UIExtension
{
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
	public class  TextFits : Text
	{
	}
}
