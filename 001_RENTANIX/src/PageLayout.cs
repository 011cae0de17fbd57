/*
 * Arranges the layout's children in a wrapping flow and splits that flow into pages of a fixed
 * size. UpdateLayout runs three passes. First it breaks the children into lines, which are rows
 * for a horizontal flow and columns for a vertical one, with positions measured from the content's
 * top-left and y growing negative downward. Then it moves whole lines onto pages placed side by
 * side or stacked, and may resize the rect. Finally it applies alignment, converts each position
 * to the rect's pivot space and places each child. Every property setter stores the value and then
 * calls InvalidView.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// Page layout flow.
	/// </summary>
	public class PageLayout : BaseLayout
	{
		#region Declaration

		/// <summary>
		/// One row or column of the flow. It holds the line's extent and, for each child in the
		/// same order, the child's pivot position in content space, which later passes overwrite in
		/// place.
		/// </summary>
		private class LineData
		{
			public float width;
			public float height;
			public List<RectTransform> children = new List<RectTransform>();
			public List<Vector3> childrenPos = new List<Vector3>();
		}

		/// <summary>
		/// Used both for the flow direction (layout) and for how pages follow one another
		/// (pageLayout).
		/// </summary>
		public enum LAYOUT
		{
			Horizontal,
			Vertical,
		}

		public enum HorizontalAlign
		{
			Left,
			Center,
			Right,
		}

		public enum VerticalAlign
		{
			Top,
			Middle,
			Bottom,
		}

		#endregion

		#region Properties

		[SerializeField]
		LAYOUT _pageLayout = LAYOUT.Horizontal;

		/// <summary>
		/// Get or set the page layout.
		/// </summary>
		/// <value>The page layout.</value>
		public LAYOUT pageLayout
		{
			get { return _pageLayout; }
			set
			{
				_pageLayout = value;
				InvalidView();
			}
		}

		/// <summary>
		/// Size of one whole page, padding included. Init replaces a zero value with the rect's
		/// current size.
		/// </summary>
		[SerializeField]
		float _pageWidth;

		[SerializeField]
		float _pageHeight;

		[SerializeField]
		LAYOUT _layout = LAYOUT.Horizontal;

		/// <summary>
		/// Get or set the layout.
		/// </summary>
		/// <value>The layout.</value>
		public LAYOUT layout
		{
			get { return _layout; }
			set
			{
				_layout = value;
				InvalidView();
			}
		}

		[SerializeField]
		HorizontalAlign _horizontalAlign = HorizontalAlign.Left;

		/// <summary>
		/// Get or set the horizontal align.
		/// </summary>
		/// <value>The horizontal align.</value>
		public HorizontalAlign horizontalAlign
		{
			get { return _horizontalAlign; }
			set
			{
				_horizontalAlign = value;
				InvalidView();
			}
		}

		[SerializeField]
		VerticalAlign _verticalAlign = VerticalAlign.Top;

		/// <summary>
		/// Get or set the vertical align.
		/// </summary>
		/// <value>The vertical align.</value>
		public VerticalAlign verticalAlign
		{
			get { return _verticalAlign; }
			set
			{
				_verticalAlign = value;
				InvalidView();
			}
		}

		/// <summary>
		/// Get or set the width.
		/// </summary>
		/// <value>The width.</value>
		public float pageWidth
		{
			get { return _pageWidth; }
			set
			{
				_pageWidth = value;
				InvalidView();
			}
		}

		/// <summary>
		/// Get or set the height.
		/// </summary>
		/// <value>The height.</value>
		public float pageHeight
		{
			get { return _pageHeight; }
			set
			{
				_pageHeight = value;
				InvalidView();
			}
		}

		/// <summary>
		/// Only read when autoWidth or autoHeight is set. True sizes the rect in whole pages; false
		/// sizes it to the children's extent plus padding.
		/// </summary>
		[SerializeField]
		bool _isFullPageSize = true;

		/// <summary>
		/// Determine if the size is fixed to page size.
		/// </summary>
		/// <value><c>true</c> if this instance is full page size; otherwise, <c>false</c>.</value>
		public bool isFullPageSize
		{
			get { return _isFullPageSize; }
			set
			{
				_isFullPageSize = value;
				InvalidView();
			}
		}

		[SerializeField]
		bool _autoWidth;

		/// <summary>
		/// Get or set the automatic width.
		/// </summary>
		/// <value><c>true</c> if automatic width; otherwise, <c>false</c>.</value>
		public bool autoWidth
		{
			get { return _autoWidth; }
			set
			{
				_autoWidth = value;
				InvalidView();
			}
		}

		[SerializeField]
		bool _autoHeight;

		/// <summary>
		/// Get or set the automatic height.
		/// </summary>
		/// <value><c>true</c> if automatic height; otherwise, <c>false</c>.</value>
		public bool autoHeight
		{
			get { return _autoHeight; }
			set
			{
				_autoHeight = value;
				InvalidView();
			}
		}

		[SerializeField]
		float _paddingTop;

		/// <summary>
		/// Get or set the padding top.
		/// </summary>
		/// <value>The padding top.</value>
		public float paddingTop
		{
			get { return _paddingTop; }
			set
			{
				_paddingTop = value;
				InvalidView();
			}
		}

		[SerializeField]
		float _paddingBottom;

		/// <summary>
		/// Get or set the padding bottom.
		/// </summary>
		/// <value>The padding bottom.</value>
		public float paddingBottom
		{
			get { return _paddingBottom; }
			set
			{
				_paddingBottom = value;
				InvalidView();
			}
		}

		[SerializeField]
		float _paddingLeft;

		/// <summary>
		/// Get or set the padding left.
		/// </summary>
		/// <value>The padding left.</value>
		public float paddingLeft
		{
			get { return _paddingLeft; }
			set
			{
				_paddingLeft = value;
				InvalidView();
			}
		}

		[SerializeField]
		float _paddingRight;

		/// <summary>
		/// Get or set the padding right.
		/// </summary>
		/// <value>The padding right.</value>
		public float paddingRight
		{
			get { return _paddingRight; }
			set
			{
				_paddingRight = value;
				InvalidView();
			}
		}

		[SerializeField]
		float _horizontalGap;

		/// <summary>
		/// Get or set the horizontal gap.
		/// </summary>
		/// <value>The horizontal gap.</value>
		public float horizontalGap
		{
			get { return _horizontalGap; }
			set
			{
				_horizontalGap = value;
				InvalidView();
			}
		}

		[SerializeField]
		float _verticalGap;

		/// <summary>
		/// Get or set the vertical gap.
		/// </summary>
		/// <value>The vertical gap.</value>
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

		#region Private methods

		/// <summary>
		/// A zero page size counts as unset and is taken from the rect as it is now, so by default
		/// one page matches the rect.
		/// </summary>
		protected override void Init()
		{
			base.Init();

			if (_pageWidth == 0)
			{
				_pageWidth = rectTransform.rect.width;
			}
			if (_pageHeight == 0)
			{
				_pageHeight = rectTransform.rect.height;
			}
		}

		protected override void UpdateLayout()
		{
			RectTransform selfRect = rectTransform;
			List<RectTransform> children = GetLayoutChildren();
			// These local copies shrink to the content area inside the padding. The fields keep
			// the full page size, which is later used for page offsets.
			var pageWidth = _pageWidth;
			var pageHeight = _pageHeight;

			pageWidth -= paddingLeft + paddingRight;
			pageHeight -= paddingTop + paddingBottom;

			// x and y are the next child's top-left corner in content space, and y is always zero
			// or negative. saveX and saveY are read by the alignment pass.
			float saveX = 0;
			float saveY = 0;
			float x = 0;
			float y = 0;

			List<LineData> items = new List<LineData>();
			LineData lineItem = new LineData();
			items.Add(lineItem);

			for (int i = 0; i < children.Count; i++)
			{
				RectTransform child = children[i];

				lineItem.children.Add(child);

				// Stores the pivot position, not the corner. With pivot (0.5, 0.5), a 100 by 40
				// child at x 0, y 0 gets (50, -20).
				float childX = x + child.pivot.x * child.rect.width;
				float childY = y + child.pivot.y * child.rect.height - child.rect.height;
				lineItem.childrenPos.Add(new Vector2(childX, childY));

				if (_layout == LAYOUT.Horizontal)
				{
					// A row grows to its tallest child, and its width ends at this child's right
					// edge; the next child starts one gap further right.
					lineItem.height = Mathf.Max(lineItem.height, child.rect.height);
					lineItem.width = x + child.rect.width;

					x = lineItem.width + horizontalGap;
				}
				else if (_layout == LAYOUT.Vertical)
				{
					// A column mirrors the row case: its width is its widest child, and its height
					// ends at this child's bottom edge.
					lineItem.width = Mathf.Max(lineItem.width, child.rect.width);
					lineItem.height = -y + child.rect.height;

					y = -lineItem.height - verticalGap;
				}

				// Wrapping is tested against the next child, so a child wider or taller than the
				// page still sits alone on its own line. The 0.1 of slack keeps a child that fits
				// exactly from wrapping. With a content width of 280, a gap of 10 and children 100
				// wide, the third child gives 220 + 100 > 280.1 and starts a new row.
				if (i + 1 < children.Count)
				{
					if (_layout == LAYOUT.Horizontal)
					{
						if (x + children[i + 1].rect.width > pageWidth + 0.1f)
						{
							// Moves below the finished row, past one vertical gap, and returns x
							// to the left edge.
							y -= lineItem.height + verticalGap;
							x = 0;

							lineItem = new LineData();
							items.Add(lineItem);
						}
					}
					else if (_layout == LAYOUT.Vertical)
					{
						if (-y + children[i + 1].rect.height > pageHeight + 0.1f)
						{
							x += lineItem.width + horizontalGap;
							y = 0;

							lineItem = new LineData();
							items.Add(lineItem);
						}
					}
				}
			}

			{
				// Second pass. size adds up the extent of the lines on the current page. posInPage
				// is the content-space corner where the current page began; it is subtracted so
				// that each page restarts at its own origin.
				var currentPage = 0;
				float size = 0;
				var posInPage = new Vector2(0, 0);
				float posMaxX = 0;
				float posMaxY = 0;

				for (int j = 0; j < items.Count; j++)
				{
					lineItem = items[j];

					if (_layout == LAYOUT.Horizontal)
					{
						size += lineItem.height;

						// A row that does not fit below the earlier rows opens a new page.
						// posInPage becomes the top-left corner of the row's first child, worked
						// back from its stored pivot position, and size restarts with this row.
						if (size > pageHeight + 0.1f)
						{
							currentPage++;
							posInPage = new Vector2(lineItem.childrenPos[0].x - lineItem.children[0].pivot.x * lineItem.children[0].rect.width, lineItem.childrenPos[0].y - lineItem.children[0].pivot.y * lineItem.children[0].rect.height + lineItem.children[0].rect.height);
							size = lineItem.height + verticalGap;
						}
						else
						{
							size += verticalGap;
						}
						// saveY keeps the largest content height of any page, without the trailing
						// gap, for vertical alignment.
						saveY = Mathf.Max(saveY, size - verticalGap);
					}
					else if (_layout == LAYOUT.Vertical)
					{
						size += lineItem.width;

						if (size > pageWidth + 0.1f)
						{
							currentPage++;
							// For columns, the first child's stored position marks where the new
							// page starts.
							posInPage = lineItem.childrenPos[0];
							size = lineItem.width + horizontalGap;
						}
						else
						{
							size += horizontalGap;
						}
					}

					// Shifts every child of the line onto its page. Whole page sizes, padding
					// included, step each page to the right or downward. The page's start offset
					// is removed so that each page begins at zero along the axis the flow wraps
					// on.
					for (int i = 0; i < lineItem.children.Count; i++)
					{
						float childX = lineItem.childrenPos[i].x;
						float childY = lineItem.childrenPos[i].y;

						if (_layout == LAYOUT.Horizontal)
						{
							if (_pageLayout == LAYOUT.Horizontal)
							{
								lineItem.childrenPos[i] = new Vector2(childX + _pageWidth * currentPage, childY - posInPage.y);
							}
							else if (_pageLayout == LAYOUT.Vertical)
							{
								lineItem.childrenPos[i] = new Vector2(childX, childY - posInPage.y - _pageHeight * currentPage);
							}
						}
						else if (_layout == LAYOUT.Vertical)
						{
							if (_pageLayout == LAYOUT.Horizontal)
							{
								lineItem.childrenPos[i] = new Vector2(childX - posInPage.x + _pageWidth * currentPage, childY);
							}
							else if (_pageLayout == LAYOUT.Vertical)
							{
								lineItem.childrenPos[i] = new Vector2(childX - posInPage.x, childY - _pageHeight * currentPage);
							}
						}

						// posMaxX is the furthest right edge and posMaxY the furthest bottom edge,
						// as a positive distance, over all pages. Both are used for auto sizing
						// when isFullPageSize is off.
						posMaxX = Mathf.Max(posMaxX, lineItem.childrenPos[i].x + (1 - lineItem.children[i].pivot.x) * lineItem.children[i].rect.width);
						posMaxY = Mathf.Max(posMaxY, -lineItem.childrenPos[i].y + lineItem.children[i].pivot.y * lineItem.children[i].rect.height);
					}
				}

				// With auto sizing, the rect's sizeDelta is overwritten here, before the alignment
				// pass reads the rect's size.
				if (autoWidth || autoHeight)
				{
					if (_isFullPageSize)
					{
						if (_autoWidth)
						{
							// Pages laid side by side widen the rect by one page width per page:
							// three pages of 300 give 900.
							if (_pageLayout == LAYOUT.Horizontal)
							{
								pageWidth = _pageWidth * (currentPage + 1);
							}
							else if (_pageLayout == LAYOUT.Vertical)
							{
								pageWidth = _pageWidth;
							}
						}

						if (_autoHeight)
						{
							if (_pageLayout == LAYOUT.Vertical)
							{
								pageHeight = _pageHeight * (currentPage + 1);
							}
							else if (_pageLayout == LAYOUT.Horizontal)
							{
								pageHeight = _pageHeight;
							}
						}

						// An axis without auto sizing keeps the local content size, which has the
						// padding removed.
						selfRect.sizeDelta = new Vector2(pageWidth, pageHeight);
					}
					else
					{
						if (_autoWidth)
						{
							pageWidth = posMaxX;
						}
						if (_autoHeight)
						{
							pageHeight = posMaxY;
						}

						// Uses the children's extent and then adds the padding back.
						selfRect.sizeDelta = new Vector2(pageWidth + paddingLeft + paddingRight, pageHeight + paddingTop + paddingBottom);
					}
				}

				// These are the offsets from the rect's pivot to its top-left corner. For a 200 by
				// 100 rect with pivot 0.5 they are 100 and -50, so without padding a child at
				// content (50, -20) ends at (-50, 30).
				var selfWidth = selfRect.pivot.x * selfRect.rect.width;
				var selfHeight = selfRect.pivot.y * selfRect.rect.height - selfRect.rect.height;

				for (int j = 0; j < items.Count; j++)
				{
					lineItem = items[j];

					float w = 0;
					float h = 0;

					if (_layout == LAYOUT.Horizontal)
					{
						// Free space left over for alignment. In a horizontal flow saveY holds the
						// content height of the tallest page.
						w = Mathf.Min(pageWidth, _pageWidth - paddingLeft - paddingRight) - lineItem.width;
						// Taking the smaller value ignores any growth from auto sizing across
						// several pages, so alignment stays within one page. With a content width
						// of 280 and a row 210 wide, w is 70, so Center shifts the row by 35.
						h = Mathf.Min(pageHeight, _pageHeight - paddingTop - paddingBottom) - saveY;
					}
					else if (_layout == LAYOUT.Vertical)
					{
						// For columns, w is the local width, which may be the auto-sized one, less
						// saveX, which is zero at this point. h is the free room under this
						// column.
						w = pageWidth - saveX;
						h = pageHeight - lineItem.height;
					}

					for (int i = 0; i < lineItem.children.Count; i++)
					{
						RectTransform child = lineItem.children[i];
						float childX = lineItem.childrenPos[i].x;
						float childY = lineItem.childrenPos[i].y;

						if (_layout == LAYOUT.Horizontal)
						{
							if (_horizontalAlign == HorizontalAlign.Center)
							{
								childX += w / 2;
							}
							else if (_horizontalAlign == HorizontalAlign.Right)
							{
								childX += w;
							}

							// For rows, vertical alignment moves the whole block of rows within
							// the page and also aligns each child within its row's height.
							if (_verticalAlign == VerticalAlign.Middle)
							{
								childY -= h / 2 + (lineItem.height - child.rect.height) / 2;
							}
							else if (_verticalAlign == VerticalAlign.Bottom)
							{
								childY -= h + (lineItem.height - child.rect.height);
							}
						}
						else if (_layout == LAYOUT.Vertical)
						{
							// For columns, the block of columns is shifted by the free width, and
							// each child is also aligned within its column's width.
							if (_horizontalAlign == HorizontalAlign.Center)
							{
								childX += w / 2 + (lineItem.width - child.rect.width) / 2;
							}
							else if (_horizontalAlign == HorizontalAlign.Right)
							{
								childX += w + (lineItem.width - child.rect.width);
							}

							if (_verticalAlign == VerticalAlign.Middle)
							{
								childY -= h / 2;
							}
							else if (_verticalAlign == VerticalAlign.Bottom)
							{
								childY -= h;
							}
						}

						// Converts the position to pivot space, then moves it inward by the left
						// and top padding.
						childX -= selfWidth;
						childX += paddingLeft;

						childY -= selfHeight;
						childY -= paddingTop;

						SetPosition(child, new Vector2(childX, childY));
					}
				}
			}
		}

		#endregion
	}
}
