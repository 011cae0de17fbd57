/*
 * Builds one ItemRenderer per entry of dataList under this transform. It reuses existing
 * renderers, clones the itemRenderer template for the rest and removes the surplus, then refreshes
 * an attached BaseLayout.
 */
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 列表容器
    /// <para>使用与静态展示列表项时使用，使用该容器前，需要先添加CompentItemRenders组件</para>
    /// <para>注意：数据源发生改变时，请使用addIemAt和removeAt方法修改数据源，不要直接操作</para> 
    /// </summary>
    public class GroupList : BaseList
    {

        protected override void Init()
        {
            base.Init();
            // A template that is a scene object is hidden so it does not show up as an extra item.
            // A prefab template is left as it is.
            if (itemRenderer != null && !RENTANIXTool.IsPrefabs(itemRenderer))
            {
                itemRenderer.SetActive(false);
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            // Starts at appendIndex rather than zero, so renderers before that index are not
            // touched here.
            for (int n = appendIndex, nlen = dataList.Count; n < nlen; n++)
            {
                ItemRenderer iRenderer = null;
                GameObject item = null;
                if (itemRenderers.Count > n)
                {
                    iRenderer = itemRenderers[n];
                }
                else//实例化
                {
                    // Clones take this list's layer and sorting layer.
                    item = RENTANIXTool.CreateChild(itemRenderer, this.transform);
                    RENTANIXTool.SetLayer(item, this.gameObject.layer);
                    RENTANIXTool.SetSortingLayer(item, transform);
                    iRenderer = item.GetComponent<ItemRenderer>();
                    if (iRenderer == null)
                    {
                        iRenderer = RENTANIXTool.GetComponent<ItemRenderer>(item);
                    }
                    itemRenderers.Add(iRenderer);
                }
                iRenderer.data = dataList[n];
                iRenderer.index = n;
                iRenderer.container = this;
                // Selection goes by index in _selectIndexs, so it follows positions and not data
                // objects.
                iRenderer.selected = (_selectIndexs.Contains(iRenderer.index));

                if (iRenderer.data != null)
                {// 为null时，说明是预留的条目
                    iRenderer.Refresh();
                }
                ShowHideTool.Show(iRenderer.gameObject, false);
            }

            // Surplus renderers are hidden, destroyed once hidden, and dropped from the end until
            // the count matches the data.
            for (int n = dataList.Count, nlen = itemRenderers.Count; n < nlen; ++n)
            {
                // Example: 5 renderers and 3 entries remove the renderers at 4 and then at 3.
                int index = itemRenderers.Count - 1;
                ShowHideTool.Hide(itemRenderers[index].gameObject, HideMode.Destory, false);
                itemRenderers.RemoveAt(index);
            }

            // The layout refresh comes last, after the renderer count matches the data.
            BaseLayout layout = GetComponent<BaseLayout>();
            if (layout != null)
            {
                layout.Refresh();
            }
        }
    }

}
