/*
 * A singleton overlay that shows several kinds of tips on a top canvas: a main tooltip, simple
 * tips shown one at a time, a pool of float tips, and item tips that float upward. The tooltip
 * prefabs load lazily: the first read of Tips or SimpleTips starts an asset load and returns null,
 * and the load callback fills the field. Every callback parents its instances under TopCanvas, so
 * TopCanvas must be set before any load completes. Float tips are released by Invoke timers,
 * simple tips by OnToolSimpleTipHide, and item tips by one load callback plus one UpFloat
 * coroutine each.
 */
using DataConfig;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using FennoDor.UIBase;


namespace ElteZo
{

    public class UIOverlay : MonoBehaviour
    {
        private static UIOverlay _instance;

        /// <summary>
        /// This is null until this component's Start has run. A later instance's Start overwrites
        /// it.
        /// </summary>
        public static UIOverlay Instance => _instance;


        private Canvas _topCanvas;
        private ImageTips _iamgeTips;
        private ToolTip _tips;
        private ToolTip _simpleTips;




        private void Start()
        {
            _instance = this;
        }

        public Canvas TopCanvas
        {
            get { return _topCanvas; }
            // The setter needs a non-null canvas. It also looks for a child named ImageTips and
            // adds and initialises an ImageTips component on it.
            set
            {
                _topCanvas = value;

                Transform imageTipTrans = _topCanvas.transform.Find("ImageTips");
                if (imageTipTrans != null)
                {
                    _iamgeTips = imageTipTrans.gameObject.AddComponent<ImageTips>();
                    _iamgeTips.Init();
                }
            }
        }

        public ImageTips IamgeTips
        {
            get { return _iamgeTips; }
        }

        public ToolTip Tips {
            // While _tips is null, every read starts a new load of the tooltip prefab and returns
            // null. OnTipsResLoadend has no duplicate guard, so two reads before the load
            // completes build two tooltips and two float pools.
            get {
                if (_tips == null)
                {
                    var assetSvr = Services.GetService<IAssetService>();
                    assetSvr.LoadAsset<GameObject>("prefab/ui/tips/tooltips", "tooltips", OnTipsResLoadend);
                    return null;
                }
                return _tips;
            }
            private set { _tips = value; }
        }

        public ToolTip SimpleTips
        {
            // Unlike Tips, a repeated load callback is ignored once _simpleTips exists.
            get {
                if (_simpleTips == null)
                {
                    var assetSvr = Services.GetService<IAssetService>();
                    assetSvr.LoadAsset<GameObject>("prefab/ui/tips/simple_tips", "simple_tips", OnSimpleTipsResLoadend);
                    return null;
                }
                return _simpleTips;
            }
            private set { _simpleTips = value; }
        }

        #region FloatTips
        /// <summary>
        /// This counter goes up once per ShowNewTips call and gives each TipData a sequence number.
        /// </summary>
        int index = 0;
        
        /// <summary>
        /// Each call queues its data and starts a new load of the new_tips prefab. Each load
        /// callback creates one tip, and its UpFloat dequeues one TipData, so data and instances
        /// pair up first-in first-out as long as callbacks arrive in request order.
        /// </summary>
        public void ShowNewTips( string iconBundlePath , string iconName , int count , string _fName = "" , Vector3 flyPos = default(Vector3) )
        {
            TipData data = new TipData();
            data.index = index++;
            data.IconName =  iconName;
            data.Count =  count;
            data.IconBundlePath = iconBundlePath;
            data.flyPos = flyPos;
            data.FName =  _fName;
            tipDatas.Enqueue(data);


            var assetSvr = Services.GetService<IAssetService>();
            assetSvr.LoadAsset<GameObject>( "prefab/ui/tips/new_tips", "New_tips", OnNewTipsResLoadend);
        }
        
        
        /// <summary>
        /// Number of pooled float tooltips; ShowTipsFloatByPos looks only at the ones already in
        /// _floatTips, so a tip shown before the pool is filled is dropped.
        /// </summary>
        private int m_nCatheSize = 6;
        /// <summary>
        /// The pool is filled by OnTipsResLoadend, so it stays empty until Tips has been read once
        /// and its load has finished.
        /// </summary>
        private List<ToolTip> _floatTips = new List<ToolTip>();

        /// <summary>
        /// Holds a pending tip text and whether it sits mid-screen (true) or near the top (false).
        /// </summary>
        private class TipsCache
        {
            public string sTips = "";
            public bool bCenter = true;
            public TipsCache(string _sTips , bool bValue)
            {
                sTips = _sTips;
                bCenter = bValue;
            }
        }

        private List<TipsCache> _tipsFloatCaches = new List<TipsCache>();
        /// <summary>
        /// Each load callback enqueues one transform and dequeues it straight away, so this queue
        /// is empty between callbacks.
        /// </summary>
        Queue tipTrans = new Queue();
        Queue tipDatas = new Queue();

        /// <summary>
        /// Only the call that brings the cache to one entry schedules the drain. Later calls just
        /// append, because ShowTipsFloatDelay reschedules itself while entries remain. The first
        /// tip shows after 0.2 s and each next one 0.4 s after the one before.
        /// </summary>
        public void ShowTipsFloat(string text , bool isShowMiddle = true)
        {
            TipsCache cache = new TipsCache( text , isShowMiddle);
            _tipsFloatCaches.Add(cache);
            if (_tipsFloatCaches.Count == 1)
            {
                Invoke("ShowTipsFloatDelay", 0.2f);
            }
        }

        private void ShowTipsFloatDelay()
        {
            if (_tipsFloatCaches.Count <= 0) return;

            string content = _tipsFloatCaches[0].sTips;
            bool bIsCenter = _tipsFloatCaches[0].bCenter;
            // The value is a fraction of the screen height. On a camera 750 pixels high, 0.5 gives
            // y = 375 with a middle-center anchor, and 0.775 gives y = 581.25 with an upper-center
            // anchor.
            float normal_y = 0.5f;
            if (bIsCenter == false)
            {
                normal_y = 0.775f;
            }
            if (bIsCenter == true)
            {
                ShowTipsFloatByPos(content, normal_y, TipsAnchor.MiddleCenter);
            }
            else
            {
                ShowTipsFloatByPos(content, normal_y, TipsAnchor.UpperCenter);
            }
            
            // Rescheduling only while entries remain ends the chain when the cache is empty. The
            // next ShowTipsFloat call then starts it again.
            _tipsFloatCaches.RemoveAt(0);
            if (_tipsFloatCaches.Count > 0) {
                Invoke("ShowTipsFloatDelay", 0.4f);
            }
        }

        /// <summary>
        /// Picks a pooled tooltip: the last inactive one if there is one, otherwise the active one
        /// with the smallest DeltaTime below 2, which is hidden and reused. If the pool is empty,
        /// or every tooltip is active with a DeltaTime of 2 or more, the text is dropped.
        /// </summary>
        private void ShowTipsFloatByPos(string text , float normal_y , TipsAnchor anchor = TipsAnchor.UpperCenter ){
            float time = 2;
            int   removeIndex = -1;
            bool  bHasFounded = false;
            int unUsedCount = 0;
            int unUsedIndex = -1;
            for (int i = 0; i < m_nCatheSize && i < _floatTips.Count; i++)
            {
                bool bBusy = _floatTips[i].gameObject.activeSelf;
                if( bBusy ){
                    ++unUsedCount;
                    if (time > _floatTips[i].DeltaTime)
                    {
                        time = _floatTips[i].DeltaTime;
                        removeIndex = i;
                    }
                }
                else{
                    unUsedIndex = i;
                }
            }
            if (unUsedIndex != -1){
                bHasFounded = true;
                float fHeight = _floatTips[unUsedIndex].gameObject.GetComponent<RectTransform>().rect.height;
                _floatTips[unUsedIndex].SetTooltip( text, GetPointPos(normal_y), anchor, true, 0, true,-fHeight);
            }
            if(bHasFounded == false && removeIndex != -1){
                _floatTips[ removeIndex ].HideTooltip();
                 float fHeight = _floatTips[removeIndex].gameObject.GetComponent<RectTransform>().rect.height;
                 _floatTips[removeIndex].SetTooltip(text, GetPointPos(normal_y), anchor, true, 0, true, -fHeight);
            }
        }
        #endregion
        #region simpleTip
        /// <summary>
        /// Builds the main tooltip and the float pool from the same prefab, all under the top
        /// canvas and kept across scene loads. m_nCatheSize is read only here, so changing it later
        /// does not resize the pool.
        /// </summary>
        private void OnTipsResLoadend(GameObject tipsGo, string resPath)
        {
            GameObject nd = Instantiate(tipsGo);
            nd.transform.SetParent(_topCanvas.transform,false);
            RENTANIX.RENTANIXTool.SetLayer(nd, _topCanvas.transform);

            DontDestroyOnLoad(nd);
            Tips = nd.AddComponent<ToolTip>();

            for (int i = 0; i < m_nCatheSize; i++)
            {
                GameObject ndFloatTip = Instantiate(tipsGo);
                ndFloatTip.name = "tipsFloat";
                ndFloatTip.transform.SetParent(_topCanvas.transform, false);
                RENTANIX.RENTANIXTool.SetLayer(ndFloatTip, _topCanvas.transform);

                DontDestroyOnLoad(ndFloatTip);
                ToolTip ttip = ndFloatTip.AddComponent<ToolTip>();
                _floatTips.Add(ttip);
            }
        }

        /// <summary>
        /// OnToolSimpleTipHide runs once the tip exists, so the first text cached during loading
        /// gets shown.
        /// </summary>
        private void OnSimpleTipsResLoadend(GameObject tipsGo, string resPath)
        {
            if (_simpleTips != null) return;
            GameObject nd = Instantiate(tipsGo);
            nd.transform.SetParent(_topCanvas.transform, false);
            RENTANIX.RENTANIXTool.SetLayer(nd, _topCanvas.transform);

            DontDestroyOnLoad(nd);
            SimpleTips = nd.AddComponent<ToolTip>();
            OnToolSimpleTipHide();
        }

        /// <summary>
        /// Each new tip is placed 100 units below the previous one still held in PreTipTrans, or at
        /// the canvas origin when there is none. For example, if the previous tip is at local y 0,
        /// the new one starts at y -100.
        /// </summary>
        private void OnNewTipsResLoadend(GameObject tipsGo, string resPath)
        {
            GameObject nd = Instantiate(tipsGo);
            // Tips are never reused or removed from allTips: every ShowNewTips call creates a new
            // object.
            allTips.Add(nd);
            nd.transform.SetParent(_topCanvas.transform, false);
            RENTANIX.RENTANIXTool.SetLayer(nd, _topCanvas.transform);
            if( PreTipTrans == null){
                nd.transform.localPosition = Vector3.zero;
            }else{
                nd.transform.localPosition = nd.transform.localPosition = new Vector3(0, PreTipTrans.localPosition.y - 100, PreTipTrans.localPosition.z);
            }

            tipTrans.Enqueue( nd.transform );
            
            PreTipTrans = nd.transform;
            curentTip = (Transform)tipTrans.Dequeue();
            StartCoroutine(UpFloat( curentTip ) );
        }

        Transform PreTipTrans;

        Transform curentTip;

        /// <summary>
        /// Fills one tip from the next TipData, then moves it each frame toward the target and
        /// deactivates it within 1 unit. Speed is the whole distance per second, so the trip takes
        /// about one second at any distance. For example, 100 units at 60 fps moves about 1.67
        /// units per frame.
        /// </summary>
        IEnumerator UpFloat(Transform trans)
        {
            Vector3 startPos = trans.GetComponent<RectTransform>().anchoredPosition3D;
            Vector3 targetPos = new Vector3( startPos.x , startPos.y + 100 , startPos.z); 

            var tipData = (TipData)tipDatas.Dequeue();
            // A target of exactly zero cannot be requested, because it means no target, which
            // floats the tip 100 units up instead.
            if(tipData.flyPos != default(Vector3)){
                targetPos = tipData.flyPos;
            }

            float speed = Vector3.Distance ( startPos , targetPos ) ;
            

            string bundlePath = tipData.IconBundlePath;
            string iconName = tipData.IconName;

            // curentTip is read before the first yield, while it still equals trans; a later
            // callback may change it after that.
            var itemCount = curentTip.Find("count_bg");
            // A count of 0 hides the badge, but the text is still set, to "x0".
            itemCount.gameObject.SetActive(tipData.Count != 0);
            var itemCountTxt = curentTip.Find("count_bg/item_count").GetComponent<Text>();
            itemCountTxt.text = "x" + tipData.Count;

            var itemName = curentTip.Find("item_img/bg_txtName").GetComponent<RectTransform>();
            if (!string.IsNullOrEmpty(tipData.FName))
            {
                itemName.gameObject.SetActive(true);

                int txtLength = tipData.FName.Length;

                var itemNameTxt = itemName.transform.Find("txt_name").GetComponent<Text>();
                itemNameTxt.text = tipData.FName;
                var size = itemName.sizeDelta;
                // The label width is fontSize per character plus 10. For example, 5 characters at
                // size 20 give 110.
                size.x = itemNameTxt.fontSize * txtLength + 10;
                itemName.sizeDelta = size;
            }
            else
            {
                itemName.gameObject.SetActive(false);
            }


            // LoadImage keeps the icon hidden until its sprite arrives.
            LoadImage(curentTip.Find("item_img").GetComponent<Image>(), bundlePath, iconName);

            while (true)
            {
                // Yielding any plain object such as 1 waits one frame, the same as yielding null.
                yield return 1;
                trans.GetComponent<RectTransform>().anchoredPosition3D  = Vector3.MoveTowards( trans.GetComponent<RectTransform>().anchoredPosition3D , targetPos ,  speed * Time.deltaTime);
                if (Vector3.Distance(trans.GetComponent<RectTransform>().anchoredPosition3D , targetPos) <= 1)
                {
                    break;
                }
            }
            // tipTrans is always emptied in the callback that filled it, so this branch runs
            // whenever a tip finishes.
            if (tipTrans.Count == 0)
            {
                PreTipTrans = null;
            }
            trans.gameObject.SetActive(false);
        }

        /// <summary>
        /// Holds the text of the simple tip now showing, or "" when none is shown. It is used with
        /// m_listSimpleTipList to drop duplicates.
        /// </summary>
        string curShowTip = "";
        List<TipsCache> m_listSimpleTipsCache = new List<TipsCache>();
        /// <summary>
        /// Holds the texts of m_listSimpleTipsCache for the duplicate check. A text leaves this
        /// list when ShowCommonTipsByPos shows it.
        /// </summary>
        List<string> m_listSimpleTipList = new List<string>();
        /// <summary>
        /// Shows one simple tip at a time. While one is busy, a text is cached unless it is already
        /// cached or showing. OnToolSimpleTipHide feeds the next cached text.
        /// </summary>
        public void ShowCommonTips(string text, bool isShowMiddle = true)
        {
            // Before the prefab has loaded SimpleTips is null; the text waits in the cache, as it
            // does while a tip shows, until the load callback shows it.
            bool bBusy = SimpleTips == null || _simpleTips.gameObject.activeSelf;
            if (bBusy)
            {
                if (!m_listSimpleTipList.Contains(text) && curShowTip != text)//去掉重复的
                {
                    TipsCache cache = new TipsCache(text, isShowMiddle);
                    m_listSimpleTipsCache.Add(cache);
                    m_listSimpleTipList.Add(text);
                }
                return;
            }
            else
            {
                float normal_y = 0.5f;
                if(isShowMiddle == false)
                {
                    normal_y = 0.775f;
                }
                if (isShowMiddle == true)
                {
                    ShowCommonTipsByPos(text,normal_y,TipsAnchor.MiddleCenter);
                }
                else
                {
                    ShowCommonTipsByPos(text, normal_y, TipsAnchor.UpperCenter);
                }
                
            }
        }

        /// <summary>
        /// This public entry skips the busy check and the queue, and replaces any tip that is
        /// showing. It needs SimpleTips to be loaded, because the getter returns null before then.
        /// </summary>
        public void ShowCommonTipsByPos( string text , float normal_y , TipsAnchor anchor = TipsAnchor.UpperCenter)
        {   
            curShowTip = text;
            if (m_listSimpleTipList.Contains(text))
            {
                m_listSimpleTipList.Remove(text);
            }

            // Passes OnToolSimpleTipHide, the method that shows the next cached text, to
            // SetTooltip.
            SimpleTips.SetTooltip(text, GetPointPos(normal_y) , anchor, false, 0, true,0,0, false, OnToolSimpleTipHide);
        }

        /// <summary>
        /// Returns the screen point at the horizontal centre and normal_y of the height, taken from
        /// the main camera, else the current camera, else the screen. The width halving is integer
        /// division, so 1335 gives 667.
        /// </summary>
        Vector3 GetPointPos( float normal_y )
        {
            Vector3 ret;
            if (Camera.main != null)
            {
                ret = new Vector3(Camera.main.pixelWidth / 2, Camera.main.pixelHeight * normal_y, 0);
            }
            else if (Camera.current != null)
            {
                ret = new Vector3(Camera.current.pixelWidth / 2, Camera.current.pixelHeight * normal_y, 0);
            }
            else
            {
                ret = new Vector3(Screen.width / 2, Screen.height * normal_y, 0);
            }
            return ret;
        }
        
        public void OnToolSimpleTipHide()
        {
            // curShowTip is cleared first so the duplicate check does not treat the next text as
            // the one still showing. Then the oldest entry is passed on and removed.
            curShowTip = "";
            if (m_listSimpleTipsCache.Count > 0)
            {
                TipsCache cache = m_listSimpleTipsCache[0];
                ShowCommonTips(cache.sTips, cache.bCenter);
                m_listSimpleTipsCache.RemoveAt(0);
            }
        }


        public void HideCommonTips()
        {
            // Reading SimpleTips here starts the prefab load if it has not loaded yet.
            if (SimpleTips != null)
            {
                SimpleTips.HideTooltip();
            }
        }
        #endregion


        /// <summary>
        /// The image stays hidden until the sprite callback runs; if the callback never comes, the
        /// image never reappears.
        /// </summary>
        public void LoadImage(Image img, string path, string name)
        {
            img.gameObject.SetActive(false);
            var assetSvr = Services.GetService<IAssetService>();
            assetSvr.LoadAsset<Sprite>(path, name, new AssetLoadCallback<Sprite>(
                  (Sprite t, string assetBundleName) =>
                  {
                        img.gameObject.SetActive(true);
                        img.sprite = t;
                  })
              );
        }
        List<GameObject> allTips = new List<GameObject>();
        /// <summary>
        /// Tips that are still moving are deactivated too. Their UpFloat coroutines run on this
        /// component, so they keep going and deactivate the tips again when they arrive.
        /// </summary>
        public void HideAllNewTips(){
            for(int i = 0 ; i < allTips.Count ; i++){
                allTips[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Holds one ShowNewTips request, which UpFloat consumes first-in first-out. A flyPos of zero
    /// means no target.
    /// </summary>
    public class TipData
    {
        public int index;
        public string IconName;
        public int Count;
        public string IconBundlePath;
        public Vector3 flyPos;
        public string FName;

    }
}
