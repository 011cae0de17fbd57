// Stand-in for Unity's uGUI auto layout (no Unity here): the layout interfaces, LayoutElement,
// LayoutGroup with HorizontalLayoutGroup, VerticalLayoutGroup and GridLayoutGroup (they size and place
// their children), ContentSizeFitter, LayoutRebuilder and LayoutUtility. A rebuild computes the
// sizes bottom-up and then sets them top-down, first horizontally, then vertically, as Unity does.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public interface ILayoutController
    {
        void SetLayoutHorizontal();
        void SetLayoutVertical();
    }

    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }

    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
        public static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }

        public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0); }
        public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0); }
        public static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0); }
        public static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0); }

        public static float GetPreferredWidth(RectTransform rect)
        {
            return Mathf.Max(GetLayoutProperty(rect, e => e.minWidth, 0), GetLayoutProperty(rect, e => e.preferredWidth, 0));
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            return Mathf.Max(GetLayoutProperty(rect, e => e.minHeight, 0), GetLayoutProperty(rect, e => e.preferredHeight, 0));
        }

        // The value of the highest-priority enabled layout element that sets it (a negative value
        // means "not set"); among equal priorities the largest wins.
        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue)
        {
            if (rect == null) return 0;
            float min = defaultValue;
            int maxPriority = int.MinValue;
            foreach (var e in rect.GetComponents<ILayoutElement>())
            {
                var b = e as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                int priority = e.layoutPriority;
                if (priority < maxPriority) continue;
                float prop = property(e);
                if (prop < 0) continue;
                if (priority > maxPriority)
                {
                    min = prop;
                    maxPriority = priority;
                }
                else if (prop > min)
                {
                    min = prop;
                }
            }
            return min;
        }
    }

    public static class LayoutRebuilder
    {
        private static readonly List<RectTransform> s_Pending = new List<RectTransform>();

        private static bool IsEnabledController(Component c)
        {
            var b = c as Behaviour;
            return b == null || b.isActiveAndEnabled;
        }

        private static bool HasLayoutGroup(RectTransform rect)
        {
            foreach (var g in rect.GetComponents<ILayoutGroup>())
                if (IsEnabledController(g as Component)) return true;
            return false;
        }

        private static bool HasController(RectTransform rect)
        {
            foreach (var c in rect.GetComponents<ILayoutController>())
                if (IsEnabledController(c as Component)) return true;
            return false;
        }

        // Queues the outermost layout group above rect (or rect itself when it drives a layout).
        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            if (rect == null || rect.gameObject == null) return;
            var root = rect;
            while (true)
            {
                var parent = root.parent as RectTransform;
                if (parent == null || !HasLayoutGroup(parent)) break;
                root = parent;
            }
            if (root == rect && !HasController(rect)) return;
            if (!s_Pending.Contains(root)) s_Pending.Add(root);
            UIFrame.Schedule();
        }

        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            Rebuild(layoutRoot);
        }

        internal static void RebuildPending()
        {
            var list = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (var rect in list)
            {
                if (rect == null || !rect.gameObject.activeInHierarchy) continue;
                try { Rebuild(rect); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        private static void Rebuild(RectTransform rect)
        {
            PerformLayoutCalculation(rect, e => e.CalculateLayoutInputHorizontal());
            PerformLayoutControl(rect, c => c.SetLayoutHorizontal());
            PerformLayoutCalculation(rect, e => e.CalculateLayoutInputVertical());
            PerformLayoutControl(rect, c => c.SetLayoutVertical());
        }

        // Children first, so a group sees its children's sizes.
        private static void PerformLayoutCalculation(RectTransform rect, Action<ILayoutElement> action)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy) return;
            var elements = new List<ILayoutElement>();
            foreach (var e in rect.GetComponents<ILayoutElement>())
                if (IsEnabledController(e as Component)) elements.Add(e);
            if (elements.Count == 0 && !HasLayoutGroup(rect)) return;
            for (int i = 0; i < rect.childCount; i++)
                PerformLayoutCalculation(rect.GetChild(i) as RectTransform, action);
            foreach (var e in elements) action(e);
        }

        // Parents first; on one object the self controllers (fitters) go before the groups.
        private static void PerformLayoutControl(RectTransform rect, Action<ILayoutController> action)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy) return;
            var controllers = new List<ILayoutController>();
            foreach (var c in rect.GetComponents<ILayoutController>())
                if (IsEnabledController(c as Component)) controllers.Add(c);
            if (controllers.Count == 0) return;
            foreach (var c in controllers) if (c is ILayoutSelfController) action(c);
            foreach (var c in controllers) if (!(c is ILayoutSelfController)) action(c);
            for (int i = 0; i < rect.childCount; i++)
                PerformLayoutControl(rect.GetChild(i) as RectTransform, action);
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        [SerializeField] private float m_MinWidth = -1;
        [SerializeField] private float m_MinHeight = -1;
        [SerializeField] private float m_PreferredWidth = -1;
        [SerializeField] private float m_PreferredHeight = -1;
        [SerializeField] private float m_FlexibleWidth = -1;
        [SerializeField] private float m_FlexibleHeight = -1;
        [SerializeField] private int m_LayoutPriority = 1;

        public virtual float minWidth { get { return m_MinWidth; } set { if (m_MinWidth != value) { m_MinWidth = value; SetDirty(); } } }
        public virtual float minHeight { get { return m_MinHeight; } set { if (m_MinHeight != value) { m_MinHeight = value; SetDirty(); } } }
        public virtual float preferredWidth { get { return m_PreferredWidth; } set { if (m_PreferredWidth != value) { m_PreferredWidth = value; SetDirty(); } } }
        public virtual float preferredHeight { get { return m_PreferredHeight; } set { if (m_PreferredHeight != value) { m_PreferredHeight = value; SetDirty(); } } }
        public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { if (m_FlexibleWidth != value) { m_FlexibleWidth = value; SetDirty(); } } }
        public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { if (m_FlexibleHeight != value) { m_FlexibleHeight = value; SetDirty(); } } }
        public virtual int layoutPriority { get { return m_LayoutPriority; } set { if (m_LayoutPriority != value) { m_LayoutPriority = value; SetDirty(); } } }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        protected override void OnEnable() { base.OnEnable(); SetDirty(); }
        protected override void OnDisable() { SetDirty(); base.OnDisable(); }
        protected override void OnTransformParentChanged() { SetDirty(); }

        protected void SetDirty()
        {
            if (!IsActive()) return;
            LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform);
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        [NonSerialized] private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
        [NonSerialized] private Vector2 m_TotalMinSize, m_TotalPreferredSize, m_TotalFlexibleSize;

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; SetDirty(); } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { if (m_ChildAlignment != value) { m_ChildAlignment = value; SetDirty(); } } }

        protected RectTransform rectTransform { get { return transform as RectTransform; } }
        protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

        // The active RectTransform children, in sibling order.
        public virtual void CalculateLayoutInputHorizontal()
        {
            m_RectChildren.Clear();
            for (int i = 0; i < rectTransform.childCount; i++)
            {
                var rect = rectTransform.GetChild(i) as RectTransform;
                // Unity's LayoutGroup also skips a child whose ILayoutIgnorer components all
                // report ignoreLayout, as a LayoutElement with ignoreLayout set does. This stub
                // has no ignoreLayout, so every active RectTransform child is sized and placed.
                if (rect != null && rect.gameObject.activeInHierarchy) m_RectChildren.Add(rect);
            }
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        public virtual float minWidth { get { return m_TotalMinSize.x; } }
        public virtual float preferredWidth { get { return m_TotalPreferredSize.x; } }
        public virtual float flexibleWidth { get { return m_TotalFlexibleSize.x; } }
        public virtual float minHeight { get { return m_TotalMinSize.y; } }
        public virtual float preferredHeight { get { return m_TotalPreferredSize.y; } }
        public virtual float flexibleHeight { get { return m_TotalFlexibleSize.y; } }
        public virtual int layoutPriority { get { return 0; } }

        protected float GetTotalMinSize(int axis) { return m_TotalMinSize[axis]; }
        protected float GetTotalPreferredSize(int axis) { return m_TotalPreferredSize[axis]; }
        protected float GetTotalFlexibleSize(int axis) { return m_TotalFlexibleSize[axis]; }

        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            m_TotalMinSize[axis] = totalMin;
            m_TotalPreferredSize[axis] = totalPreferred;
            m_TotalFlexibleSize[axis] = totalFlexible;
        }

        // 0, 0.5 or 1 along the axis (left/centre/right, upper/middle/lower).
        protected float GetAlignmentOnAxis(int axis)
        {
            return axis == 0 ? ((int)m_ChildAlignment % 3) * 0.5f : ((int)m_ChildAlignment / 3) * 0.5f;
        }

        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float requiredSpace = requiredSpaceWithoutPadding + (axis == 0 ? m_Padding.horizontal : m_Padding.vertical);
            float availableSpace = rectTransform.rect.size[axis];
            float surplus = availableSpace - requiredSpace;
            return (axis == 0 ? m_Padding.left : m_Padding.top) + surplus * GetAlignmentOnAxis(axis);
        }

        // Puts the child pos units from the parent's left (axis 0) or top (axis 1) edge.
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
        {
            if (rect == null) return;
            SetChildAlongAxis(rect, axis, pos, rect.sizeDelta[axis]);
        }

        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            if (rect == null) return;
            var anchorMin = rect.anchorMin;
            var anchorMax = rect.anchorMax;
            anchorMin[axis] = axis == 0 ? 0f : 1f;
            anchorMax[axis] = axis == 0 ? 0f : 1f;
            rect.anchorMin = anchorMin;
            rect.anchorMax = anchorMax;
            var sizeDelta = rect.sizeDelta;
            sizeDelta[axis] = size;
            rect.sizeDelta = sizeDelta;
            var p = rect.anchoredPosition;
            p[axis] = axis == 0 ? pos + size * rect.pivot[axis] : -pos - size * (1f - rect.pivot[axis]);
            rect.anchoredPosition = p;
        }

        protected override void OnEnable() { base.OnEnable(); SetDirty(); }
        protected override void OnDisable() { LayoutRebuilder.MarkLayoutForRebuild(rectTransform); base.OnDisable(); }
        /// <summary>
        /// Unity marks a group dirty on a resize only when it is the root layout group, that is,
        /// when its parent has no layout group. Here every group's resize queues a rebuild, and
        /// MarkLayoutForRebuild still lifts that rebuild to the outermost group.
        /// </summary>
        protected override void OnRectTransformDimensionsChange() { base.OnRectTransformDimensionsChange(); SetDirty(); }
        protected virtual void OnTransformChildrenChanged() { SetDirty(); }

        /// <summary>
        /// While a layout rebuild is running, Unity defers this mark to a later frame. Here the
        /// mark goes straight into LayoutRebuilder's pending list. RebuildPending copies and clears
        /// that list before rebuilding, so a mark made during a rebuild waits for the next
        /// RebuildPending call.
        /// </summary>
        protected void SetDirty()
        {
            if (!IsActive()) return;
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing = 0;
        [SerializeField] protected bool m_ChildForceExpandWidth = true;
        [SerializeField] protected bool m_ChildForceExpandHeight = true;
        [SerializeField] protected bool m_ChildControlWidth = true;
        [SerializeField] protected bool m_ChildControlHeight = true;

        public float spacing { get { return m_Spacing; } set { if (m_Spacing != value) { m_Spacing = value; SetDirty(); } } }
        /// <summary>
        /// Unity's setters ignore a value equal to the current one. These four boolean setters
        /// queue a rebuild on every set, even when the value is unchanged.
        /// </summary>
        public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; SetDirty(); } }
        public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; SetDirty(); } }
        public bool childControlWidth { get { return m_ChildControlWidth; } set { m_ChildControlWidth = value; SetDirty(); } }
        public bool childControlHeight { get { return m_ChildControlHeight; } set { m_ChildControlHeight = value; SetDirty(); } }

        private void GetChildSizes(RectTransform child, int axis, bool controlSize, bool childForceExpand,
            out float min, out float preferred, out float flexible)
        {
            if (!controlSize)
            {
                min = child.sizeDelta[axis];
                preferred = min;
                flexible = 0;
            }
            else
            {
                min = LayoutUtility.GetMinSize(child, axis);
                preferred = LayoutUtility.GetPreferredSize(child, axis);
                flexible = LayoutUtility.GetFlexibleSize(child, axis);
            }
            if (childForceExpand) flexible = Mathf.Max(flexible, 1);
        }

        /// <summary>
        /// Unlike Unity's group, this one has no childScaleWidth, childScaleHeight or
        /// reverseArrangement. Child sizes are never multiplied by the child's local scale, and
        /// children are always laid out in sibling order.
        /// </summary>
        protected void CalcAlongAxis(int axis, bool isVertical)
        {
            float combinedPadding = axis == 0 ? padding.horizontal : padding.vertical;
            bool controlSize = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            bool childForceExpand = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
            float totalMin = combinedPadding, totalPreferred = combinedPadding, totalFlexible = 0;
            bool alongOtherAxis = isVertical ^ (axis == 1);
            foreach (var child in rectChildren)
            {
                float min, preferred, flexible;
                GetChildSizes(child, axis, controlSize, childForceExpand, out min, out preferred, out flexible);
                if (alongOtherAxis)
                {
                    totalMin = Mathf.Max(min + combinedPadding, totalMin);
                    totalPreferred = Mathf.Max(preferred + combinedPadding, totalPreferred);
                    totalFlexible = Mathf.Max(flexible, totalFlexible);
                }
                else
                {
                    totalMin += min + spacing;
                    totalPreferred += preferred + spacing;
                    totalFlexible += flexible;
                }
            }
            if (!alongOtherAxis && rectChildren.Count > 0)
            {
                totalMin -= spacing;
                totalPreferred -= spacing;
            }
            totalPreferred = Mathf.Max(totalMin, totalPreferred);
            SetLayoutInputForAxis(totalMin, totalPreferred, totalFlexible, axis);
        }

        protected void SetChildrenAlongAxis(int axis, bool isVertical)
        {
            float size = rectTransform.rect.size[axis];
            bool controlSize = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            bool childForceExpand = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
            float alignmentOnAxis = GetAlignmentOnAxis(axis);
            bool alongOtherAxis = isVertical ^ (axis == 1);
            if (alongOtherAxis)
            {
                float innerSize = size - (axis == 0 ? padding.horizontal : padding.vertical);
                foreach (var child in rectChildren)
                {
                    float min, preferred, flexible;
                    GetChildSizes(child, axis, controlSize, childForceExpand, out min, out preferred, out flexible);
                    float requiredSpace = Mathf.Clamp(innerSize, min, flexible > 0 ? size : preferred);
                    float startOffset = GetStartOffset(axis, requiredSpace);
                    if (controlSize)
                        SetChildAlongAxis(child, axis, startOffset, requiredSpace);
                    else
                        SetChildAlongAxis(child, axis, startOffset + (requiredSpace - child.sizeDelta[axis]) * alignmentOnAxis);
                }
            }
            else
            {
                float pos = axis == 0 ? padding.left : padding.top;
                float itemFlexibleMultiplier = 0;
                float surplus = size - GetTotalPreferredSize(axis);
                if (surplus > 0)
                {
                    if (GetTotalFlexibleSize(axis) == 0)
                        pos = GetStartOffset(axis, GetTotalPreferredSize(axis) - (axis == 0 ? padding.horizontal : padding.vertical));
                    else if (GetTotalFlexibleSize(axis) > 0)
                        itemFlexibleMultiplier = surplus / GetTotalFlexibleSize(axis);
                }
                float minMaxLerp = 0;
                if (GetTotalMinSize(axis) != GetTotalPreferredSize(axis))
                    minMaxLerp = Mathf.Clamp01((size - GetTotalMinSize(axis)) / (GetTotalPreferredSize(axis) - GetTotalMinSize(axis)));
                foreach (var child in rectChildren)
                {
                    float min, preferred, flexible;
                    GetChildSizes(child, axis, controlSize, childForceExpand, out min, out preferred, out flexible);
                    float childSize = Mathf.Lerp(min, preferred, minMaxLerp) + flexible * itemFlexibleMultiplier;
                    if (controlSize)
                        SetChildAlongAxis(child, axis, pos, childSize);
                    else
                        SetChildAlongAxis(child, axis, pos + (childSize - child.sizeDelta[axis]) * alignmentOnAxis);
                    pos += childSize + spacing;
                }
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, false);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, false); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, false); }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, true);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        [SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
        [SerializeField] protected Axis m_StartAxis = Axis.Horizontal;
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100, 100);
        [SerializeField] protected Vector2 m_Spacing = Vector2.zero;
        [SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
        [SerializeField] protected int m_ConstraintCount = 2;

        /// <summary>
        /// Unity's grid setters skip a value equal to the current one. Each of these six setters
        /// queues a rebuild on every set, even when the value is unchanged.
        /// </summary>
        public Corner startCorner { get { return m_StartCorner; } set { m_StartCorner = value; SetDirty(); } }
        public Axis startAxis { get { return m_StartAxis; } set { m_StartAxis = value; SetDirty(); } }
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; SetDirty(); } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; SetDirty(); } }
        public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; SetDirty(); } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); SetDirty(); } }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            int n = rectChildren.Count;
            int minColumns, preferredColumns;
            if (m_Constraint == Constraint.FixedColumnCount)
                minColumns = preferredColumns = m_ConstraintCount;
            else if (m_Constraint == Constraint.FixedRowCount)
                minColumns = preferredColumns = Mathf.CeilToInt(n / (float)m_ConstraintCount - 0.001f);
            else
            {
                minColumns = 1;
                preferredColumns = Mathf.CeilToInt(Mathf.Sqrt(n));
            }
            SetLayoutInputForAxis(
                padding.horizontal + (cellSize.x + spacing.x) * minColumns - spacing.x,
                padding.horizontal + (cellSize.x + spacing.x) * preferredColumns - spacing.x,
                -1, 0);
        }

        public override void CalculateLayoutInputVertical()
        {
            int n = rectChildren.Count;
            int minRows;
            if (m_Constraint == Constraint.FixedColumnCount)
                minRows = Mathf.CeilToInt(n / (float)m_ConstraintCount - 0.001f);
            else if (m_Constraint == Constraint.FixedRowCount)
                minRows = m_ConstraintCount;
            else
            {
                float width = rectTransform.rect.size.x;
                int cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                minRows = Mathf.CeilToInt(n / (float)cellCountX);
            }
            float minSpace = padding.vertical + (cellSize.y + spacing.y) * minRows - spacing.y;
            SetLayoutInputForAxis(minSpace, minSpace, -1, 1);
        }

        public override void SetLayoutHorizontal() { SetCellsAlongAxis(0); }
        public override void SetLayoutVertical() { SetCellsAlongAxis(1); }

        private void SetCellsAlongAxis(int axis)
        {
            int n = rectChildren.Count;
            if (axis == 0)
            {
                // Sizes are set in the horizontal pass; positions once both sizes are known.
                foreach (var rect in rectChildren)
                {
                    rect.anchorMin = Vector2.up;
                    rect.anchorMax = Vector2.up;
                    rect.sizeDelta = cellSize;
                }
                return;
            }
            float width = rectTransform.rect.size.x;
            float height = rectTransform.rect.size.y;
            int cellCountX = 1, cellCountY = 1;
            if (m_Constraint == Constraint.FixedColumnCount)
            {
                cellCountX = m_ConstraintCount;
                if (n > cellCountX) cellCountY = n / cellCountX + (n % cellCountX > 0 ? 1 : 0);
            }
            else if (m_Constraint == Constraint.FixedRowCount)
            {
                cellCountY = m_ConstraintCount;
                if (n > cellCountY) cellCountX = n / cellCountY + (n % cellCountY > 0 ? 1 : 0);
            }
            else
            {
                cellCountX = cellSize.x + spacing.x <= 0 ? int.MaxValue
                    : Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                cellCountY = cellSize.y + spacing.y <= 0 ? int.MaxValue
                    : Mathf.Max(1, Mathf.FloorToInt((height - padding.vertical + spacing.y + 0.001f) / (cellSize.y + spacing.y)));
            }
            int cornerX = (int)startCorner % 2;
            int cornerY = (int)startCorner / 2;
            int cellsPerMainAxis, actualCellCountX, actualCellCountY;
            if (startAxis == Axis.Horizontal)
            {
                cellsPerMainAxis = cellCountX;
                actualCellCountX = Mathf.Clamp(cellCountX, 1, Mathf.Max(1, n));
                actualCellCountY = Mathf.Clamp(cellCountY, 1, Mathf.Max(1, Mathf.CeilToInt(n / (float)cellsPerMainAxis)));
            }
            else
            {
                cellsPerMainAxis = cellCountY;
                actualCellCountY = Mathf.Clamp(cellCountY, 1, Mathf.Max(1, n));
                actualCellCountX = Mathf.Clamp(cellCountX, 1, Mathf.Max(1, Mathf.CeilToInt(n / (float)cellsPerMainAxis)));
            }
            var requiredSpace = new Vector2(
                actualCellCountX * cellSize.x + (actualCellCountX - 1) * spacing.x,
                actualCellCountY * cellSize.y + (actualCellCountY - 1) * spacing.y);
            var startOffset = new Vector2(GetStartOffset(0, requiredSpace.x), GetStartOffset(1, requiredSpace.y));
            for (int i = 0; i < n; i++)
            {
                int positionX, positionY;
                if (startAxis == Axis.Horizontal)
                {
                    positionX = i % cellsPerMainAxis;
                    positionY = i / cellsPerMainAxis;
                }
                else
                {
                    positionX = i / cellsPerMainAxis;
                    positionY = i % cellsPerMainAxis;
                }
                if (cornerX == 1) positionX = actualCellCountX - 1 - positionX;
                if (cornerY == 1) positionY = actualCellCountY - 1 - positionY;
                SetChildAlongAxis(rectChildren[i], 0, startOffset.x + (cellSize.x + spacing.x) * positionX, cellSize.x);
                SetChildAlongAxis(rectChildren[i], 1, startOffset.y + (cellSize.y + spacing.y) * positionY, cellSize.y);
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }

        [SerializeField] protected FitMode m_HorizontalFit = FitMode.Unconstrained;
        [SerializeField] protected FitMode m_VerticalFit = FitMode.Unconstrained;

        public FitMode horizontalFit { get { return m_HorizontalFit; } set { if (m_HorizontalFit != value) { m_HorizontalFit = value; SetDirty(); } } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { if (m_VerticalFit != value) { m_VerticalFit = value; SetDirty(); } } }

        private RectTransform rectTransform { get { return transform as RectTransform; } }

        private void HandleSelfFittingAlongAxis(int axis)
        {
            var fitting = axis == 0 ? m_HorizontalFit : m_VerticalFit;
            if (fitting == FitMode.Unconstrained) return;
            float size = fitting == FitMode.MinSize ? LayoutUtility.GetMinSize(rectTransform, axis) : LayoutUtility.GetPreferredSize(rectTransform, axis);
            rectTransform.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
        }

        public virtual void SetLayoutHorizontal() { HandleSelfFittingAlongAxis(0); }
        public virtual void SetLayoutVertical() { HandleSelfFittingAlongAxis(1); }

        protected override void OnEnable() { base.OnEnable(); SetDirty(); }
        protected override void OnDisable() { LayoutRebuilder.MarkLayoutForRebuild(rectTransform); base.OnDisable(); }
        protected override void OnRectTransformDimensionsChange() { SetDirty(); }

        protected void SetDirty()
        {
            if (!IsActive()) return;
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        }
    }
}
