/*
 * Shows a long integer as a row of digit strips, one RectTransform per digit with the lowest digit
 * at index 0, and animates changes as rolling reels with DOTween. Each strip stacks ten digit
 * cells; a digit is shown through the strip's local y, and during a tween y is wrapped by the
 * strip height so the reel loops. OnEnable lays out the current value without animation, ScrollTo
 * animates from the old value to a new one, and OnDisable kills running reel tweens. _growType
 * mirrors digit placement and the roll direction.
 */
using UnityEngine;
using DG.Tweening;

namespace RENTANIX
{
	public sealed class ScrollNumber : MonoBehaviour
	{
		[SerializeField] RectTransform[] _numberItem;
		[SerializeField] private bool _isShowZero = false;
		[SerializeField] ScrollNumberGrowType _growType;
		[SerializeField] long _value;
		[SerializeField] public float tweenTime = 1;
		[SerializeField] public float delayTime = 0.05f;
		[SerializeField] public Ease tweenEase = Ease.OutCirc;
		/// <summary>
		/// Height of one strip and of one digit cell (a tenth of it); both stay 0 when _numberItem
		/// is empty.
		/// </summary>
		private float _itemH;
		private float _oneH;
		/// <summary>
		/// Local y of digit 0 in Up mode; digit d sits at d * _oneH + _y.
		/// </summary>
		private float _y;
		private RectTransform _rectTransform;
		private void Awake()
		{
			if (_numberItem.Length > 0)
			{
				_itemH = _numberItem[0].rect.height;
				_oneH = _itemH / 10f;
			}
			_rectTransform = this.transform as RectTransform;
			// Rect center plus half a cell, e.g. rect -50..50 and _oneH 20 give 50 - 50 + 10 = 10.
			_y = _rectTransform.rect.max.y - _rectTransform.rect.height/2 + _oneH / 2;
		}
        private void OnEnable()
		{
			UpateValue();
		}
		private void OnDisable()
		{
			for(int i = 0 ; i < _numberItem.Length ; i ++)
			{
				// ScrollTo tags each tween with its strip's instance id, so this kills that
				// strip's reel.
				var f_id = _numberItem[i].GetInstanceID();
				if(DOTween.IsTweening(f_id))
				{
					DOTween.Kill(f_id);
				}
			}
		}
		public bool isShowZero
		{
			get {return _isShowZero; }
			set
			{
				if(_isShowZero == value)
				{
					return;
				}
				_isShowZero = value;
				UpateValue();
			}
		}
		public long value
		{
			get
			{
				return _value;
			}
			set
			{
				if(_value == value)
				{
					return;
				}
				ScrollTo(value);
			}
		}
		[SerializeField] private long _waitValue;

        [Button]
		private void UpdateScroll()
        {
			ScrollTo(_waitValue);
        }

		public void ScrollTo(long toValue)
		{
			if(_value == toValue)
			{
				return;
			}
			// While inactive the value is only stored; OnEnable lays it out later.
			if (!isActiveAndEnabled)
			{
				_value = toValue;
				return;
			}
			var isUprise = toValue > _value;
			if(_growType == ScrollNumberGrowType.Down)
			{
				isUprise = !isUprise;
			}
			var _length = _numberItem.Length;
			var cur_str = toValue.ToString();
			var old_str = _value.ToString();
			var _toLength = cur_str.Length;
			var _oldLength = old_str.Length;
			// _oldLength becomes the number of low digits that roll: for equal lengths, from the
			// first differing character onward (1234 to 1294 differ at index 2, so 4 - 2 = 2),
			// otherwise every digit of the longer number.
			if(_oldLength == _toLength)
			{
				var _curC = cur_str.ToCharArray();
				var _oldC = old_str.ToCharArray();
				for(var i0 = 0 ; i0 < _oldLength ; i0 ++)
				{
					if(_curC[i0] != _oldC[i0] )
					{
						_oldLength -= i0;
						break;
					}
				}
			}
            else
            {
				_oldLength = Mathf.Max(_oldLength,_toLength);
			}
			_value = toValue;
			var _cur = _value;
			// Walks strips from the lowest digit upward, taking one decimal digit per strip from
			// _cur.
			for(var i0 = 0 ; i0 < _length ; i0 ++)
			{
				var item = _numberItem[i0];
				if(!item.gameObject.activeSelf && i0 >= _toLength)
				{
					
					break;
				}
				var _curValue = _cur % 10;
				_cur /= 10;
				var isShow = IsShowItem(i0 , _curValue , _toLength);
				// A visible strip above the changed digits keeps its digit, so the loop ends
				// there.
				if(item.gameObject.activeSelf && i0 >= _oldLength)
				{
					break;
				}
				// Lower strips get extra full turns: with _oldLength 3, index 0 adds two strip
				// heights, index 1 one and index 2 none.
				var isFrist = i0 < _oldLength-1;

				var oldY = item.localPosition.y;
				var toY = GetItemValueY(item,_curValue);
				var _rate = i0 < _oldLength - 2 ? 2 : 1;
				if(isUprise)
				{
					// toY is moved past oldY so the reel rolls only in the chosen direction.
					if(toY < oldY)
					{
						toY += _itemH;
					}
					if(isFrist)
					{
						toY += _itemH * _rate;
					}
				}
				else
				{
					if(toY > oldY)
					{
						toY -= _itemH;
					}
					if(isFrist)
					{
						toY -= _itemH * _rate;
					}
				}
				
				var f_id = item.GetInstanceID();
				if (DOTween.IsTweening(f_id))
				{
					DOTween.Kill(f_id);
				}
				// The tween drives an unbounded y that the setter wraps into [0, _itemH), so
				// targets several heights away appear as whole turns. Duration is tweenTime +
				// delayTime * (_toLength - i0), and the start is delayed by delayTime * i0.
				DOTween.To(() => {return oldY;}, (newY)=>
				{
					oldY = newY;
					float _showY = oldY % _itemH;
					if(_showY < 0)
					{
						_showY += _itemH;
					}
					item.localPosition = new Vector2(
						item.localPosition.x 
						,_showY
						);
				}, toY, tweenTime+delayTime * (_toLength - i0)).SetId(f_id).SetEase(tweenEase).OnStart(()=>
				{
					
					if(isShow && !item.gameObject.activeSelf)
					{
						item.gameObject.SetActive(true);
						item.localPosition = new Vector2(
							item.localPosition.x 
							,0
							);
					}

				}).OnComplete(()=>
				{
					// Strips that the new value hides are deactivated only after their roll ends.
					if(!isShow)
					{
						item.gameObject.SetActive(false);
					}
				}).SetDelay(delayTime * i0);


			}
		}
		private void UpateValue()
		{
			var _length = _numberItem.Length;
			var _bitValue = _value;
			var _bitLength = _value.ToString().Length;
			for(var i0 = 0 ; i0 < _length ; i0 ++)
			{
				var item = _numberItem[i0];
				var _mod = _bitValue % 10;
				_bitValue /= 10;
				var isShow = IsShowItem(i0,_mod,_bitLength);
				if(!isShow &&item.gameObject.activeSelf)
				{
					item.gameObject.SetActive(false);
				}
				else if(isShow &&!item.gameObject.activeSelf)
				{
					item.gameObject.SetActive(true) ;
				}
				SetItemValue(item,_mod);
			}
		}
		/// <summary>
		/// The lowest digit always shows; higher digits show when _isShowZero is set, when the
		/// digit is nonzero, or when the index is below length l. For 105, strips 0-2 show and
		/// strip 3 onward hide.
		/// </summary>
		private bool IsShowItem(int i , long v , int l)
		{
			if(i == 0)
			{
				return true;
			}
			if(_isShowZero)
			{
				return true;
			}
			if(v != 0)
			{
				return true;
			}
			return i < l;
		}
		private void SetItemValue(RectTransform item , long i)
		{
			i = i % 10;
			var y = GetItemValueY(item,i);
			item.localPosition = new Vector2(
				item.localPosition.x 
				,y
				);
		}
		private int GetItemValue(RectTransform item)
		{
			var y = item.localPosition.y;
			y -= _y;
			y = y % _itemH;
			if(y < 0)
            {
				y += _itemH;
			}
			var i = Mathf.RoundToInt(y / _oneH);
			i = i % 10;
			if(_growType == ScrollNumberGrowType.Down)
			{
				i = 10 - i;
			}
			return i;
		}
		private long GetBitValue(long i )
		{
			return (_value / (long)Mathf.Pow(10,i))%10;
		}
		/// <summary>
		/// Down mode mirrors the digit as 10 - i before scaling it into a y.
		/// </summary>
		private float GetItemValueY(RectTransform item , long i)
		{
			if(_growType == ScrollNumberGrowType.Down)
            {
				i = 10 - i;
			}
			return i * _oneH + _y;
		}
	}
}
