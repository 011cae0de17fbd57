/*
 * Holds one page's pool of item GameObjects, built from the prefab given to Init, and reports page
 * events through the callbacks passed with it. Init must come before SetPageItemsCount, because
 * the pool is instantiated from the stored prefab. SetPageItemsCount grows the pool up to the
 * count, activates the first count items and deactivates the rest, without destroying any.
 * UpdateAllItems then passes each active item to the update callback with this page's index and
 * the slot. PageIn, PageOut, PageInTheView and PageOutOfView forward this GameObject and the page
 * index to their callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo.Item
{
    public class TablePage : QuaveTor
    {
        private int _pageIndex; // 分頁編號
        private GameObject _itemPrefab = null; // 內部物品
        private int _itemCount; // 內部物品數量
        private Action<GameObject, int, int> _onUpdateItemFunc; // 更新物品
        private Action<GameObject, int> _onPageInFunc; // 進入分頁
        private Action<GameObject, int> _onPageOutFunc; // 離開分頁
        private Action<GameObject, int> _onPageInTheViewFunc; // 進入視野
        private Action<GameObject, int> _onPageOutOfViewFunc; // 離開視野
        /// <summary>
        /// The list order is the slot order, and it only grows. GetItemGo, GetItemIndex and
        /// UpdateAllItems all index it by slot.
        /// </summary>
        private List<GameObject> _itemGoList = new List<GameObject>(); // 內部物件列表
        /// <summary>
        /// Starts false, so UpdateAllItems waits until SetPageItemsCount has run at least once.
        /// </summary>
        private bool _isFinishedResetItemsBuff = false; // 是否完成重整內部物品

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="itemPrefab"></param>
        /// <param name="onUpdateItemFunc"></param>
        /// <param name="onPageInFunc"></param>
        /// <param name="onPageOutFunc"></param>
        /// <param name="onPageInTheViewFunc"></param>
        /// <param name="onPageOutOfViewFunc"></param>
        public void Init(
            GameObject itemPrefab,
            Action<GameObject, int, int> onUpdateItemFunc,
            Action<GameObject, int> onPageInFunc = null,
            Action<GameObject, int> onPageOutFunc = null,
            Action<GameObject, int> onPageInTheViewFunc = null,
            Action<GameObject, int> onPageOutOfViewFunc = null)
        {
            this._itemPrefab = itemPrefab;
            this._onUpdateItemFunc = onUpdateItemFunc;
            this._onPageInFunc = onPageInFunc;
            this._onPageOutFunc = onPageOutFunc;
            this._onPageInTheViewFunc = onPageInTheViewFunc;
            this._onPageOutOfViewFunc = onPageOutOfViewFunc;
        }

        /// <summary>
        /// 設定分頁編號
        /// </summary>
        /// <param name="pageIndex"></param>
        public void SetPageIndex(int pageIndex)
        {
            this._pageIndex = pageIndex;
        }

        /// <summary>
        /// 取得分頁編號
        /// </summary>
        /// <returns></returns>
        public int GetPageIndex()
        {
            return this._pageIndex;
        }

        /// <summary>
        /// 設定分頁物件數量
        /// </summary>
        /// <param name="count"></param>
        public void SetPageItemsCount(int count)
        {
            this._itemCount = count;
            // Rebuilding right away keeps the pool in step with the count before any refill.
            this.ResetItemsBuff();
        }

        /// <summary>
        /// 取得分頁物件數量
        /// </summary>
        /// <returns></returns>
        public int GetPageItemsCount()
        {
            return this._itemCount;
        }

        /// <summary>
        /// 更新內部所有物品
        /// </summary>
        /// <returns></returns>
        public IEnumerator UpdateAllItems()
        {
            // 等待直到重整完成
            while (this._isFinishedResetItemsBuff == false)
            {
                yield return null;
            }

            // 防呆
            if (this._itemCount > this._itemGoList.Count)
            {
                Debug.LogError("TablePage :: UpdateAllItems : (_itemCount > _itemGoList.Count)");
                yield break;
            }

            // 更新 所有物品
            for (int i = 0; i < this._itemCount && i < this._itemGoList.Count; i++)
            {
                if (this._onUpdateItemFunc != null)
                {
                    this._onUpdateItemFunc(this._itemGoList[i], this._pageIndex, i);
                }
            }
        }

        /// <summary>
        /// 取得分頁清單 : 注意 : 是把物品加入列表 gameObject
        /// </summary>
        /// <returns></returns>
        public List<GameObject> GetPageItemGos()
        {
            // Returns a copy, so callers cannot add or remove pool entries. The copy also includes
            // inactive items beyond the count.
            return new List<GameObject>(this._itemGoList);
        }

        /// <summary>
        /// 取得物品 gameObject
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public GameObject GetItemGo(int index)
        {
            // The slot can reach inactive pooled items, and an index past the list throws
            // ArgumentOutOfRangeException.
            return this._itemGoList[index];
        }

        /// <summary>
        /// 取得物品 index
        /// </summary>
        /// <param name="itemGo"></param>
        /// <returns></returns>
        public int GetItemIndex(GameObject itemGo)
        {
            // Returns -1 when the GameObject is not in this page, which lets the group move on to
            // the next page.
            return this._itemGoList.IndexOf(itemGo);
        }

        /// <summary>
        /// 分頁 : 離開
        /// </summary>
        public void PageOut()
        {
            if (this._onPageOutFunc != null)
            {
                this._onPageOutFunc(this.gameObject, this._pageIndex);
            }
        }

        /// <summary>
        /// 分頁 : 進入
        /// </summary>
        public void PageIn()
        {
            if (this._onPageInFunc != null)
            {
                this._onPageInFunc(this.gameObject, this._pageIndex);
            }
        }

        /// <summary>
        /// 分頁 : 進入視野
        /// </summary>
        public void PageInTheView()
        {
            if (this._onPageInTheViewFunc != null)
            {
                this._onPageInTheViewFunc(this.gameObject, this._pageIndex);
            }
        }

        /// <summary>
        /// 分頁 : 離開視野
        /// </summary>
        public void PageOutOfView()
        {
            if (this._onPageOutOfViewFunc != null)
            {
                this._onPageOutOfViewFunc(this.gameObject, this._pageIndex);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Only drops the references; it does not destroy the items.
            this._itemGoList.Clear();
        }

        /// <summary>
        /// 重整物件緩衝
        /// </summary>
        private void ResetItemsBuff()
        {
            this._isFinishedResetItemsBuff = false;

            // 產生出 所需商品數量
            int buffCount = this._itemGoList.Count;
            // Creates only the shortfall. For example, a pool of 3 with a count of 5 adds 2 items,
            // and a count of 2 adds none.
            for (int i = 0; i < this._itemCount - buffCount; i++)
            {
                GameObject itemGo = GameObject.Instantiate(this._itemPrefab);
                itemGo.transform.SetParent(this.transform);
                itemGo.transform.localRotation = new Quaternion(0, 0, 0, 0);
                itemGo.transform.localScale = Vector3.one;
                itemGo.transform.localPosition = Vector3.zero;
                this._itemGoList.Add(itemGo);
            }

            // 把有用到的物體顯示出來
            for (int i = 0; i < this._itemCount; i++)
            {
                this._itemGoList[i].SetActive(true);
            }

            // 把沒有使用到的物體隱藏起來
            for (int i = this._itemGoList.Count - 1; i >= this._itemCount; i--)
            {
                this._itemGoList[i].SetActive(false);
            }

            this._isFinishedResetItemsBuff = true;
        }
    }
}
