/*
 * Item renderer that shows data.ToString() in a Text field and leaves the text unchanged when data
 * is null.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
	public class TextItemRenderer : ItemRenderer {
		[SerializeField]
		private Text _textField;

		protected override void UpdateView ()
		{
			base.UpdateView ();
			if (_textField != null && this.data != null)
				this._textField.text = data.ToString ();
		}
	}
}
