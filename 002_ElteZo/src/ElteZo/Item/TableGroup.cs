/*
 * Builds a paged list of item GameObjects: the group keeps TablePage objects keyed by page index,
 * and each page pools the items for one slice of the whole list. InitRes, InitCount and
 * InitDelegate must all run before ShowPage, which otherwise logs an error and stops. ShowPage is
 * a coroutine that waits for both prefabs, creates the target page and up to three neighbours on
 * each side, fills them through the item callback, then fires the view and page callbacks and
 * records the new current page. The shared flags _isInUpdatePage and _isFinishedResetPageBuff make
 * ShowPage wait for UpdateAllPages and ChangePage wait for ResetPageBuff. Each page calls back
 * into the group's OnUpdateItem, which turns page and slot into one flat item index for the
 * outside callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo.Item
{
    public class TableGroup : QuaveTor
    {
        /// <summary>
        /// 獲取最大分頁數量
        /// <para>totalItemsCount : 物品總數</para>
        /// <para>pageItemsCount : 每分頁能力 物品數量</para>
        /// </summary>
        /// <returns></returns>
        public static int GetMaxPageCount(int totalItemsCount, int pageItemsCount)
        {
            // Ceiling division: 5 items at 2 per page gives 5/2 = 2 plus 1 for the remainder, so 3
            // pages; 4 items gives 2 + 0 = 2. Zero items gives 0 pages, and a per-page count of 0
            // throws DivideByZeroException.
            return totalItemsCount / pageItemsCount + (totalItemsCount % pageItemsCount == 0 ? 0 : 1);
        }

        // 註冊用資料
        private bool _isInitRes = false; // 是否注冊資源專用
        private bool _isInitCount = false; // 是否初始化數量
        private bool _isInitDelegate = false; // 是否初始化回掉函示
        private GameObject _pagePrefab = null; // 分頁
        private GameObject _itemPrefab = null; // 內部物品
        /// <summary>
        /// Also converts between a flat item index and a page/slot pair in GetItemGo and
        /// OnUpdateItem, so changing it moves every item to a different page.
        /// </summary>
        private int _pageItemsCount; // 能力頁數量(每分頁應該要有的數量)
        private int _totalItemsCount; // 物品總數(全部物品數量)
        // 外部回呼函示
        private Action<GameObject, int> _onUpdateItemFunc; // 當更新物品
        private Action<GameObject, int> _onPageInFunc; // 進入分頁 : 注意 : 這個是只有分頁有資料時會叫 (ex: 分頁1被切換到分頁2時，會叫 : 分頁1.PageOut 與 分頁2.PageIn)
        private Action<GameObject, int> _onPageOutFunc; // 離開分頁 : 注意 : 這個是只有分頁有資料時會叫 (ex: 分頁1被切換到分頁2時，會叫 : 分頁1.PageOut 與 分頁2.PageIn)
        private Action<GameObject, int> _onPageInTheViewFunc; // 進入視野 : 注意 : 這個是無論分頁有無資料都會被叫
        private Action<GameObject, int> _onPageOutOfViewFunc; // 離開視野 : 注意 : 這個是無論分頁有無資料都會被叫

        // 內部資料相關
        private Dictionary<int, TablePage> _pageDic = new Dictionary<int, TablePage>(); // 這個物品，下有多少分頁
        /// <summary>
        /// Starts at 0, so the first ShowPage(0) takes the equal-index branch of ChangePage, and
        /// only page 0 gets PageInTheView.
        /// </summary>
        private int _currPageIndex; // 當前呈現分頁編號
        /// <summary>
        /// Cleared at the start of ResetPageBuff and set at its end; ChangePage polls it every
        /// frame.
        /// </summary>
        private bool _isFinishedResetPageBuff = false; // 是否完成重整分頁緩衝（重整分頁的buff）
        /// <summary>
        /// Set only for the length of UpdateAllPages; ShowPage waits while it is true.
        /// </summary>
        private bool _isInUpdatePage = false; // 是否正在重整分頁

        /// <summary>
        /// 初始化底下物件的 Prefab 資源 (動態生成時，此為必要呼叫函示)
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="pagePath"></param>
        /// <param name="itemName"></param>
        /// <param name="itemPath"></param>
        public void InitRes(string pageName, string pagePath, string itemName, string itemPath)
        {
            // Each prefab is stored by its own load callback, and the init flag below is set
            // without waiting for them, so CreatePage and UpdatePage poll every frame until both
            // prefab fields are non-null.
            IAssetService assetService = Services.GetService<IAssetService>();
            assetService.LoadAsset<GameObject>(pagePath, pageName, OnPagePrefabLoaded, false);
            assetService.LoadAsset<GameObject>(itemPath, itemName, OnItemPrefabLoaded, false);
            this._isInitRes = true;
        }

        /// <summary>
        /// 初始化物品的數量
        /// <para>pageItemCount : 分頁的物體數量</para>
        /// <para>totalItemCount : 總物品數量</para>
        /// <para>：假設有5個cell，分3個頁面，pageItemCount就是2，totalItemCount=5</para>
        /// <para>：使用範例：左右滑動商品</para>
        /// </summary>
        public void InitCount(int pageItemCount, int totalItemCount)
        {
            this._pageItemsCount = pageItemCount;
            this._totalItemsCount = totalItemCount;
            // Uses the new counts to show created pages that are still within range and hide those
            // beyond it. It does not resize the items of existing pages; UpdateAllPages does that.
            this.SetRangPageVisible();
            this._isInitCount = true;
        }

        /// <summary>
        /// 初始化外部委派函示
        /// </summary>
        /// <param name="onUpdateItemFunc"></param>
        /// <param name="onPageInFunc"></param>
        /// <param name="onPageOutFunc"></param>
        /// <param name="onPageInTheViewFunc"></param>
        /// <param name="onPageOutOfViewFunc"></param>
        public void InitDelegate(
            Action<GameObject, int> onUpdateItemFunc,
            Action<GameObject, int> onPageInFunc = null,
            Action<GameObject, int> onPageOutFunc = null,
            Action<GameObject, int> onPageInTheViewFunc = null,
            Action<GameObject, int> onPageOutOfViewFunc = null)
        {
            // Item callbacks receive the flat index that OnUpdateItem computes, not the slot
            // within the page. The four page callbacks may stay null.
            this._onUpdateItemFunc = onUpdateItemFunc;
            this._onPageInFunc = onPageInFunc;
            this._onPageOutFunc = onPageOutFunc;
            this._onPageInTheViewFunc = onPageInTheViewFunc;
            this._onPageOutOfViewFunc = onPageOutOfViewFunc;
            this._isInitDelegate = true;
        }

        /// <summary>
        /// 分頁切換(包含預先生成buff page)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IEnumerator ShowPage(int index)
        {
            // 前提檢查
            if (this._isInitRes == false || this._isInitCount == false || this._isInitDelegate == false)
            {
                Debug.LogError("TableGroup :: ShowPage : Please do 'InitRes' and 'InitCount' and 'InitDelegate' first!");
                yield break;
            }

            // 等待直到切換分頁 不在 更新page中
            while (this._isInUpdatePage)
            {
                // Keeps a page switch from interleaving with UpdateAllPages, which resizes and
                // refills the pages one by one across frames.
                yield return null;
            }

            // 防呆
            int maxPageCount = GetMaxPageCount(this._totalItemsCount, this._pageItemsCount);
            // For example, 5 items at 2 per page allows only indexes 0 to 2.
            if (index >= maxPageCount)
            {
                Debug.LogError("TableGroup :: ShowPage : ((index >= maxPageCount))");
                yield break;
            }

            // 生成分頁
            if (this._pageDic.ContainsKey(index) == false)
            {
                // The new page must be added to _pageDic before UpdatePage can fill it; UpdatePage
                // also waits for it to appear there.
                yield return this.CreatePage(index);
                yield return this.UpdatePage(index);
            }

            // 預先生成buff page
            yield return this.ResetPageBuff(index);

            // 切換分頁
            yield return this.ChangePage(index);

            yield return null;
        }

        /// <summary>
        /// 獲得當前分頁index
        /// </summary>
        /// <returns></returns>
        public int GetCurrPageIndex()
        {
            return this._currPageIndex;
        }

        /// <summary>
        /// 獲得指定分頁
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TablePage GetPage(int index)
        {
            if (this._pageDic.ContainsKey(index) == false)
            {
                Debug.LogError("TableGroup :: GetPage : (!_pageDic.ContainsKey(index))");
                // Pages that have not been created yet return null here.
                return null;
            }
            return this._pageDic[index];
        }

        /// <summary>
        /// 取得指定物品 gameObject
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public GameObject GetItemGo(int index)
        {
            // For example, with 4 items per page, item 9 is page 9/4 = 2, slot 9%4 = 1. The page
            // must already exist, because the dictionary indexer throws for a missing key.
            int pageIndex = index / this._pageItemsCount;
            int itemIndex = index % this._pageItemsCount;
            return this._pageDic[pageIndex].GetItemGo(itemIndex);
        }

        /// <summary>
        /// 取得指定物品 index (-1 表示目前不存在資料中)
        /// </summary>
        /// <param name="itemGo"></param>
        /// <returns></returns>
        public int GetItemIndex(GameObject itemGo)
        {
            int index = -1;
            // Returns the slot within the first page whose pool holds the GameObject, not a flat
            // index. It returns -1 when no page holds it or no page exists.
            foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
            {
                index = pair.Value.GetItemIndex(itemGo);
                if (index >= 0)
                {
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// 設定分頁的物體數量
        /// </summary>
        /// <param name="count"></param>
        public void SetPageItemsCount(int count)
        {
            // Gives the same count to every created page, and each page grows and shows or hides
            // its pool to match. UpdateAllPages instead gives each page its own count from
            // GetPageItemsCount.
            this._pageItemsCount = count;
            foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
            {
                pair.Value.SetPageItemsCount(this._pageItemsCount);
            }
        }

        /// <summary>
        /// 取得分頁的物體數量
        /// </summary>
        /// <returns></returns>
        public int GetPageItemsCount()
        {
            return this._pageItemsCount;
        }

        /// <summary>
        /// 更新 'TablePage' 底下的所有物件
        /// </summary>
        /// <returns></returns>
        public IEnumerator UpdateAllPages()
        {
            // Makes any ShowPage that is waiting hold off until every page has been refilled.
            this._isInUpdatePage = true;

            // Walks every page from 0 to the last and skips those not yet created in _pageDic.
            int maxPageCount = GetMaxPageCount(this._totalItemsCount, this._pageItemsCount);
            for (int i = 0; i < maxPageCount; i++)
            {
                if (this._pageDic.ContainsKey(i) == false) continue;
                // 計算物品數量
                int itemsCount = this.GetPageItemsCount(i);

                // 設定分頁物品數量
                this._pageDic[i].SetPageItemsCount(itemsCount);

                // 重整 page
                yield return this.UpdatePage(i);
            }

            // Cleared after every refill step has finished, so ShowPage resumes only after the
            // last page is done.
            this._isInUpdatePage = false;

            yield return null;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Only drops the references to the pages; it does not destroy them.
            this._pageDic.Clear();
        }

        /// <summary>
        /// 當分頁 Prefab 載入完成
        /// </summary>
        /// <param name="tplGo"></param>
        /// <param name="asset"></param>
        private void OnPagePrefabLoaded(GameObject tplGo, string asset)
        {
            // The load callbacks only store the prefab, and the coroutines that wait on it pick it
            // up.
            this._pagePrefab = tplGo;
        }

        /// <summary>
        /// 當商品 Prefab 載入完成
        /// </summary>
        /// <param name="tplGo"></param>
        /// <param name="asset"></param>
        private void OnItemPrefabLoaded(GameObject tplGo, string asset)
        {
            this._itemPrefab = tplGo;
        }

        /// <summary>
        /// 產生分頁
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private IEnumerator CreatePage(int index)
        {
            // Waits because InitRes returns before its load callbacks have stored the prefabs.
            while (this._pagePrefab == null || this._itemPrefab == null)
            {
                yield return null;
            }

            // Each page is parented under this group with a reset local position and scale.
            GameObject pageGo = GameObject.Instantiate(this._pagePrefab);
            pageGo.transform.SetParent(this.transform);
            pageGo.transform.localRotation = new Quaternion(0, 0, 0, 0);
            pageGo.transform.localScale = Vector3.one;
            pageGo.transform.localPosition = Vector3.zero;

            // Runs before the new page is added to the dictionary, so only the pages that already
            // exist are reordered here.
            this.UpdateAllPageSiblingIndex();

            TablePage page = pageGo.GetComponent<TablePage>();
            if (page == null)
            {
                Debug.LogError("TableGroup :: CreatePage : (page == null)");
                yield break;
            }

            // 初始化 page
            page.Init(this._itemPrefab, this.OnUpdateItem, this.OnPageIn, this.OnPageOut, this.OnPageInTheView, this.OnPageOutOfView);

            // 設定 page 名稱的編號
            page.SetPageIndex(index);

            // 計算能力頁物品數量
            int pageItemsCount = this.GetPageItemsCount(index);

            // 設定能力頁物品數量
            page.SetPageItemsCount(pageItemsCount);

            // 把這個分頁資料，紀錄在 dictionary
            this._pageDic.Add(index, page);

            yield return null;
        }

        /// <summary>
        /// 當更新物品時
        /// </summary>
        /// <param name="itemGo"></param>
        /// <param name="pageIndex"></param>
        /// <param name="itemIndex"></param>
        private void OnUpdateItem(GameObject itemGo, int pageIndex, int itemIndex)
        {
            // Inverse of GetItemGo: with 4 items per page, page 2 slot 1 becomes 2*4+1 = 9.
            int index = pageIndex * this._pageItemsCount + itemIndex;
            if (this._onUpdateItemFunc != null)
            {
                this._onUpdateItemFunc(itemGo, index);
            }
        }

        /// <summary>
        /// 離開分頁 : 注意 : 這個只有分頁有資料時會被叫 (ex: 分頁1被切換到分頁2時，會叫 : 分頁1.PageOut 與 分頁2.PageIn)
        /// </summary>
        /// <param name="pageIndex"></param>
        public void OnPageOut(GameObject pageGo, int pageIndex)
        {
            // The callbacks may be null, since InitDelegate makes every callback except the item
            // one optional.
            if (this._onPageOutFunc != null)
            {
                this._onPageOutFunc(pageGo, pageIndex);
            }
        }

        /// <summary>
        /// 進入分頁 : 注意 : 這個只有分頁有資料時會被叫 (ex: 分頁1被切換到分頁2時，會叫 : 分頁1.PageOut 與 分頁2.PageIn)
        /// </summary>
        /// <param name="pageIndex"></param>
        public void OnPageIn(GameObject pageGo, int pageIndex)
        {
            if (this._onPageInFunc != null)
            {
                this._onPageInFunc(pageGo, pageIndex);
            }
        }

        /// <summary>
        /// 進入視野 : 注意 : 這個是無論分頁有無資料都會被叫
        /// </summary>
        /// <param name="pageGo"></param>
        /// <param name="pageIndex"></param>
        public void OnPageInTheView(GameObject pageGo, int pageIndex)
        {
            if (this._onPageInTheViewFunc != null)
            {
                this._onPageInTheViewFunc(pageGo, pageIndex);
            }
        }

        /// <summary>
        /// 離開視野 : 注意 : 這個是無論分頁有無資料都會被叫
        /// </summary>
        /// <param name="pageGo"></param>
        /// <param name="pageIndex"></param>
        public void OnPageOutOfView(GameObject pageGo, int pageIndex)
        {
            if (this._onPageOutOfViewFunc != null)
            {
                this._onPageOutOfViewFunc(pageGo, pageIndex);
            }
        }

        /// <summary>
        /// 更新分頁編號
        /// </summary>
        private void UpdateAllPageSiblingIndex()
        {
            int size = this._pageDic.Count;
            foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
            {
                // Higher page indexes get lower sibling indexes. For example, with pages 0 and 1
                // and a size of 2, page 0 gets sibling 2 and page 1 gets sibling 1, so lower pages
                // sit later in the hierarchy.
                int siblingIndex = size - pair.Key;
                pair.Value.transform.SetSiblingIndex(siblingIndex);
            }
        }

        /// <summary>
        /// 切換分頁
        /// </summary>
        /// <param name="changeIndex"></param>
        /// <returns></returns>
        private IEnumerator ChangePage(int changeIndex)
        {
            // 等待直到所有的分頁 初始化完成
            while (this._isFinishedResetPageBuff == false)
            {
                // Set by ResetPageBuff once the buffer pages around changeIndex have been created.
                yield return null;
            }

            // 分頁 狀態更新
            if (changeIndex < this._currPageIndex)
            {
                // Moving back, e.g. from 3 to 1: pages 3, 2 and 1 get InTheView; pages 2 and 1 get
                // PageIn; then every page except 1 gets OutOfView. Pages between the two that were
                // never created are skipped.
                for (int i = this._currPageIndex; i >= changeIndex; i--)
                {
                    if (this._pageDic.ContainsKey(i) == false) continue;
                    this._pageDic[i].PageInTheView();
                }
                for (int i = this._currPageIndex - 1; i >= changeIndex; i--)
                {
                    if (this._pageDic.ContainsKey(i) == false) continue;
                    this._pageDic[i].PageIn();
                }
                // Every created page except the target gets OutOfView, so the target is left as
                // the only page in view.
                foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
                {
                    if (pair.Key != changeIndex)
                    {
                        this._pageDic[pair.Key].PageOutOfView();
                    }
                }
            }
            else if (changeIndex > this._currPageIndex)
            {
                // Moving forward, for example from 1 to 3: pages 1, 2 and 3 get InTheView, and
                // pages 1 and 2 get PageOut. Then every page except 3 gets OutOfView. No PageIn
                // fires on this path.
                for (int i = this._currPageIndex; i <= changeIndex; i++)
                {
                    if (this._pageDic.ContainsKey(i) == false) continue;
                    this._pageDic[i].PageInTheView();
                }
                for (int i = this._currPageIndex; i < changeIndex; i++)
                {
                    if (this._pageDic.ContainsKey(i) == false) continue;
                    this._pageDic[i].PageOut();
                }
                foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
                {
                    if (pair.Key != changeIndex)
                    {
                        this._pageDic[pair.Key].PageOutOfView();
                    }
                }
            }
            else
            {
                // Same index, as on the first ShowPage: only the target page gets InTheView, and
                // the rest get OutOfView.
                foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
                {
                    if (pair.Key != changeIndex)
                    {
                        this._pageDic[pair.Key].PageOutOfView();
                    }
                    else
                    {
                        this._pageDic[pair.Key].PageInTheView();
                    }
                }
            }

            // 更新當前分頁編號
            this._currPageIndex = changeIndex;

            yield return null;
        }

        /// <summary>
        /// 更新指定編號分頁
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private IEnumerator UpdatePage(int index)
        {
            while (this._pagePrefab == null || this._itemPrefab == null)
            {
                yield return null;
            }

            // Waits up to 10000 frames for the page to be added to the dictionary, then gives up
            // with an error.
            int timeOutCount = 0;
            while (this._pageDic.ContainsKey(index) == false && timeOutCount < 10000)
            {
                yield return null;
                timeOutCount++;
            }

            if (this._pageDic.ContainsKey(index) == false)
            {
                Debug.LogError("TableGroup :: UpdatePage : !_pageDic.ContainsKey(index)");
                yield break;
            }

            // 更新分頁
            yield return this._pageDic[index].UpdateAllItems();

            yield return null;
        }

        /// <summary>
        /// 獲得指定分頁 物品數量
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        private int GetPageItemsCount(int pageIndex)
        {
            // Anything at or past the page count returns 0 after logging.
            int maxPageCount = GetMaxPageCount(this._totalItemsCount, this._pageItemsCount);
            if (pageIndex >= maxPageCount)
            {
                Debug.LogError("TableGroup :: GetPageItemsCount :  (pageIndex >= maxPageCount), pageIndex = " + pageIndex + ", maxPageCount = " + maxPageCount);
                return 0;
            }

            int result = 0;
            if (pageIndex == maxPageCount - 1)
            {
                // For example, 5 items at 2 per page gives 3 pages, and the last one holds 5 - 2*2
                // = 1. With 4 items, the last page holds 4 - 1*2 = 2.
                result = this._totalItemsCount - ((maxPageCount - 1) * this._pageItemsCount);
            }
            else
            {
                result = this._pageItemsCount;
            }
            return result;
        }

        /// <summary>
        /// 重整分頁緩衝 buff
        /// <para> - 依當前分頁編號，生成 當前 左右各3個 分頁 的 buff。</para>
        /// </summary>
        /// <param name="currPageIndex"></param>
        /// <returns></returns>
        private IEnumerator ResetPageBuff(int currPageIndex)
        {
            // Cleared first, so a ChangePage for this switch cannot run until the neighbours are
            // built.
            this._isFinishedResetPageBuff = false;

            int maxPageCount = GetMaxPageCount(this._totalItemsCount, this._pageItemsCount);

            // 生成當前右側3個分頁 buff
            if (this._pageDic.ContainsKey(currPageIndex + 1) == false && currPageIndex + 1 < maxPageCount)
            {
                for (int i = currPageIndex + 1; i < maxPageCount && i <= currPageIndex + 3; i++)
                {
                    if (this._pageDic.ContainsKey(i)) continue;
                    yield return this.CreatePage(i);
                    yield return this.UpdatePage(i);
                }
            }
            // 生成當前左側3個分頁 buff
            if (currPageIndex > 0 && this._pageDic.ContainsKey(currPageIndex - 1) == false)
            {
                // For example, with current page 2 the loop builds pages 1 and 0, and the i >= 0
                // bound stops it there. It too runs only when the previous page is missing.
                for (int i = currPageIndex - 1; i >= 0 && i >= currPageIndex - 3; i--)
                {
                    if (this._pageDic.ContainsKey(i)) continue;
                    yield return this.CreatePage(i);
                    yield return this.UpdatePage(i);
                }
            }

            // Set after every neighbour has been created and filled, which releases ChangePage.
            this._isFinishedResetPageBuff = true;

            yield return null;
        }

        /// <summary>
        /// 設定分頁，沒用到(顯示)或是多出來的要關閉
        /// </summary>
        private void SetRangPageVisible()
        {
            // Goes through every created page by its key, whatever keys exist.
            int maxPageCount = GetMaxPageCount(this._totalItemsCount, this._pageItemsCount);

            // 把有使用到的分頁，顯示出來
            foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
            {
                // Pages are never destroyed here; pages out of range are only deactivated, and
                // they are turned back on when a later count brings them into range.
                if (pair.Key < maxPageCount) pair.Value.gameObject.SetActive(true);
            }

            // 把多再生出來的 page 關起來
            foreach (KeyValuePair<int, TablePage> pair in this._pageDic)
            {
                if (pair.Key >= maxPageCount) pair.Value.gameObject.SetActive(false);
            }
        }
    }
}
