/*
 * A ShowHideComponent that passes Show and Hide on to every other ShowHideComponent below it, then
 * reports its own completion after showTime or hideTime. The child list is gathered on first use
 * and reused afterwards, so components added later are not reached.
 */
using UnityEngine;

namespace RENTANIX
{
	public class ShowHideEffectGroup : ShowHideComponent
	{
		public float showTime = 0.3f;
		public float hideTime = 0.3f;

		private ShowHideComponent[] _array;

		protected override void Start()
		{
			_isShow = 1;
		}

		override protected void DoShow()
		{
			gameObject.SetActive(true);
			// The result includes this component itself, hence the check in the loop; inactive
			// children are left out.
			if (_array == null) {
				_array = gameObject.GetComponentsInChildren<ShowHideComponent>(false);
			}
			for (int i=0; i<_array.Length; i++) {
				ShowHideComponent target = _array[i];
				if (target != this) {
					target.Show();
				}
			}
			// Cancelling both pending callbacks stops an earlier show or hide from completing
			// after this one. A zero or negative time completes at once.
			CancelInvoke("DoShowComplete");
			CancelInvoke("DoHideComplete");
			if (showTime > 0f) {
				Invoke("DoShowComplete", showTime);
			} else {
				DoShowComplete();
			}
		}
		
		override protected void DoHide()
		{
			if (_array == null) {
				_array = gameObject.GetComponentsInChildren<ShowHideComponent>();
			}
			for (int i=0; i<_array.Length; i++) {
				ShowHideComponent target = _array[i];
				if (target != this) {
					target.Hide();
				}
			}			
			CancelInvoke("DoShowComplete");
			CancelInvoke("DoHideComplete");
			if (hideTime > 0f) {
				Invoke("DoHideComplete", hideTime);
			} else {
				DoHideComplete();
			}
		}
	}
}
