/*
 * Whenever this component is enabled, disabled or destroyed, it calls InvalidView on the parent's
 * BaseLayout, but only if that layout has isAutoLayout set.
 */
using UnityEngine;

namespace RENTANIX
{

	public class IgnoreLayout : MonoBehaviour
	{
		protected void OnEnable()
		{
			InvalidLayout();
		}

		protected void OnDisable()
		{
			InvalidLayout();
		}

		protected void OnDestroy()
		{
			InvalidLayout();
		}

		void InvalidLayout()
		{
			if (transform.parent != null)
			{
				var tempLayout = transform.parent.GetComponent<BaseLayout>();
				if (tempLayout != null && tempLayout.isAutoLayout)
				{
					tempLayout.InvalidView();
				}
			}
		}
	}

}
