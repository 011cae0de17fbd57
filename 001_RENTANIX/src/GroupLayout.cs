/*
 * Arranges the child RectTransforms of its own RectTransform by serialized settings and can resize
 * the container to fit them. UpdateLayout takes one of three paths. Self lets Unity's layout
 * system pick the preferred size. None leaves children in place but can fit and move the container
 * around their bounds. Horizontal and Vertical pack children into LineData lines, wrapping by
 * count or available space, then size the container and place each child with alignment through
 * SetPosition. Init turns _paddingRect into padding values and can fix the minimum size, and every
 * property setter stores its value and calls InvalidView.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RENTANIX
{
	/// <summary>
	/// 基于一定规则排列子物体.作用于Content内的子物体.高效稳定
	/// </summary>
	public class GroupLayout : BaseLayout
	{
		public enum VerticalAlign
		{
			Top,  //顶部对齐
			Middle,  //居中对齐
			Bottom,  //底部对齐
		}

		public enum HorizontalAlign
		{
			Left,  //左侧对齐
			Center,  //居中对齐
			Right,  //右侧对齐
		}

		/// <summary>
		/// Self ignores the packing fields and only resizes the container from preferred sizes;
		/// None moves children only to offset a moved container.
		/// </summary>
		public enum LayoutType
        {
			None, //不排版
			Horizontal,  //横向排版
			Vertical,  //纵向排版
			Self,  //自适应
        }

		/// <summary>
		/// Only Tile and AutoWrap start new lines; List never wraps but stretches each child across
		/// the cross axis to the inner content size.
		/// </summary>
		public enum WarpMode
		{
			None,  //无换行
			AutoWrap,  //自动换行
			Tile,  //瓷砖模式
			List,  //列表模式
		}

		[SerializeField]
		LayoutType _layout;
		[SerializeField]
		HorizontalAlign _horizontalAlign;
		[SerializeField]
		VerticalAlign _verticalAlign;
		[SerializeField]
		WarpMode _wrapMode;
		/// <summary>
		/// _row and _column cap children per line in Tile mode; a zero cap on the main axis is
		/// derived from the other, e.g. Horizontal with 10 children, row 3, column 0 gives
		/// ceil(10/3) = 4 per row.
		/// </summary>
		[SerializeField]
		int _row;
		[SerializeField]
		int _column;
		/// <summary>
		/// Children are resized to the tile size only when both tile dimensions are above zero.
		/// </summary>
		[SerializeField]
		float _tileWidth;
		[SerializeField]
		float _tileHeight;
		/// <summary>
		/// _autoX and _autoY are read only when the layout is None, where they move the container
		/// so its padded box surrounds the children.
		/// </summary>
		[SerializeField]
		bool _autoX;
		[SerializeField]
		bool _autoY;
		[SerializeField]
		bool _autoWidth;
		[SerializeField]
		bool _autoHeight;
		[SerializeField]
		float _minWidth;
		[SerializeField]
		float _minHeight;
		/// <summary>
		/// When set, Init copies the rect's size at that moment into minWidth and minHeight.
		/// </summary>
		[SerializeField]
		bool _minSizeIsCurrentSize;
		/// <summary>
		/// A maximum of zero or less means no upper bound: each clamp then uses Mathf.Infinity.
		/// </summary>
		[SerializeField]
		float _maxWidth;
		[SerializeField]
		float _maxHeight;
		[SerializeField]
		float _paddingTop;
		[SerializeField]
		float _paddingBottom;
		[SerializeField]
		float _paddingLeft;
		[SerializeField]
		float _paddingRight;
		/// <summary>
		/// When assigned, Init overwrites all four padding values with the gaps between this rect
		/// and the content's edges, replacing any padding set by hand.
		/// </summary>
		[SerializeField]
		RectTransform _paddingRect;
		[SerializeField]
		float _horizontalGap;
		[SerializeField]
		float _verticalGap;

		#region 属性

		public LayoutType layout
		{
			get { return _layout; }
			set
			{
				_layout = value;
				InvalidView();
			}
		}

		public HorizontalAlign horizontalAlign
		{
			get { return _horizontalAlign; }
			set
			{
				_horizontalAlign = value;
				InvalidView();
			}
		}

		public VerticalAlign verticalAlign
		{
			get { return _verticalAlign; }
			set
			{
				_verticalAlign = value;
				InvalidView();
			}
		}

		public WarpMode wrapMode
		{
			get { return _wrapMode; }
			set
			{
				_wrapMode = value;
				InvalidView();
			}
		}

		public int row
		{
			get { return _row; }
			set
			{
				_row = value;
				InvalidView();
			}
		}

		public int column
		{
			get { return _column; }
			set
			{
				_column = value;
				InvalidView();
			}
		}

		public float tileWidth
		{
			get { return _tileWidth; }
			set
			{
				_tileWidth = value;
				InvalidView();
			}
		}

		public float tileHeight
		{
			get { return _tileHeight; }
			set
			{
				_tileHeight = value;
				InvalidView();
			}
		}
		public bool autoWidth
		{
			get { return _autoWidth; }
			set
			{
				_autoWidth = value;
				InvalidView();
			}
		}

		public bool autoHeight
		{
			get { return _autoHeight; }
			set
			{
				_autoHeight = value;
				InvalidView();
			}
		}
		public float minWidth
		{
			get { return _minWidth; }
			set
			{
				_minWidth = value;
				InvalidView();
			}
		}

		public float minHeight
		{
			get { return _minHeight; }
			set
			{
				_minHeight = value;
				InvalidView();
			}
		}

		public float maxWidth
		{
			get { return _maxWidth; }
			set
			{
				_maxWidth = value;
				InvalidView();
			}
		}

		public float maxHeight
		{
			get { return _maxHeight; }
			set
			{
				_maxHeight = value;
				InvalidView();
			}
		}

		public float paddingTop
		{
			get { return _paddingTop; }
			set
			{
				_paddingTop = value;
				InvalidView();
			}
		}

		public float paddingBottom
		{
			get { return _paddingBottom; }
			set
			{
				_paddingBottom = value;
				InvalidView();
			}
		}

		public float paddingLeft
		{
			get { return _paddingLeft; }
			set
			{
				_paddingLeft = value;
				InvalidView();
			}
		}

		public float paddingRight
		{
			get { return _paddingRight; }
			set
			{
				_paddingRight = value;
				InvalidView();
			}
		}

		public float horizontalGap
		{
			get { return _horizontalGap; }
			set
			{
				_horizontalGap = value;
				InvalidView();
			}
		}

		public float verticalGap
		{
			get { return _verticalGap; }
			set
			{
				_verticalGap = value;
				InvalidView();
			}
		}
		#endregion
		/// <summary>
		/// One row in Horizontal or one column in Vertical; childrenPos holds each child's pivot
		/// position before alignment, measured from the inner top-left corner with y growing more
		/// negative downward.
		/// </summary>
		class LineData
		{
			public float width;
			public float height;
			public List<RectTransform> children = new List<RectTransform>();
			public List<Vector3> childrenPos = new List<Vector3>();
		}

		protected override void Init()
		{
			base.Init();
            if (_paddingRect != null)
            {
				// Left padding is the padding rect's left edge in content space minus the
				// content's left edge: content xMin -100, padding rect x -80 and rect xMin -10
				// give -90 - (-100) = 10; the other sides flip signs so an inset is positive.
				_paddingLeft = (_paddingRect.rect.min.x + _paddingRect.localPosition.x) - rectTransform.rect.min.x;
				_paddingRight = -(_paddingRect.rect.max.x + _paddingRect.localPosition.x) + rectTransform.rect.max.x;
				_paddingTop = -(_paddingRect.rect.max.y + _paddingRect.localPosition.y) + rectTransform.rect.max.y;
				_paddingBottom = (_paddingRect.rect.min.y + _paddingRect.localPosition.y) - rectTransform.rect.min.y;
			}
			if (_minSizeIsCurrentSize)
            {
                // Goes through the property setters, so InvalidView is called here as well.
                minWidth = rectTransform.rect.width;
                minHeight = rectTransform.rect.height;
            }
		}

		protected override void UpdateLayout()
		{
			RectTransform content = rectTransform;
            // ForceRebuildLayoutImmediate first brings the preferred sizes of this rect and its
            // children up to date before they are read.
            if (_layout==LayoutType.Self)
            {
				//强制渲染内部与自身
				LayoutRebuilder.ForceRebuildLayoutImmediate(content);
				float newWidth = LayoutUtility.GetPreferredWidth(content);
				float newHeight = LayoutUtility.GetPreferredHeight(content);
				newWidth = Mathf.Clamp(newWidth, minWidth, maxWidth > 0 ? maxWidth : Mathf.Infinity);
				newHeight = Mathf.Clamp(newHeight, minHeight, maxHeight > 0 ? maxHeight : Mathf.Infinity);
				// sizeDelta is used as the size here and below, which equals the rect size only
				// when the anchors coincide.
				content.sizeDelta = new Vector2(newWidth, newHeight);
				// The preferred size is read and applied a second time, so a value that depends on
				// the size just set is taken up once more; only this path of UpdateLayout invokes
				// onLayoutComplete.
				newWidth = LayoutUtility.GetPreferredWidth(content);
				newHeight = LayoutUtility.GetPreferredHeight(content);
				newWidth = Mathf.Clamp(newWidth, minWidth, maxWidth > 0 ? maxWidth : Mathf.Infinity);
				newHeight = Mathf.Clamp(newHeight, minHeight, maxHeight > 0 ? maxHeight : Mathf.Infinity);
				content.sizeDelta = new Vector2(newWidth, newHeight);
				onLayoutComplete.Invoke();
				return;
			}

			List<RectTransform> children = GetLayoutChildren();
			if (_layout == LayoutType.None)
			{
				// With no auto flag set, None changes nothing.
				if (_autoHeight || _autoWidth || _autoX || _autoY)
				{
					//自适应大小与位置
					float minX = 0f;
					float maxX = 0f;
					float minY = 0f;
					float maxY = 0f;
					for (int ii = 0; ii < children.Count; ii++)
					{
						RectTransform child = children[ii];
						float childMinX = child.localPosition.x + child.rect.xMin;
						float childMaxX = child.localPosition.x + child.rect.xMax;
						float childMinY = child.localPosition.y + child.rect.yMin;
						float childMaxY = child.localPosition.y + child.rect.yMax;
						if (ii == 0)
						{
							minX = childMinX;
							maxX = childMaxX;
							minY = childMinY;
							maxY = childMaxY;
						}
						else
						{
							minX = Mathf.Min(minX, childMinX);
							maxX = Mathf.Max(maxX, childMaxX);
							minY = Mathf.Min(minY, childMinY);
							maxY = Mathf.Max(maxY, childMaxY);
						}
					}
					float newWidth = content.rect.width;
					float newHeight = content.rect.height;
					if (_autoWidth)
					{
						newWidth = (maxX - minX) + _paddingLeft + _paddingRight;
						newWidth = Mathf.Clamp(newWidth, minWidth, maxWidth > 0 ? maxWidth : Mathf.Infinity);
					}
					if (_autoHeight)
					{
						newHeight = (maxY - minY) + _paddingTop + _paddingBottom;
						newHeight = Mathf.Clamp(newHeight, minHeight, maxHeight > 0 ? maxHeight : Mathf.Infinity);
					}
					// Child positions are saved before the resize so they can be restored later
					// with the container's shift applied.
					Vector3 oldContentPos = content.localPosition;
					List<Vector3> childrenPos = new List<Vector3>();
					for (int i = 0; i < children.Count; i++)
					{
						RectTransform child = children[i];
						childrenPos.Add(child.localPosition);
					}
					if (_autoWidth || _autoHeight)
					{
						content.sizeDelta = new Vector2(newWidth, newHeight);
					}
					float x = oldContentPos.x;
					float y = oldContentPos.y;
					// autoX puts the container's left edge paddingLeft left of the children: old x
					// 0, minX 20, pivot 0.5, width 100, paddingLeft 10 give x = 0 + 20 + 50 - 10 =
					// 60, so the left edge sits at 10.
					if (_autoX)
					{
						x = oldContentPos.x + minX;
						x += content.pivot.x * newWidth;
						x -= _paddingLeft;
					}
					if (_autoY)
					{
						y = oldContentPos.y + minY;
						y += content.pivot.y * newHeight;
						y -= _paddingBottom;
					}
					content.localPosition = new Vector2(x, y);
					if (_autoX||_autoY)
					{
						// Children move by the opposite of the container's move, so they keep
						// their places in the parent.
						Vector2 changedValue = oldContentPos - content.localPosition;
						for (int i = 0; i < children.Count; i++)
						{
							RectTransform child = children[i];
							x = childrenPos[i].x + changedValue.x;
							y = childrenPos[i].y + changedValue.y;
							child.localPosition = new Vector2(x, y);
						}
					}
				}
			}
			else
			{
				// Inner space available to children: the current size, clamped when auto sizing,
				// less padding; AutoWrap tests against it.
				float contentWidth = content.rect.width;
				float contentHeight = content.rect.height;
				if (_autoWidth)
				{
					contentWidth = Mathf.Clamp(contentWidth, minWidth, maxWidth > 0 ? maxWidth : Mathf.Infinity);
				}
				if (_autoHeight)
				{
					contentHeight = Mathf.Clamp(contentHeight, minHeight, maxHeight > 0 ? maxHeight : Mathf.Infinity);
				}
				contentWidth -= _paddingLeft + _paddingRight;
				contentHeight -= _paddingTop + _paddingBottom;

				//内容总尺寸
				float sumWidth = 0;
				float sumHeight = 0;

				//行列计数器
				float countWitdh = 0;
				float countHeight = 0;

				//行数据保存统计
				List<LineData> sumLines = new List<LineData>();
				LineData lineData = new LineData();
				sumLines.Add(lineData);

				//最大行列数
				int maxrow = row;
				int maxColumn = column;
				if (_layout == LayoutType.Horizontal)
				{
					if (maxColumn == 0 && maxrow > 0)
					{
						maxColumn = (int)Mathf.Ceil(children.Count / (float)maxrow);
					}
				}
				else if (_layout == LayoutType.Vertical)
				{
					if (maxrow == 0 && maxColumn > 0)
					{
						maxrow = (int)Mathf.Ceil(children.Count / (float)maxColumn);
					}
				}

				for (int i = 0; i < children.Count; i++)
				{
					RectTransform child = children[i];
					//统一尺寸
					if (_tileWidth > 0 && _tileHeight > 0)
					{
						// Both tile sizes are known to be above zero here, so each child gets the
						// full tile size.
						float sizeX = child.rect.width;
						float sizeY = child.rect.height;
						if (_tileWidth > 0)
						{
							sizeX = _tileWidth;
						}
						if (_tileHeight > 0)
						{
							sizeY = _tileHeight;
						}
						child.sizeDelta = new Vector2(sizeX, sizeY);
					}
					lineData.children.Add(child);
					// The stored value is the child's pivot: cursor y 0, height 40, pivot y 0.5
					// give childY = 0 + 20 - 40 = -20, i.e. 20 below the line top.
					float childX = countWitdh + child.pivot.x * child.rect.width;
					float childY = countHeight + child.pivot.y * child.rect.height - child.rect.height;
					lineData.childrenPos.Add(new Vector2(childX, childY));
					//计算尺寸
					if (_layout == LayoutType.Horizontal)
					{
						// A row is as tall as its tallest child; the cursor moves past this child
						// plus the horizontal gap.
						lineData.height = Mathf.Max(lineData.height, child.rect.height);
						lineData.width = countWitdh + child.rect.width;
						countWitdh = lineData.width + _horizontalGap;
					}
					else if (_layout == LayoutType.Vertical)
					{
						lineData.width = Mathf.Max(lineData.width, child.rect.width);
						// Column height is the cursor depth plus this child; the cursor then drops
						// below it by the vertical gap.
						lineData.height = -countHeight + child.rect.height;
						countHeight = -lineData.height - _verticalGap;
					}
					//换行
					if (i + 1 < children.Count)
					{
						// Wrapping is tested only when another child follows, so the last line is
						// never empty.
						if (_layout == LayoutType.Horizontal)
						{
							bool isWarp = false;
							// Tile wraps once the row holds maxColumn children; with a cap of zero
							// it never wraps.
							if (_wrapMode == WarpMode.Tile && maxColumn > 0 && lineData.children.Count >= maxColumn)
							{
								isWarp = true;
							}
							else if (_wrapMode == WarpMode.AutoWrap)
							{
								// Checks whether the next child would pass the inner width, with
								// 0.1 slack: width 300, children 100, gap 10 give cursors 110 then
								// 220, and 220 + 100 > 300.1 wraps after two.
								if (countWitdh + children[i + 1].rect.width > contentWidth + 0.1f)
								{
									isWarp = true;
								}
							}
							if (isWarp)
							{
								countHeight -= lineData.height + _verticalGap;
								countWitdh = 0;
								lineData = new LineData();
								sumLines.Add(lineData);
							}
						}
						else if (_layout == LayoutType.Vertical)
						{
							// Mirrors the horizontal wrap on the other axis: columns are capped by
							// maxrow or by the inner height, and a new column starts right of the
							// last by its width plus the gap.
							bool isWarp = false;
							if (_wrapMode == WarpMode.Tile && maxrow > 0 && lineData.children.Count >= maxrow)
							{
								isWarp = true;
							}
							else if (_wrapMode == WarpMode.AutoWrap)
							{
								if (-countHeight + children[i + 1].rect.height > contentHeight + 0.1f)
								{
									isWarp = true;
								}
							}
							if (isWarp)
							{
								countWitdh += lineData.width + _horizontalGap;
								countHeight = 0;
								lineData = new LineData();
								sumLines.Add(lineData);
							}
						}
					}
				}
				// Totals use the widest row and the sum of row heights plus one gap between each
				// pair of rows; Vertical swaps the axes.
				if (_layout == LayoutType.Horizontal)
				{
					//横向排版
					for (int li = 0; li < sumLines.Count; li++)
					{
						sumWidth = Mathf.Max(sumWidth, sumLines[li].width);
						sumHeight += sumLines[li].height;
					}
					sumHeight += (sumLines.Count - 1) * _verticalGap;
				}
				else if (_layout == LayoutType.Vertical)
				{
					//纵向排版
					for (int li = 0; li < sumLines.Count; li++)
					{
						sumHeight = Mathf.Max(sumHeight, sumLines[li].height);
						sumWidth += sumLines[li].width;
					}
					sumWidth += (sumLines.Count - 1) * _horizontalGap;
				}
				//自适应
				if (_autoWidth)
				{
					// The clamp applies to the inner content total, and padding is added back when
					// sizeDelta is set.
					contentWidth = Mathf.Clamp(sumWidth, minWidth, maxWidth > 0 ? maxWidth : Mathf.Infinity);
				}
				if (_autoHeight)
				{
					contentHeight = Mathf.Clamp(sumHeight, minHeight, maxHeight > 0 ? maxHeight : Mathf.Infinity);
				}
				if (_autoWidth || _autoHeight)
				{
					content.sizeDelta = new Vector2(contentWidth + _paddingLeft + _paddingRight, contentHeight + _paddingTop + _paddingBottom);
				}
				//排版对齐计算尺寸偏移点
				float toLeft = content.pivot.x * content.rect.width;
				float toY = content.pivot.y * content.rect.height - content.rect.height;

				for (int li = 0; li < sumLines.Count; li++)
				{
					lineData = sumLines[li];
					//偏移量
					float offsetX = 0f;
					float offsetY = 0f;
					if (_layout == LayoutType.Horizontal)
					{
						// Free space for alignment: per row across and for the whole block
						// downward; Vertical swaps these.
						offsetX = contentWidth - lineData.width;
						offsetY = contentHeight - sumHeight;
					}
					else if (_layout == LayoutType.Vertical)
					{
						offsetX = contentWidth - sumWidth;
						offsetY = contentHeight - lineData.height;
					}
					//设置位置
					for (int ci = 0; ci < lineData.children.Count; ci++)
					{
						RectTransform child = lineData.children[ci];
						float childX = lineData.childrenPos[ci].x;
						float childY = lineData.childrenPos[ci].y;
						if (_layout == LayoutType.Horizontal)
						{
							//横向排布子物体对齐方式
							if (_wrapMode == WarpMode.List)
							{
								// List stretches the child to the inner height and lowers its
								// pivot by (1 - pivot.y) times the growth, which keeps its top
								// edge on the line top.
								if (child.rect.height != contentHeight)
								{
									childY -= (1 - child.pivot.y) * (contentHeight - child.rect.height);
									child.sizeDelta = new Vector2(child.rect.width, contentHeight);
								}
							}

							if (_horizontalAlign == HorizontalAlign.Center)
							{
								childX += offsetX / 2;
							}
							else if (_horizontalAlign == HorizontalAlign.Right)
							{
								childX += offsetX;
							}
							// Middle centres the block in the free height and the child within its
							// row; Bottom moves both to the bottom.
							if (_verticalAlign == VerticalAlign.Middle)
							{
								childY -= offsetY / 2 + (lineData.height - child.rect.height) / 2;
							}
							else if (_verticalAlign == VerticalAlign.Bottom)
							{
								childY -= offsetY + (lineData.height - child.rect.height);
							}
						}
						else if (_layout == LayoutType.Vertical)
						{
							//纵向排布子物体对齐方式
							if (_wrapMode == WarpMode.List)
							{
								if (child.rect.width != contentWidth)
								{
									child.sizeDelta = new Vector2(contentWidth, child.rect.height);
								}
							}
							// The child is centred or right-aligned inside its column as well as
							// the block in the free width.
							if (_horizontalAlign == HorizontalAlign.Center)
							{
								childX += offsetX / 2 + (lineData.width - child.rect.width) / 2;
							}
							else if (_horizontalAlign == HorizontalAlign.Right)
							{
								childX += offsetX + (lineData.width - child.rect.width);
							}
							if (_verticalAlign == VerticalAlign.Middle)
							{
								childY -= offsetY / 2;
							}
							else if (_verticalAlign == VerticalAlign.Bottom)
							{
								childY -= offsetY;
							}
						}
						//调整位移
						childX -= toLeft;
						childX += _paddingLeft;
						childY -= toY;
						childY -= _paddingTop;
						//设置位置
						SetPosition(child, new Vector2(childX, childY));
					}
				}
			}
		}

		
	}
}
