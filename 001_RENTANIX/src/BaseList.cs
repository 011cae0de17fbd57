/*
 * Holds the list's data and item renderers. Setting datas copies the array's elements into
 * dataList and resets appendIndex to 0, so every item is refreshed on the next pass, which
 * InvalidView defers. Reading datas returns a new array each time.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// 列表基类：数据源dataList，条目模板itemRenderer，条目点击时派发onItemClick(索引, 数据)
	/// </summary>
	public class BaseList : GBehaviour
	{
		/// <summary>
		/// 条目模板（预设或场景中的对象）
		/// </summary>
		[SerializeField]
		protected GameObject itemRenderer;

		protected List<ItemRenderer> itemRenderers = new List<ItemRenderer>();
		protected List<object> dataList = new List<object>();
		protected List<int> _selectIndexs = new List<int>();

		/// <summary>
		/// 从该索引开始刷新条目
		/// </summary>
		protected int appendIndex = 0;

		/// <summary>
		/// 条目点击，参数为条目索引和数据
		/// </summary>
		public UEvent<int, object> onItemClick = new UEvent<int, object>();

		/// <summary>
		/// 数据源，设置后所有条目在下一次刷新时重建
		/// </summary>
		public object[] datas
		{
			get
			{
				return dataList.ToArray();
			}
			set
			{
				dataList.Clear();
				// A null array just leaves the list empty.
				if (value != null)
				{
					dataList.AddRange(value);
				}
				appendIndex = 0;
				InvalidView();
			}
		}
	}
}
