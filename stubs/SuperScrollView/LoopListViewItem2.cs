// Stand-in for the SuperScrollView package's LoopListViewItem2 (see LoopListView2.cs). Edges are in the list
// content's space: an item's position is its top edge for TopToBottom, its bottom edge for BottomToTop, its
// left edge for LeftToRight and its right edge for RightToLeft.
using UnityEngine;

namespace SuperScrollView
{
	public class LoopListViewItem2 : MonoBehaviour
	{
		public object UserObjectData { get; set; }
		public int UserIntData1 { get; set; }
		public int UserIntData2 { get; set; }
		public string UserStringData1 { get; set; }
		public string UserStringData2 { get; set; }
		public float DistanceWithViewPortSnapCenter { get; set; }
		public float StartPosOffset { get; set; }
		public int ItemCreatedCheckFrameCount { get; set; }
		public float Padding { get; set; }
		public string ItemPrefabName { get; set; }
		public int ItemIndex { get; set; } = -1;
		public int ItemId { get; set; } = -1;
		public bool IsInitHandlerCalled { get; set; }
		public LoopListView2 ParentListView { get; set; }

		private RectTransform _rectTransform;

		public RectTransform CachedRectTransform
		{
			get
			{
				if (_rectTransform == null)
				{
					_rectTransform = GetComponent<RectTransform>();
				}
				return _rectTransform;
			}
		}

		private ListItemArrangeType Arrange
		{
			get { return ParentListView != null ? ParentListView.ArrangeType : ListItemArrangeType.TopToBottom; }
		}

		private Vector3 Pos { get { return CachedRectTransform.anchoredPosition3D; } }
		private Vector2 Size { get { return CachedRectTransform.rect.size; } }

		public float TopY { get { return Arrange == ListItemArrangeType.BottomToTop ? Pos.y + Size.y : Pos.y; } }
		public float BottomY { get { return Arrange == ListItemArrangeType.BottomToTop ? Pos.y : Pos.y - Size.y; } }
		public float LeftX { get { return Arrange == ListItemArrangeType.RightToLeft ? Pos.x - Size.x : Pos.x; } }
		public float RightX { get { return Arrange == ListItemArrangeType.RightToLeft ? Pos.x : Pos.x + Size.x; } }

		public float ItemSize
		{
			get { return ParentListView == null || ParentListView.IsVertList ? Size.y : Size.x; }
		}

		public float ItemSizeWithPadding { get { return ItemSize + Padding; } }
	}
}
