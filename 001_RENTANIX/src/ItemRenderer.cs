/*
 * A list entry that holds one data object: setting different data marks the view for refresh and
 * raises onDataChanged, and a click passes the entry's index and data to its list's onItemClick.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace RENTANIX
{
	/// <summary>
	/// 列表条目基类，点击时通知所在列表的onItemClick
	/// </summary>
	public class ItemRenderer : GBehaviour, IPointerClickHandler
	{
		private object _data;

		/// <summary>
		/// 数据改变，参数为新数据
		/// </summary>
		public UEvent<object> onDataChanged = new UEvent<object>();

		/// <summary>
		/// 条目在列表中的索引
		/// </summary>
		public int index { get; set; }

		/// <summary>
		/// 所在列表
		/// </summary>
		public BaseList container { get; set; }

		/// <summary>
		/// 是否选中
		/// </summary>
		public bool selected { get; set; }

		/// <summary>
		/// 条目数据
		/// </summary>
		public object data
		{
			get
			{
				return _data;
			}
			set
			{
				// Two nulls count as equal and otherwise the value's own Equals decides, so
				// assigning equal data neither refreshes nor notifies.
				if (object.Equals(_data, value))
				{
					return;
				}
				_data = value;
				// The view is redrawn later in LateUpdate, while listeners hear of the change at
				// once.
				InvalidView();
				onDataChanged.Invoke(_data);
			}
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (container != null)
			{
				container.onItemClick.Invoke(index, _data);
			}
		}
	}
}
