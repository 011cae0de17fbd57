// Stand-in for the SuperScrollView package's LoopListView2 and LoopListViewItem2 (a recycling scroll list), as
// SuperScrollView_LoopListViewItem2Wrap and YMLuaBinder bind them: the item's user data, its place in its list and
// its edges and size, read from its RectTransform the way the list lays items out along ArrangeType.
namespace SuperScrollView
{
	public enum ListItemArrangeType { TopToBottom, BottomToTop, LeftToRight, RightToLeft }

	public class LoopListView2 : UnityEngine.MonoBehaviour
	{
		public ListItemArrangeType ArrangeType = ListItemArrangeType.TopToBottom;

		public bool IsVertList
		{
			get { return ArrangeType == ListItemArrangeType.TopToBottom || ArrangeType == ListItemArrangeType.BottomToTop; }
		}
	}
}
