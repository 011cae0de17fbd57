using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;
using System.IO;
#if UNITY_EDITOR
using UnityEditor;
#endif

namespace RENTANIX
{
	public class GUIManager: MonoSingleton<GUIManager>
	{
		[Header("界面层级，必需要设值")]
		[SerializeField]
		[Tooltip("调试层")]
		public Transform debugLayer;
		[SerializeField]
		[Tooltip("系统提示信息层")]
		public Transform systemPopLayer;
		[SerializeField]
		[Tooltip("加载画面层")]
		public Transform loadingLayer;
		[SerializeField]
		[Tooltip("等待画面层")]
		public Transform waitingLayer;
		[SerializeField]
		[Tooltip("ToolTips层")]
		public Transform toolTipsLayer;
		[SerializeField]
		[Tooltip("新手引导层")]
		public Transform guideLayer;
		[SerializeField]
		[Tooltip("跑马灯信息提示层")]
		public Transform rollingMessageLayer;
		[SerializeField]
		[Tooltip("轻度信息提示层")]
		public Transform messageLayer;
		[SerializeField]
		[Tooltip("弹出菜单")]
		public Transform popMenuLayer;
		[SerializeField]
		[Tooltip("弹出面板固定在顶层")]
		public Transform pinPopUpLayer;
		[SerializeField]
		[Tooltip("弹出面板层")]
		public Transform popUpLayer;
		[SerializeField]
		[Tooltip("菜单层")]
		public Transform menuLayer;
		[SerializeField]
		[Tooltip("游戏层")]
		public Transform viewLayer;
		[SerializeField]
		[Tooltip("底图层")]
		public Transform floorLayer;

		[Header("界面需要用到的默认组件（预设）")]
		[SerializeField]
		[Tooltip("默认的加载界面")]
		public GameObject[] defaultLoading;
		[SerializeField]
		[Tooltip("默认跑马灯提示")]
		public GameObject[] defaultRollingMessageUI;
		[SerializeField]
		[Tooltip("默认顶部提示")]
		public GameObject defaultTopTips;
		[SerializeField]
		[Tooltip("默认轻度提示")]
		public GameObject[] defaultMessageUI;
		[SerializeField]
		public MessageMode messageMode = MessageMode.Float;
		[SerializeField]
		[Tooltip("默认等待")]
		public GameObject[] defaultWaiting;
		public bool customWaitingMaskColor = false;
		[SerializeField]
		[Tooltip("默认警告窗")]
		public GameObject[] defaultAlert;
		public bool customAlertMaskColor = false;
		[SerializeField]
		[Tooltip("默认弹出菜单")]
		public GameObject[] defaultPopUpMenu;
		[SerializeField]
		[Tooltip("默认Tips")]
		public GameObject[] defaultToolTips;
		[SerializeField]
		[Tooltip("GUI截图专用相机")]
		Camera _screenShotCamera;
		[SerializeField]
		[Tooltip("异常面板")]
		GameObject _exceptionPanelPrefab;

		public Color loadingMaskColor = new Color(0f, 0f, 0f, 0f);
		[SerializeField]
		public float messageAutoCloseTime = 2f;
		[ShowIf("customWaitingMaskColor")]
		public Color waitingMaskColor = new Color(0f, 0f, 0f, 0.2f);
		[ShowIf("customAlertMaskColor")]
		public Color alertMaskColor = new Color(0f, 0f, 0f, 0.4f);

		[BeginFoldGroup("事件", true)]
		public UEvent onLoadingShow = new UEvent();
		public UEvent onLoadingShowComplete = new UEvent();
		public UEvent onLoadingHide = new UEvent();
		public UEvent onLoadingHideComplete = new UEvent();
		public UEvent onViewChanged = new UEvent();
		[EndFoldGroup]
		public UEvent onLockScreenClick = new UEvent();

		private LoadingUI _loadingUI;
		private WaitingUI _waitingUI;
		private RollingMessageUI _rollingMessageUI;
		private TopTipsUI _topTips;
		private PopupMenu _popUpMenu;
		private ToolTipsUI _toolTipsUI;
		private GameObject _lockScreen;
		private float _defaultRollingMessageUIX = float.PositiveInfinity;
		private float _defaultRollingMessageUIY = float.PositiveInfinity;
		private float _rollingMessageUIX = float.PositiveInfinity;
		private float _rollingMessageUIY = float.PositiveInfinity;
		[ReadOnly] [ShowInInspector]
		[SerializeField]
		private List<string> _waitingIds = new List<string>();
		private List<string> _waitingInfos = new List<string>();
		private List<GameObject> _navViews = new List<GameObject>();
		private RenderTexture _screenshotRenderTexture;
		private Camera _lastCamera;
		private RectTransform _lastCanvas;

		private bool _isPopException;

		private System.Func<string, Transform, GameObject> _loadFun;
		public System.Func<string, Transform, GameObject> loadFun
		{
			get
			{
				if(_loadFun == null)
				{
					_loadFun = (path, p) => 
					{
						return Resources.Load<GameObject>(path);
					};
				}
				return _loadFun;
			}
			set
			{
				_loadFun = value;
			}
		}

		protected override void Awake()
		{
			base.Awake();
			_waitingIds.Clear();
		}

		/// <summary>
		/// 加载
		/// </summary>
		#region loading
		public LoadingUI currentLoading{ get{ return _loadingUI; } }
		public LoadingUI ShowLoading(string info, float loaded = -1f, float total = -1f)
		{
			var defaultPrefab = GetPrefab(defaultLoading, (int)0);
			return ShowLoading(defaultPrefab, info, loaded, total);
		}
		public LoadingUI ShowLoading(float loaded = 0f, float total = -1f)
		{
			var defaultPrefab = GetPrefab(defaultLoading, (int)0);
			return ShowLoading(defaultPrefab, null, loaded, total);
		}
		public LoadingUI ShowLoading(int style, string info, float loaded = -1f, float total = -1f)
		{
			var defaultPrefab = GetPrefab(defaultLoading, style);
			return ShowLoading(defaultPrefab, info, loaded, total);
		}
		public LoadingUI ShowLoading(string path, string info, float loaded = -1f, float total = -1f)
		{
			string id = Path.GetFileNameWithoutExtension(path);
			Transform loadingPrefabRect = loadingLayer.Find(id);
			GameObject go = null;
			if(loadingPrefabRect != null)
			{
				go = loadingPrefabRect.gameObject;
			}
			else if(loadFun != null)
			{
				go = loadFun(path, loadingLayer);
			}
			if(go != null)
			{
				return ShowLoading(go, info, loaded, total);
			}
			return null;
		}

		/// <summary>
		/// 显示加载界面
		/// </summary>
		public LoadingUI ShowLoading(GameObject prefabsOrGameObject, string info = null, float loaded = -1f, float total = -1f)
		{
			if(_loadingUI != null && !PoolTools.IsAliveNoInPool(_loadingUI.gameObject))
			{
				_loadingUI = null;
			}

			var hasLoading = false;
			if(_loadingUI != null)
			{
				hasLoading = ShowHideTool.IsShow(_loadingUI.gameObject);
			}
			if(!hasLoading)
			{
				prefabsOrGameObject = prefabsOrGameObject != null ? prefabsOrGameObject : GetPrefab(defaultLoading, (int)0);
				if(prefabsOrGameObject != null && _loadingUI != null && _loadingUI.name != prefabsOrGameObject.name)
				{
					ShowHideTool.Hide(_loadingUI.gameObject, false);
					_loadingUI = null;
				}
			}

			if(_loadingUI == null && prefabsOrGameObject != null)
			{
				GameObject csGo = null;
				Transform loadingPrefabRect = loadingLayer.Find(prefabsOrGameObject.name);
				if(loadingPrefabRect != null)
				{
					csGo = loadingPrefabRect.gameObject;
				}
				else
				{
					var popUp = MonoSingleton<PopUpManager>.Instance.AddPopUp(prefabsOrGameObject, loadingLayer, true, true);
					if(popUp != null)
					{
						popUp.maskColor = loadingMaskColor;
						csGo = popUp.gameObject;
					}
				}
				if(csGo != null)
				{
					_loadingUI = csGo.GetComponent<LoadingUI>();
				}
			}
			if(_loadingUI != null)
			{
				if(info != null)
				{
					_loadingUI.info = info;
				}
				if(loaded != -1f)
				{
					_loadingUI.loaded = loaded;
				}
				if(total != -1f)
				{
					_loadingUI.total = total;
				}
				if(!hasLoading)
				{
					ShowHideTool.onStartHide(_loadingUI.gameObject).RemoveListener(OnLoadingHide);
					ShowHideTool.onHideComplete(_loadingUI.gameObject).RemoveListener(OnLoadingHideComplete);
					ShowHideTool.onStartShow(_loadingUI.gameObject).AddListenerOnce(OnLoadingShow);
					ShowHideTool.onShowComplete(_loadingUI.gameObject).AddListenerOnce(OnLoadingShowComplete);
				}
				ShowHideTool.Show(_loadingUI.gameObject, false);
			}
			return _loadingUI;
		}
		public bool HasLoading()
		{
			return _loadingUI != null && PoolTools.IsAliveNoInPool(_loadingUI.gameObject) && ShowHideTool.IsShow(_loadingUI.gameObject);
		}
		void OnLoadingShow()
		{
			onLoadingShow.Invoke();
		}

		void OnLoadingShowComplete()
		{
			onLoadingShowComplete.Invoke();
		}

		void OnLoadingHide()
		{
			onLoadingHide.Invoke();
		}

		void OnLoadingHideComplete()
		{
			onLoadingHideComplete.Invoke();
		}
		public void HideLoading()
		{
			if(_loadingUI != null)
			{
				_loadingUI.loaded = _loadingUI.total;
				ShowHideTool.onStartHide(_loadingUI.gameObject).AddListenerOnce(OnLoadingHide);
				ShowHideTool.onHideComplete(_loadingUI.gameObject).AddListenerOnce(OnLoadingHideComplete);
				ShowHideTool.onStartShow(_loadingUI.gameObject).RemoveListener(OnLoadingShow);
				ShowHideTool.onShowComplete(_loadingUI.gameObject).RemoveListener(OnLoadingShowComplete);
				ShowHideTool.Hide(_loadingUI.gameObject, true);
				if(!PoolTools.IsAliveNoInPool(_loadingUI))
				{
					_loadingUI = null;
				}
			}
		}
		#endregion  // loading

		/// <summary>
		/// 警告面板
		/// </summary>
		#region alert
		public Alert ShowAlert(string text)
		{
			var defaultPrefab = GetPrefab(defaultAlert, (int)0);
			return ShowAlert(defaultPrefab, text, null, null, null);
		}
		public Alert ShowAlert(string text, string title)
		{
			var defaultPrefab = GetPrefab(defaultAlert, (int)0);
			return ShowAlert(defaultPrefab, text, title, null, null);
		}
		public Alert ShowAlert(string text, string title, UnityAction<int> onClose, string id = null)
		{
			var defaultPrefab = GetPrefab(defaultAlert, (int)0);
			return ShowAlert(defaultPrefab, text, title, onClose, null, id);
		}
		public Alert ShowAlert(string text, string title, UnityAction<int> onClose, string[] buttonLables, string id = null, AlertType type = AlertType.None)
		{
			var defaultPrefab = GetPrefab(defaultAlert, (int)0);
			return ShowAlert(defaultPrefab, text, title, onClose, buttonLables, id, type);
		}
		public Alert ShowConfirm(string text, string title, UnityAction<int> onClose, string btn0 = null, string btn1 = null, string id = null)
		{
			var defaultPrefab = GetPrefab(defaultAlert, (int)0);
			return ShowAlert(defaultPrefab, text, title, onClose, new string[] { btn0 ?? L_GUI.cancel, btn1 ?? L_GUI.ok }, id);
		}
		public Alert ShowAlert(int style, string text, string title = null, UnityAction<int> onClose = null, string[] buttonLables = null, string id = null,  AlertType type = AlertType.None, bool mode = true)
		{
			var defaultPrefab = GetPrefab(defaultAlert, style);
			return ShowAlert(defaultPrefab, text, title, onClose, buttonLables, id, type, mode);
		}
		public Alert ShowAlert(string path, string text, string title = null, UnityAction<int> onClose = null, string[] buttonLables = null, string id = null, AlertType type = AlertType.None, bool mode = true)
		{
			if(loadFun != null)
			{
				var go = loadFun(path, systemPopLayer);
				return ShowAlert(go, text, title, onClose, buttonLables, id, type, mode);
			}
			return null;
		}
		/// <summary>
		/// 显示警告框
		/// </summary>
		/// <param name="buttonLables">按钮列表标签</param>
		public Alert ShowAlert(GameObject prefabsOrGameObject, string text, string title = null, UnityAction<int> onClose = null, string[] buttonLables = null, string id = null, AlertType type = AlertType.None, bool mode = true)
		{
			prefabsOrGameObject = prefabsOrGameObject != null ? prefabsOrGameObject : GetPrefab(defaultAlert, (int)0);
			if(prefabsOrGameObject == null)
			{
				return null;
			}
			if(title == null)
			{
				title = L_GUI.tips;
			}
			var popUp = MonoSingleton<PopUpManager>.Instance.AddPopUp(prefabsOrGameObject, systemPopLayer, mode, id);
			if(popUp == null)
			{
				return null;
			}
			if(customAlertMaskColor)
			{
				popUp.maskColor = alertMaskColor;
			}

			SetChildLayer(popUp.gameObject, systemPopLayer);
			RENTANIXTool.Center(popUp.transform);
			
			popUp.BringTop();

			var shc = popUp.GetComponent<ShowHideComponent>();
            if(shc != null && shc.hideMode == HideMode.None)
            {
            	shc.hideMode = HideMode.AddPool;
            }

			var ad = popUp.GetComponent<Alert>();
			if(ad != null)
			{
				ad.isShowClose = false;
				ad.title = title;
				ad.text = text;
				ad.type = type;
				if(buttonLables != null)
				{
					ad.buttonLabels = buttonLables;
				}
				else
				{
					ad.buttonLabels = new string[]{ L_GUI.ok };
				}
				ad.defalutButton = ad.buttonLabels.Length - 1;
				if(onClose != null)
				{
					ad.onClose.RemoveAllListeners();
					ad.onClose.AddListenerOnce(onClose);
				}
				ad.Refresh();

				ad.transform.SetAsLastSibling();

				ShowHideTool.Show(popUp.gameObject, false);
			}
			return ad;
		}

		public void HideAlert(string id)
		{
			var popUp = MonoSingleton<PopUpManager>.Instance.GetPopUp(id);
			if(popUp != null)
			{
				ShowHideTool.Hide(popUp.gameObject, true);
			}
		}
		public void HideAllAlert()
		{
			Hide<Alert>(systemPopLayer);
		}
		public bool HasAlert()
		{
			return Alert.alertCount > 0;
		}
		#endregion // alert

		/// <summary>
		/// 显示录入提示信息
		/// </summary>
		#region message
		public MessageUI ShowMessage(string text)
		{
			var defaultPrefab = GetPrefab(defaultMessageUI, (int)0);
			return ShowMessage(defaultPrefab, text, MessageType.None);
		}
		public MessageUI ShowMessage(string text, MessageType type)
		{
			var defaultPrefab = GetPrefab(defaultMessageUI, (int)0);
			return ShowMessage(defaultPrefab, text, type);
		}
		public MessageUI ShowMessage(int style, string text, MessageType type = MessageType.None)
		{
			var defaultPrefab = GetPrefab(defaultMessageUI, style);
			return ShowMessage(defaultPrefab, text, type);
		}
		public MessageUI ShowMessage(GameObject prefabsOrGameObject, string text, MessageType type = MessageType.None)
		{
			if(messageLayer != null && messageLayer.childCount > 0)
			{
				var child = messageLayer.GetChild(messageLayer.childCount - 1);
				var lastMessage = child.GetComponentInChildren<MessageUI>();
				if(lastMessage != null && lastMessage.text == text)
				{
					return lastMessage;
				}
			}
			prefabsOrGameObject = prefabsOrGameObject != null ? prefabsOrGameObject : GetPrefab(defaultMessageUI, 0);
			if(prefabsOrGameObject == null)
			{
				return null;
			}
			GameObject addGo = AddChildAtLayer(prefabsOrGameObject, messageLayer);
			if(addGo == null)
			{
				return null;
			}

			var shc = addGo.GetComponent<ShowHideComponent>();
            if(shc != null && shc.hideMode == HideMode.None)
            {
            	shc.hideMode = HideMode.AddPool;
            }

			var messageUI = addGo.GetComponent<MessageUI>();
			if(messageUI != null)
			{
				messageUI.text = text;
				messageUI.type = type;
				messageUI.autoCloseTime = messageAutoCloseTime;
				messageUI.Refresh();
			}
			addGo.transform.SetAsLastSibling();
			addGo.transform.localPosition = Vector2.zero;

			ShowHideTool.Show(addGo, false);

			if(messageMode == MessageMode.Float)
			{
				// ----- show animation float up
				GameObject messageParent = MonoSingleton<PoolManager>.Instance.GetGameObject("RENTANIX.MessageUIParent", messageLayer);
				if(messageParent == null)
				{
					messageParent = RENTANIXTool.CreateUGUIChild("RENTANIX.MessageUIParent", messageLayer);
					var uiEventTrgger = messageParent.AddComponent<UIBehaviourEventTrigger>();
					uiEventTrgger.onTransformChildrenChanged.AddListener(()=>{
						if(messageParent.transform.childCount == 0)
						{
							DOTween.Kill(messageParent);
							MonoSingleton<PoolManager>.Instance.PushGameObject(uiEventTrgger);
						}
					});
				}
				messageParent.SetActive(true);
				addGo.transform.SetParent(messageParent.transform, false);

				float msgHeight = addGo.GetComponent<RectTransform>().rect.height;
				int msgCount = messageLayer.childCount;
				int parentCount = 0;
				for(int i = 0; i <msgCount; i++)
				{
					var child = messageLayer.GetChild(i);
					if(child.name == "RENTANIX.MessageUIParent" && child.gameObject != messageParent)
					{
						parentCount++;
						child.DOComplete();
						child.DOLocalMoveY(child.localPosition.y + msgHeight, 0.2f);
					}
				}
				if(parentCount > 0)
				{
					messageParent.transform.localPosition = new Vector2(0, -msgHeight);
					messageParent.transform.DOLocalMoveY(0, 0.2f);
				}
				else
				{
					messageParent.transform.localPosition = Vector2.zero;
				}
			}
			else
			{
				var msgs = messageLayer.GetComponentsInChildren<MessageUI>();
				foreach(var msg in msgs)
				{
					if(msg != messageUI)
					{
						ShowHideTool.Hide(msg.gameObject, true);
					}
				}
			}
			return messageUI;
		}

		public void HideAllMessage()
		{
			Hide<MessageUI>(messageLayer);
		}
		#endregion // message

		/// <summary>
		/// 显示等待弹出框
		/// </summary>
		#region waiting
		public WaitingUI curretnWaiting{ get{ return _waitingUI; } }
		public WaitingUI ShowWaiting()
		{
			var defaultPrefab = GetPrefab(defaultWaiting, (int)0);
			return ShowWaiting(defaultPrefab, "", true, "");
		}
		public WaitingUI ShowWaiting(string text, string id)
		{
			var defaultPrefab = GetPrefab(defaultWaiting, (int)0);
			return ShowWaiting(defaultPrefab, text, true, id);
		}
		public WaitingUI ShowWaiting(string text, bool mode = true, string id = "")
		{
			var defaultPrefab = GetPrefab(defaultWaiting, (int)0);
			return ShowWaiting(defaultPrefab, text, mode, id);
		}
		public WaitingUI ShowWaiting(int sytle, string text = "", bool mode = true, string id = "")
		{
			var defaultPrefab = GetPrefab(defaultWaiting, sytle);
			return ShowWaiting(defaultPrefab, text, mode, id);
		}
		public WaitingUI ShowWaiting(string path, string text, bool mode, string id = "")
		{
			string pathId = Path.GetFileNameWithoutExtension(path);
			Transform prefabRect = waitingLayer.Find(pathId);
			GameObject go = null;
			if(prefabRect != null)
			{
				go = prefabRect.gameObject;
			}
			else if(loadFun != null)
			{
				go = loadFun(path, waitingLayer);
			}
			if(go != null)
			{
				return ShowWaiting(go, text, mode, id);
			}
			return null;
		}
		/// <summary>
		/// 显示等待面板
		/// </summary>
		public WaitingUI ShowWaiting(GameObject prefabsOrGameObject, string text, bool mode = true, string id = "")
		{
			prefabsOrGameObject = prefabsOrGameObject != null ? prefabsOrGameObject : GetPrefab(defaultWaiting, (int)0);
			if(prefabsOrGameObject == null)
			{
				return null;
			}

			if(_waitingUI != null && !PoolTools.IsAliveNoInPool(_waitingUI.gameObject))
			{
				_waitingUI = null;
			}

			if(prefabsOrGameObject != null && _waitingUI != null && _waitingUI.name != prefabsOrGameObject.name)
			{
				ShowHideTool.Hide(_waitingUI.gameObject, false);
				_waitingUI = null;
			}

			GameObject go = null;
			if(_waitingUI == null && prefabsOrGameObject != null)
			{
				Transform prefabRect = waitingLayer.Find(prefabsOrGameObject.name);
				if(prefabRect != null)
				{
					go = prefabRect.gameObject;
				}
				else
				{
					go = prefabsOrGameObject;
				}

				var popUp = MonoSingleton<PopUpManager>.Instance.AddPopUp(go, waitingLayer, mode, true);
				if(popUp == null)
				{
					return null;
				}
				go = popUp.gameObject;
				if(customWaitingMaskColor)
				{
					popUp.maskColor = waitingMaskColor;
				}

				SetChildLayer(go, waitingLayer);
				RENTANIXTool.Center(go);

				_waitingUI = go.GetComponent<WaitingUI>();
			}
			else if(_waitingUI != null)
			{
				_waitingUI.transform.SetAsLastSibling();
			}

			AddWaiting(id, text);
			if(_waitingUI != null)
			{
				ShowHideTool.Show(_waitingUI.gameObject, false);
			}
			return _waitingUI;
		}

		public void HideWaiting(string id = "")
		{
			int idIndex = _waitingIds.IndexOf(id);
			if(idIndex != -1)
			{
				_waitingIds.RemoveAt(idIndex);
				_waitingInfos.RemoveAt(idIndex);
			}
			if(_waitingUI != null)
			{
				if(_waitingIds.Count == 0)
				{
					ShowHideTool.Hide(_waitingUI.gameObject, true);
					if(!PoolTools.IsAliveNoInPool(_waitingUI))
					{
						_waitingUI = null;
						return;
					}
				}
				else
				{
					_waitingUI.text = _waitingInfos[_waitingInfos.Count - 1];
				}
			}
		}
		public void HideAllWaiting()
		{
			_waitingIds.Clear();
			_waitingInfos.Clear();
			if(_waitingUI != null)
			{
				ShowHideTool.Hide(_waitingUI.gameObject, true);
				if(!PoolTools.IsAliveNoInPool(_waitingUI))
				{
					_waitingUI = null;
				}
			}
		}
		public bool HasWaiting()
		{
			return _waitingIds.Count != 0;
		}
		void AddWaiting(string id, string info)
		{
			int idIndex = _waitingIds.IndexOf(id);
			if(idIndex != -1 && idIndex == _waitingIds.Count - 1)
			{
				_waitingInfos[_waitingIds.Count - 1] = info;
			}
			else
			{
				if(idIndex != -1)
				{
					_waitingIds.RemoveAt(idIndex);
					_waitingInfos.RemoveAt(idIndex);
				}
				_waitingIds.Add(id);
				_waitingInfos.Add(info);
			}
			if(_waitingUI != null)
			{
				_waitingUI.text = info;
			}
		}
		#endregion  // waiting

		/// <summary>
		/// 显示弹出菜单
		/// </summary>
		#region popmenu
		public PopupMenu ShowPopupMenu(object[] args, bool mode = true, UnityAction<int, object> onClose = null)
		{
			var defaultPrefab = GetPrefab(defaultPopUpMenu, (int)0);
			return ShowPopupMenu(defaultPrefab, args, mode, onClose);
		}
		public PopupMenu ShowPopupMenu(int style, object[] args, bool mode = true, UnityAction<int, object> onClose = null)
		{
			var defaultPrefab = GetPrefab(defaultPopUpMenu, style);
			return ShowPopupMenu(defaultPrefab, args, mode, onClose);
		}
		public PopupMenu ShowPopupMenu(GameObject prefabsOrGameObject, object[] args, bool mode = true, UnityAction<int, object> onClose = null)
		{
			prefabsOrGameObject = prefabsOrGameObject != null ? prefabsOrGameObject : GetPrefab(defaultPopUpMenu, (int)0);
			if(prefabsOrGameObject == null)
			{
				return null;
			}

			if(_popUpMenu != null && !PoolTools.IsAliveNoInPool(_popUpMenu.gameObject))
			{
				_popUpMenu = null;
			}

			if(prefabsOrGameObject != null && _popUpMenu != null && _popUpMenu.name != prefabsOrGameObject.name)
			{
				ShowHideTool.Hide(_popUpMenu.gameObject, false);
				_popUpMenu = null;
			}

			if(_popUpMenu == null && prefabsOrGameObject != null)
			{
				var tfPu = popMenuLayer.Find(prefabsOrGameObject.name);
				PopUpComponent pu = null;
				if(tfPu != null)
				{
					pu = tfPu.GetComponent<PopUpComponent>();
				}
				if(pu == null)
				{
					pu = MonoSingleton<PopUpManager>.Instance.AddPopUp(prefabsOrGameObject, popMenuLayer, mode, false);
				}

				SetChildLayer(pu.gameObject, popUpLayer);

				_popUpMenu = pu.GetComponent<PopupMenu>();
			}
			if(_popUpMenu)
			{
				_popUpMenu.datas = args;
				_popUpMenu.Refresh();
				RENTANIXTool.ClampInParent(_popUpMenu.transform as RectTransform);

				_popUpMenu.onItemClick.AddListenerOnce(onClose);
				ShowHideTool.Show(_popUpMenu.gameObject, false);
			}

			return _popUpMenu;
		}
		public void HidePopUpMenu()
		{
			if(_popUpMenu != null)
			{
				ShowHideTool.Hide(_popUpMenu.gameObject, true);
				if(!PoolTools.IsAliveNoInPool(_popUpMenu))
				{
					_popUpMenu = null;
				}
			}
		}
		public void SetPopUpMenuPosByMouse(bool isUpFirst = true)
		{
			if(_popUpMenu == null)
			{
				return;
			}
			
			var tipsTf = _popUpMenu.transform as RectTransform;
			RENTANIXTool.SetPosByMouse(tipsTf, isUpFirst);
			RENTANIXTool.ClampInParent(tipsTf);
		}
		public void SetPopUpMenuPosByTarget(Transform target, bool isUpFirst = true)
		{
			if(_popUpMenu == null)
			{
				return;
			}
			
			var tipsTf = _popUpMenu.transform as RectTransform;
			RENTANIXTool.SetPosByTarget(tipsTf, target as RectTransform, isUpFirst);
			RENTANIXTool.ClampInParent(tipsTf);
		}
		#endregion  // popmenu

		/// <summary>
		/// 弹出面板
		/// </summary>
		#region popup
		public PopUpComponent AddPopUp(GameObject prefabOrGameObject, bool mode = true, bool nameIsId = true)
		{
			if(prefabOrGameObject != null)
			{
				return AddPopUp(prefabOrGameObject, mode, nameIsId ? prefabOrGameObject.name : null);
			}
			return null;
		}
		public PopUpComponent AddPopUp(string path, bool mode = true, string id = null)
		{
			string prefabsName = Path.GetFileNameWithoutExtension(path);
			GameObject go = null;
			if(id == null || id == prefabsName)
			{
				Transform popPrefabRect = popUpLayer.Find(prefabsName);
				if(popPrefabRect == null)
				{
					popPrefabRect = pinPopUpLayer.Find(prefabsName);
				}
				if(popPrefabRect != null)
				{
					go = popPrefabRect.gameObject;
				}
			}
			if(go == null)
			{
				if(loadFun != null)
				{
					go = loadFun(path, popUpLayer);
				}
			}
			if(go != null)
			{
				if(id == null)
				{
					id = prefabsName;
				}
				return AddPopUp(go, mode, id);
			}
			return null;
		}
		public PopUpComponent AddPopUp(GameObject prefabOrGameObject, bool mode, string id)
		{
			var popUp = MonoSingleton<PopUpManager>.Instance.AddPopUp(prefabOrGameObject, popUpLayer, mode, id);
			if(popUp == null)
			{
				return null;
			}

			SetChildLayer(popUp.gameObject, popUpLayer);
			
			popUp.BringTop();

			ShowHideTool.Show(popUp.gameObject, false);
			return popUp;
		}

		public void PinTop(GameObject popUp)
		{
			RENTANIXTool.SetChildParent(popUp, pinPopUpLayer, false);
			SetChildLayer(popUp.gameObject, pinPopUpLayer);
		}

		public void UnPinTop(GameObject popUp)
		{
			RENTANIXTool.SetChildParent(popUp, popUpLayer, false);
		}
		public void RemoveAllPopUp()
		{
			Hide<PopUpComponent>(popUpLayer);
			Hide<PopUpComponent>(pinPopUpLayer);
		}
		public void RemovePopUp<T>() where T : MonoBehaviour
		{
			Hide<T>(popUpLayer);
			Hide<T>(pinPopUpLayer);
		}
		public void RemovePopUp(string id)
		{
			var popUp = GetPopUp(id);
			if(popUp != null)
			{
				ShowHideTool.Hide(popUp.gameObject, true);
			}
		}

		public PopUpComponent GetPopUp(string id)
		{
			var popUp = MonoSingleton<PopUpManager>.Instance.GetPopUp(id);
			if(popUp == null)
			{
				id = Path.GetFileName(id);
				popUp = MonoSingleton<PopUpManager>.Instance.GetPopUp(id);
			}
			return popUp;
		}

		public PopUpComponent[] GetPopUps()
		{
			var dpuList = new List<PopUpComponent>();
			for(int i = 0; i < popUpLayer.childCount; i++)
			{
				var child = popUpLayer.GetChild(i);
				if(child.gameObject.activeSelf)
				{
					var com = child.GetComponentInChildren<PopUpComponent>(true);
					if(com != null)
					{
						dpuList.Add(com);
					}
				}
			}
			for(int j = 0; j < pinPopUpLayer.childCount; j++)
			{
				var child = pinPopUpLayer.GetChild(j);
				if(child.gameObject.activeSelf)
				{
					var com = child.GetComponentInChildren<PopUpComponent>(true);
					if(com != null)
					{
						dpuList.Add(com);
					}
				}
			}
			return dpuList.ToArray();
		}
		public PopUpComponent[] GetMaskPopUps()
		{
			var dpuList = new List<PopUpComponent>();
			var pops = GetPopUps();
			if(pops.Length > 0)
			{
				for(int i = 0; i < pops.Length; i++)
				{
					if(pops[i].isMask)
					{
						dpuList.Add(pops[i]);
					}
				}
			}
			return dpuList.ToArray();
		}
		public int GetPopUpCount()
		{
			int count = 0;
			for(int i = 0; i < popUpLayer.childCount; i++)
			{
				var child = popUpLayer.GetChild(i);
				if(child.gameObject.activeSelf && child.GetComponent<PopUpComponent>() != null)
				{
					count++;
				}
			}
			for(int j = 0; j < pinPopUpLayer.childCount; j++)
			{
				var child = pinPopUpLayer.GetChild(j);
				if(child.gameObject.activeSelf && child.GetComponent<PopUpComponent>() != null)
				{
					count++;
				}
			}
			return count;
		}
		public int GetMaskPopUpCount()
		{
			return GetMaskPopUps().Length;
		}
		public bool HasPop(string id)
		{
			return MonoSingleton<PopUpManager>.Instance.HasPop(id);
		}
		public bool HasPop()
		{
			for(int i = 0; i < popUpLayer.childCount; i++)
			{
				var child = popUpLayer.GetChild(i);
				if(child.gameObject.activeSelf && child.GetComponent<PopUpComponent>() != null)
				{
					return true;
				}
			}
			for(int j = 0; j < pinPopUpLayer.childCount; j++)
			{
				var child = pinPopUpLayer.GetChild(j);
				if(child.gameObject.activeSelf && child.GetComponent<PopUpComponent>() != null)
				{
					return true;
				}
			}
			return false;
		}
		#endregion // popup

		/// <summary>
		/// 跑马灯文字
		/// </summary>
		#region rolling message 
		public RollingMessageUI currentRollingMessage{ get{ return _rollingMessageUI; } }
		public void SetRollingMessagePos(float x, float y)
		{
			if(float.PositiveInfinity != x)
			{
				_rollingMessageUIX = x;
			}
			if(float.PositiveInfinity != y)
			{
				_rollingMessageUIY = y;
			}
			UpdateRollingMessagePos();
		}
		public void SetRollingMessageX(float x)
		{
			SetRollingMessagePos(x, float.PositiveInfinity);
		}
		public void ResetRollingMessageY()
		{
			_rollingMessageUIY = _defaultRollingMessageUIY;
			UpdateRollingMessagePos();
		}
		public void ResetRollingMessageX()
		{
			_rollingMessageUIX = _defaultRollingMessageUIX;
			UpdateRollingMessagePos();
		}
		public void SetRollingMessageY(float y)
		{
			SetRollingMessagePos(float.PositiveInfinity, y);
		}
		void UpdateRollingMessagePos()
		{
			float x = _rollingMessageUIX;
			float y = _rollingMessageUIY;
			if(_rollingMessageUI != null)
			{
				var pos = _rollingMessageUI.transform.localPosition;
				if(float.PositiveInfinity != x)
				{
					pos.x = x;
				}
				if(float.PositiveInfinity != y)
				{
					pos.y = y;
				}
				_rollingMessageUI.transform.localPosition = pos;
			}
		}

		public RollingMessageUI AddRollingMessage(string text, int repeatTime = 0)
		{
			var defaultPrefab = GetPrefab(defaultRollingMessageUI, (int)0);
			return AddRollingMessage(defaultPrefab, text, repeatTime);
		}
		public RollingMessageUI AddRollingMessage(int style, string text, int repeatTime = 0)
		{
			var defaultPrefab = GetPrefab(defaultRollingMessageUI, style);
			return AddRollingMessage(defaultPrefab, text, repeatTime);
		}
		public RollingMessageUI AddRollingMessage(GameObject prefabsOrGameObject, string text, int repeatTime = 0)
		{
			prefabsOrGameObject = prefabsOrGameObject != null ? prefabsOrGameObject : GetPrefab(defaultRollingMessageUI, 0);
			if(prefabsOrGameObject == null)
			{
				return null;
			}

			if(_rollingMessageUI == null || _rollingMessageUI.name != prefabsOrGameObject.name)
			{
				if(_rollingMessageUI != null)
				{
					ShowHideTool.Hide(_rollingMessageUI.gameObject, true);
				}
				_rollingMessageUI = null;

				Transform rollPrefabRect = rollingMessageLayer.Find(prefabsOrGameObject.name);
				GameObject go = null;
				if(rollPrefabRect == null)
				{
					go = AddChildAtLayer(prefabsOrGameObject, rollingMessageLayer);
					if(go == null)
					{
						return null;
					}
				}
				else
				{
					go = rollPrefabRect.gameObject;
				}
				
				_rollingMessageUI = go.GetComponent<RollingMessageUI>();
				if(_defaultRollingMessageUIX == float.PositiveInfinity)
				{
					_defaultRollingMessageUIX = go.transform.localPosition.x;
				}
				if(_defaultRollingMessageUIY == float.PositiveInfinity)
				{
					_defaultRollingMessageUIY = go.transform.localPosition.y;
				}
			}

			if(_rollingMessageUI != null)
			{
				_rollingMessageUI.AddMessage(text, repeatTime);
				UpdateRollingMessagePos();
			}
			return _rollingMessageUI;
		}
		public void ClearRollingMessage()
		{
			if(_rollingMessageUI != null)
			{
				_rollingMessageUI.Clear();
			}
		}
		public void CloseRollingMessage()
		{
			if(_rollingMessageUI != null)
			{
				_rollingMessageUI.Close();
			}
		}		
		#endregion // rolling message

		#region top tips
		public TopTipsUI currentTopTips{ get{ return _topTips; } }
		public TopTipsUI AddTopTips(string tips)
		{
			if(defaultTopTips == null)
			{
				return null;
			}
			if(_topTips == null)
			{
				Transform rollPrefabRect = rollingMessageLayer.Find(defaultTopTips.name);
				GameObject go = null;
				if(rollPrefabRect == null)
				{
					go = AddChildAtLayer(defaultTopTips, systemPopLayer);
					if(go == null)
					{
						return null;
					}
				}
				else
				{
					go = rollPrefabRect.gameObject;
				}
				
				_topTips = go.GetComponent<TopTipsUI>();
			}

			if(_topTips != null)
			{
				_topTips.AddTips(tips);
			}
			return _topTips;
		}
		public void ClearTopTips()
		{
			if(_topTips != null)
			{
				_topTips.Clear();
			}
		}
		public void CloseTopTips()
		{
			if(_topTips != null)
			{
				_topTips.Close();
			}
		}
		#endregion // top tips

		/// <summary>
		/// 菜单显示处理
		/// </summary>
		#region menu
		public GameObject AddMenu(string path)
		{
			string name = Path.GetFileNameWithoutExtension(path);
			Transform tsGo = menuLayer.Find(name);
			GameObject go = null;
			if(tsGo != null)
			{
				go = tsGo.gameObject;
			}
			if(go != null)
			{
				ShowHideTool.Show(go, false);
				return go;
			}
			else
			{
				if(loadFun != null)
				{
					go = loadFun(path, menuLayer);
					if(go != null)
					{
						return AddMenu(go);
					}
				}
			}
			return null;
		}
		public void RemoveMenu(string path)
		{
			string name = Path.GetFileNameWithoutExtension(path);
			Transform tsGo = menuLayer.Find(name);
			GameObject go = null;
			if(tsGo != null)
			{
				go = tsGo.gameObject;
			}
			if(go != null)
			{
				ShowHideTool.Hide(go, true);
			}
		}
		public GameObject GetMenu(string path)
		{
			string name = Path.GetFileNameWithoutExtension(path);
			Transform tsGo = menuLayer.Find(name);
			if(tsGo != null)
			{
				return tsGo.gameObject;
			}
			return null;
		}

		public GameObject AddMenu(GameObject prefabsOrGameObject)
		{
			GameObject go = null;
			if(prefabsOrGameObject != null)
			{
				go = GetMenu(prefabsOrGameObject);
				if(go == null)
				{
					go = AddChildAtLayer(prefabsOrGameObject, menuLayer);
				}
				else if(go != null)
				{
					SetChildLayer(go, menuLayer);
				}
				ShowHideTool.Show(go, false);
			}
			return go;
		}
		public GameObject GetMenu(GameObject prefabs)
		{
			Transform tsGo = menuLayer.Find(prefabs.name);
			if(tsGo != null)
			{
				return tsGo.gameObject;
			}
			return null;
		}
		public GameObject[] GetMenus()
		{
			GameObject[] gos = new GameObject[menuLayer.childCount];
			for(int i = 0; i < gos.Length; i++)
			{
				gos[i] = menuLayer.GetChild(i).gameObject;
			}
			return gos;
		}
		public T GetMenu<T>()
		{
			return menuLayer.GetComponentInChildren<T>(true);
		}
		public void RemoveAllMenu()
		{
			Transform menuLayerRect = menuLayer;
			if(menuLayerRect.childCount > 0)
			{
				var rmLst = new List<Transform>();
				for(int i = 0; i < menuLayerRect.childCount; i++)
				{
					Transform child = menuLayerRect.GetChild(i);
					rmLst.Add(child);
				}
				for(int j = 0; j < rmLst.Count; j++)
				{
					ShowHideTool.Hide(rmLst[j].gameObject, false);
				}
			}
		}
		#endregion  // menu

		#region view change
		public GameObject currentView{ get{ while(_navViews.Count > 0){
			GameObject association = _navViews[_navViews.Count - 1];
			if(association != null)
			{
				return association;
			}
			else
			{
				_navViews.RemoveAt(_navViews.Count - 1);
			}
		} return null; } }

		public GameObject ShowView(string path)
		{
			string name = Path.GetFileNameWithoutExtension(path);
			Transform tsGo = viewLayer.Find(name);
			GameObject go = null;
			if(tsGo != null)
			{
				go = tsGo.gameObject;
			}
			if(go != null)
			{
				return ShowView(go);
			}
			else
			{
				if(loadFun != null)
				{
					go = loadFun(path, viewLayer);
					return ShowView(go);
				}
			}
			return null;
		}
		public GameObject ShowView(GameObject prefabsOrGameObject)
		{
			GameObject go = null;
			if(prefabsOrGameObject != null)
			{
				go = GetView(prefabsOrGameObject);
				if(go == null || !PoolTools.IsAliveNoInPool(go))
				{
					go = CreateView(prefabsOrGameObject);
				}
				else if(go != null)
				{
					SetChildLayer(go, viewLayer);
				}
				if(go == null)
				{
					return null;
				}

				GameObject lastGo = currentView;
				if(lastGo != go)
				{
					if(PoolTools.IsAliveNoInPool(lastGo))
					{
						lastGo.SetActive(false);
					}

					ShowHideTool.Show(go, false);
					
					if(_navViews.Contains(go))
					{
						_navViews.Remove(go);
					}
					_navViews.Add(go);

					ShowHideTool.onHideComplete(go).AddListenerOnce(()=>{
						HideView(go);
					});
					onViewChanged.Invoke();
				}
				else
				{
					ShowHideTool.Show(go, false);
				}
			}

			return go;
		}

		public void HideView(string name)
		{
			var prefab = GetView(name);
			if(prefab != null)
			{
				HideView(prefab);
			}
		}

		public void HideView(GameObject prefabsOrGameObject)
		{
			GameObject go = null;
			if(prefabsOrGameObject != null)
			{
				go = GetView(prefabsOrGameObject);
				if(go != null)
				{
					GameObject lastGo = currentView;

					_navViews.Remove(go);
					if(go == lastGo)
					{
						if(PoolTools.IsAliveNoInPool(go))
						{
							ShowHideTool.Hide(go, true);
						}
						lastGo = currentView;
						if(lastGo != null)
						{
							if(!PoolTools.IsAliveNoInPool(lastGo))
							{
								lastGo = CreateView(lastGo);
							}
							if(lastGo != null)
							{
								ShowHideTool.Show(lastGo, false);
							}
						}
						onViewChanged.Invoke();
					}
					else
					{
						if(PoolTools.IsAliveNoInPool(go))
						{
							ShowHideTool.Hide(go, false);
						}
					}
				}
			}
		}

		public void HideAllView()
		{
			GameObject lastGo = currentView;
			bool hideCurrent = false;
			if(lastGo != null)
			{
				hideCurrent = true;
			}
			for(int i = 0, l = _navViews.Count; i < l; i++)
			{
				var view = _navViews[i];
				if(view != lastGo)
				{
					ShowHideTool.Hide(view, false);
				}
			}
			_navViews.Clear();
			if(lastGo != null)
			{
				ShowHideTool.Hide(lastGo, true);
			}
			if(hideCurrent)
			{
				onViewChanged.Invoke();
			}
		}

		public void BackView()
		{
			GameObject lastGo = currentView;
			if(lastGo != null)
			{
				HideView(lastGo);
			}
		}

		public GameObject GetView(GameObject prefabsOrGameObject)
		{
			if(prefabsOrGameObject == null)
			{
				return null;
			}
			return GetView(prefabsOrGameObject.name);
		}
		public GameObject GetView(string prefabName)
		{
			for(int i = _navViews.Count - 1; i >= 0; i--)
			{
				GameObject go = _navViews[i];
				if(go != null && go.name == prefabName)
				{
					return go;
				}
			}
			return null;
		}

		GameObject CreateView(GameObject prefabsOrGameObject)
		{
			GameObject go = null;
			if(prefabsOrGameObject != null)
			{
				Transform tsGo = viewLayer.Find(prefabsOrGameObject.name);
				if(tsGo != null)
				{
					go = tsGo.gameObject;
				}
				else
				{
					go = AddChildAtLayer(prefabsOrGameObject, viewLayer);
					if(go != null)
					{
						go.SetActive(false);
					}
				}
			}			
			return go;
		}
		#endregion  // view change

		/// <summary>
		/// 显示Tips
		/// </summary>
		#region tips
		public ToolTipsUI curretnToolTips{ get{ return _toolTipsUI; } }
		public ToolTipsUI ShowToolTips(string text) {
			if(_toolTipsUI != null)
			{
				SetToolTips(_toolTipsUI, text, null);
				ShowHideTool.Show(_toolTipsUI.gameObject, false);
			}
			else
			{
				ShowToolTips(text, null);
			}
			return _toolTipsUI;
		}
		public ToolTipsUI ShowToolTips(string text, string title)
		{
			if(_toolTipsUI != null)
			{
				SetToolTips(_toolTipsUI, text, title);
				ShowHideTool.Show(_toolTipsUI.gameObject, false);
			}
			else
			{
				var defaultPrefab = GetPrefab(defaultToolTips, (int)0);
				ShowToolTips(defaultPrefab, text, title);
			}
			return _toolTipsUI;
		}
		public ToolTipsUI ShowToolTips(int style, string text, string title)
		{
			var defaultPrefab = GetPrefab(defaultToolTips, style);
			return ShowToolTips(defaultPrefab, text, title);
		}
		public ToolTipsUI ShowToolTips(GameObject prefabsOrGameObject, string text, string title)
		{
			var tips = GetToolTips(prefabsOrGameObject);
			if(tips != null)
			{
				SetToolTips(tips, text, title);
				ShowHideTool.Show(tips.gameObject, false);
			}
			return tips;
		}

		public void SetTipsPosByMouse(bool isUpFirst = true)
		{
			if(_toolTipsUI == null)
			{
				return;
			}
			
			var tipsTf = _toolTipsUI.transform as RectTransform;
			if(_toolTipsUI.isWaitForUpdate)
			{
				_toolTipsUI.Refresh();
			}
			RENTANIXTool.SetPosByMouse(tipsTf, isUpFirst);
			RENTANIXTool.ClampInParent(tipsTf);
		}
		public void SetTipsPosByTarget(RectTransform target, bool isUpFirst = true)
		{
			if(_toolTipsUI == null)
			{
				return;
			}
			
			var tipsTf = _toolTipsUI.transform as RectTransform;
			if(_toolTipsUI.isWaitForUpdate)
			{
				_toolTipsUI.Refresh();
			}
			RENTANIXTool.SetPosByTarget(tipsTf, target, isUpFirst);
			RENTANIXTool.ClampInParent(tipsTf);
		}

		public void HideToolTips()
		{
			if(_toolTipsUI != null)
			{
				ShowHideTool.Hide(_toolTipsUI.gameObject, true);
			}
		}
		ToolTipsUI GetToolTips(GameObject prefabsOrGameObject)
		{
			prefabsOrGameObject = prefabsOrGameObject != null ? prefabsOrGameObject : GetPrefab(defaultToolTips, (int)0);
			if(prefabsOrGameObject == null)
			{
				return null;
			}

			if(_toolTipsUI != null && !PoolTools.IsAliveNoInPool(_toolTipsUI.gameObject))
			{
				_toolTipsUI = null;
			}
			if(_toolTipsUI != null && prefabsOrGameObject.name != _toolTipsUI.name)
			{
				ShowHideTool.Hide(_toolTipsUI.gameObject, false);
				_toolTipsUI = null;
			}
			if(_toolTipsUI == null)
			{
				Transform tsGo = toolTipsLayer.Find(prefabsOrGameObject.name);
				GameObject go = null;
				if(tsGo != null)
				{
					go = tsGo.gameObject;
				}
				else
				{
					go = AddChildAtLayer(prefabsOrGameObject, toolTipsLayer);
				}
				if(go != null)
				{
					_toolTipsUI = go.GetComponent<ToolTipsUI>();
				}
			}
			return _toolTipsUI;
		}

		void SetToolTips(ToolTipsUI tipsUI, string text, string title)
		{
			if(tipsUI == null)
			{
				return;
			}
			tipsUI.text = text;
			tipsUI.title = title;
		}
		#endregion  // tips

		#region guide
		public GameObject AddAtGuide(GameObject prefabsOrGameObject)
		{
			return AddChildAtLayer(prefabsOrGameObject, guideLayer);
		}
		#endregion  // guid

		#region floor
		public GameObject AddAtFloor(GameObject prefabs)
		{
			return AddChildAtLayer(prefabs, floorLayer);
		}
		#endregion  // floor

		#region  dubug layer
		public GameObject AddAtDebug(GameObject go)
		{
			return AddChildAtLayer(go, debugLayer);
		}
		#endregion  // debug

		#region screenshot
		public Sprite ScreenshotSprite(Transform target, bool isScreenSize = false)
		{
			var tex2 = Screenshot(target, isScreenSize);
			Sprite sp = null;
			if(tex2 != null)
			{
			    sp = Sprite.Create(tex2, new Rect(0, 0, tex2.width, tex2.height), Vector2.zero);
			}
			return sp;
		}
		public Sprite ScreenshotSprite(Transform target, Rect r)
		{
			var tex2 = Screenshot(target, r);
			Sprite sp = null;
			if(tex2 != null)
			{
			    sp = Sprite.Create(tex2, new Rect(0, 0, tex2.width, tex2.height), Vector2.zero);
			}
			return sp;
		}

		/// <summary>
		/// 对当前物体截屏
		/// </summary>
		/// <param name="isScreenSize">如果是true, 那么截屏范围是当前屏幕范围；否则是指当前Transform大小。默认是false</param>
		/// <returns>截图</returns>
		public Texture2D Screenshot(Transform target, bool isScreenSize = false, Texture2D texture2 = null)
		{
			Rect r = new Rect(0,0,0,0);
			Texture2D tex2;
			if(isScreenSize)
			{
				tex2 = _Screenshot(target, r, 1, texture2);
			}
			else
			{
				tex2 = _Screenshot(target, r, 2, texture2);
			}
			return tex2;
		}
		public Texture2D Screenshot(Transform target, Rect r, Texture2D texture2 = null)
		{
			return _Screenshot(target, r, 0, texture2);
		}

		public Texture2D _Screenshot(Transform target, Rect r, int mode, Texture2D texture2 = null)
		{
			var sCam = _screenShotCamera;
			int siblingIndex = target.GetSiblingIndex();
			RectTransform canvasTransform = null;
			if(_lastCamera == sCam && _lastCanvas != null)
			{
				canvasTransform = _lastCanvas;
			}
			else
			{
				canvasTransform = sCam.GetComponentInChildren<Canvas>().transform as RectTransform;
			}

			var parentTf = target.parent as RectTransform;
			RENTANIXTool.SetChildParent(target.gameObject, canvasTransform, false);
			RENTANIXTool.SetLayer(target.gameObject, canvasTransform.gameObject.layer);
			int widthScreen = (int)canvasTransform.rect.width;
			int heightScreen = (int)canvasTransform.rect.height;

			RenderTexture renderTex = null;
			if(_lastCamera == sCam && _screenshotRenderTexture != null)
			{
				renderTex = _screenshotRenderTexture;
			}
			else
			{
				renderTex = new RenderTexture(widthScreen, heightScreen, 16, RenderTextureFormat.ARGB32);
				if(_screenshotRenderTexture != null)
				{
					Destroy(_screenshotRenderTexture);
				}
			}

			_screenshotRenderTexture = renderTex;
			_lastCanvas = canvasTransform;
			_screenShotCamera = sCam;

			sCam.targetTexture = renderTex;
			sCam.Render();
			RenderTexture.active = renderTex;
			if(mode == 1)
			{
				r = new Rect(0, 0, widthScreen, heightScreen);
			}
			else if(mode == 2)
			{
				var rectTf = target as RectTransform;
				float x = rectTf.rect.xMin * rectTf.localScale.x + rectTf.localPosition.x + canvasTransform.pivot.x * widthScreen;
				float y = heightScreen - (rectTf.rect.yMax * rectTf.localScale.y + rectTf.localPosition.y + canvasTransform.pivot.y * heightScreen); 
				r = new Rect((int)x, (int)y, (int)(rectTf.rect.width * rectTf.localScale.x), (int)(rectTf.rect.height * rectTf.localScale.y));
				if(r.x < 0)
				{
					r.x = 0;
				}
				else if(r.x > widthScreen)
				{
					r.x = widthScreen;
				}
				if(r.y < 0)
				{
					r.y = 0;
				}
				else if(r.y > heightScreen)
				{
					r.y = heightScreen;
				}
				if(r.width + r.x > widthScreen)
				{
					r.width = widthScreen - r.x;
				}
				if(r.height + r.y > heightScreen)
				{
					r.height = heightScreen - r.y;
				}
			}
			Texture2D tex2 = null;
			if(r.width > 0 && r.height > 0)
			{
				if(texture2 == null)
				{
					tex2 = new Texture2D((int)r.width, (int)r.height, TextureFormat.ARGB32, false);
				}
				else
				{
					tex2 = texture2;
				}
				tex2.ReadPixels(r, 0, 0);
				tex2.Apply();
			}

			// restoring
			sCam.targetTexture = null;
			RenderTexture.active = null;
			RENTANIXTool.SetChildParent(target.gameObject, parentTf, false);
			target.SetSiblingIndex(siblingIndex);
			RENTANIXTool.SetLayer(target.gameObject, parentTf.gameObject.layer);
			return tex2;
		}
		#endregion

		#region exception
		public bool isPopException{ get{ return _isPopException; }set{
			if(_isPopException == value)
			{
				return;
			}
			_isPopException = value;
			Application.logMessageReceived -= OnLogCallbackHandler;
			if(_isPopException && _exceptionPanelPrefab != null)
			{
				Application.logMessageReceived += OnLogCallbackHandler;
			}
		} }
		private void OnLogCallbackHandler(string condition, string stackTrace, LogType type)
		{
			if(type == LogType.Exception && _exceptionPanelPrefab != null && debugLayer != null)
			{
				ExceptionPanel egoPanel = null;
				Transform exPtrans = debugLayer.Find(_exceptionPanelPrefab.name);
				GameObject exPanel = null;
				if(exPtrans != null)
				{
					exPanel = exPtrans.gameObject;
				}
				else
				{
					exPanel = AddChildAtLayer(_exceptionPanelPrefab, debugLayer);
				}

				if(exPanel != null)
				{
					egoPanel = exPanel.GetComponent<ExceptionPanel>();
				}
				if(egoPanel != null)
				{
					egoPanel.AddText(condition + "\n" + stackTrace);
				}
			}
		}
		#endregion  // exception



		#region lock screen
		public void LockScreen(bool value)
		{
			if(value)
			{	
				if(_lockScreen == null)
				{
					_lockScreen = new GameObject("RENTANIX.LockScreen");
					AddChildAtLayer(_lockScreen, systemPopLayer);
					var et = _lockScreen.AddComponent<ClickEventTrigger>();
                    _lockScreen.AddComponent<UIRaycastArea>();

					RectTransform rt = _lockScreen.transform as RectTransform;
					rt.anchorMin = new Vector2(0f, 0f);
					rt.anchorMax = new Vector2(1f, 1f);
					rt.offsetMin = new Vector2(0f, 0f);
					rt.offsetMax = new Vector2(0f, 0f);

					et.onClick.AddListener(()=>{
						onLockScreenClick.Invoke();
					});
				}
				_lockScreen.transform.SetAsLastSibling();
				_lockScreen.SetActive(true);
			}
			else
			{
				if(_lockScreen != null)
				{
					_lockScreen.SetActive(false);
				}
			}
		}

		public bool isLockSceen
		{
			get
			{
				return _lockScreen != null && _lockScreen.activeSelf;
			}
		}
		#endregion // lock screen
		
		public GameObject AddChildAtLayer(GameObject prefabs, Transform layer)
		{
			if(layer != null)
			{
				GameObject childGo = null;
				if(RENTANIXTool.IsPrefabs(prefabs) || !PoolTools.IsAliveNoInPool(prefabs))
				{
					childGo = MonoSingleton<PoolManager>.Instance.GetGameObject(prefabs, layer);
				}
				else if(prefabs != null)
				{
					if(prefabs.transform.parent != layer.transform)
					{
						childGo = prefabs;
						RENTANIXTool.SetChildParent(childGo, layer, false);
					}
					else if(prefabs.transform.parent == layer.transform)
					{
						childGo = prefabs;
					}
				}

				SetChildLayer(childGo, layer);
				return childGo;

			}
			return null;
		}
		internal void DestroyChildFromLayer(GameObject go)
		{
			Destroy(go);
		}
		void SetChildLayer(GameObject go, Transform layer)
		{
            RENTANIXTool.SetSortingLayer(go, layer);
			if(go.layer != layer.gameObject.layer)
			{
				RENTANIXTool.SetLayer(go, layer);
			}
		}

		void Hide<T>(Transform layer) where T : MonoBehaviour
		{
			if(layer == null)
			{
				Debug.LogError("GUIManager.Hide Error. layer is null");
				return;
			}
			var flags = layer.GetComponentsInChildren<T>();
			for(int i = 0, c = flags.Length; i < c; i++)
			{
				ShowHideTool.Hide(flags[i].gameObject, false);
			}
		}
		#region 用到的工具方法
		GameObject GetPrefab(GameObject[] arr, int index = 0)
		{
			if(arr != null && arr.Length > 0)
			{
				if(index > arr.Length - 1)
				{
					index = arr.Length - 1;
				}
				return arr[index];
			}
			return null;
		}
		#endregion  // 工具方法

		public enum MessageMode
		{
			Float = 0,
			Replace = 1,
		}
	}
}
