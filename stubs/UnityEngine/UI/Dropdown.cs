// Stand-in for Unity's uGUI Dropdown (no Unity here, nothing is drawn): options, value and caption; a
// click opens the list ("Dropdown List", a copy of the template with one item per option after the
// template item) over a full-screen "Blocker"; choosing an item sets value and closes the list.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Dropdown : Selectable, IPointerClickHandler
    {
        protected internal class DropdownItem : MonoBehaviour
        {
            [SerializeField] private Text m_Text;
            [SerializeField] private Image m_Image;
            [SerializeField] private RectTransform m_RectTransform;
            [SerializeField] private Toggle m_Toggle;

            public Text text { get { return m_Text; } set { m_Text = value; } }
            public Image image { get { return m_Image; } set { m_Image = value; } }
            public RectTransform rectTransform { get { return m_RectTransform; } set { m_RectTransform = value; } }
            public Toggle toggle { get { return m_Toggle; } set { m_Toggle = value; } }
        }

        [System.Serializable]
        public class OptionData
        {
            [SerializeField] private string m_Text;
            [SerializeField] private Sprite m_Image;

            public OptionData() { }
            public OptionData(string text) { m_Text = text; }

            public string text { get { return m_Text; } set { m_Text = value; } }
            public Sprite image { get { return m_Image; } set { m_Image = value; } }
        }

        [System.Serializable]
        public class OptionDataList
        {
            [SerializeField] private List<OptionData> m_Options = new List<OptionData>();
            public List<OptionData> options { get { return m_Options; } set { m_Options = value; } }
        }

        public class DropdownEvent : UnityEvent<int> { }

        [SerializeField] private RectTransform m_Template;
        [SerializeField] private Text m_CaptionText;
        [SerializeField] private Image m_CaptionImage;
        [SerializeField] private int m_Value;
        [SerializeField] private OptionDataList m_Options = new OptionDataList();
        [SerializeField] private DropdownEvent m_OnValueChanged = new DropdownEvent();

        [System.NonSerialized] private GameObject m_Dropdown;
        [System.NonSerialized] private GameObject m_Blocker;

        public RectTransform template { get { return m_Template; } set { m_Template = value; } }
        public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public List<OptionData> options
        {
            get { return m_Options.options; }
            set { m_Options.options = value; RefreshShownValue(); }
        }

        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || options.Count == 0) return;
                m_Value = Mathf.Clamp(value, 0, options.Count - 1);
                RefreshShownValue();
                m_OnValueChanged.Invoke(m_Value);
            }
        }

        public void RefreshShownValue()
        {
            var data = options.Count > 0 ? options[Mathf.Clamp(m_Value, 0, options.Count - 1)] : null;
            if (m_CaptionText != null) m_CaptionText.text = data != null && data.text != null ? data.text : "";
            if (m_CaptionImage != null)
            {
                m_CaptionImage.sprite = data != null ? data.image : null;
                m_CaptionImage.enabled = m_CaptionImage.sprite != null;
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            Show();
        }

        public void Show()
        {
            if (!IsActive() || !IsInteractable() || m_Dropdown != null || m_Template == null) return;
            var rootCanvas = GetComponentInParent<Canvas>();
            if (rootCanvas == null) return;
            rootCanvas = rootCanvas.rootCanvas;

            m_Template.gameObject.SetActive(true);
            m_Dropdown = CreateDropdownList(m_Template.gameObject);
            m_Dropdown.name = "Dropdown List";
            m_Dropdown.SetActive(true);
            var listRect = (RectTransform)m_Dropdown.transform;
            listRect.SetParent(m_Template.parent, false);
            var listCanvas = m_Dropdown.GetComponent<Canvas>() ?? m_Dropdown.AddComponent<Canvas>();
            listCanvas.overrideSorting = true;
            listCanvas.sortingOrder = 30000;
            if (m_Dropdown.GetComponent<GraphicRaycaster>() == null) m_Dropdown.AddComponent<GraphicRaycaster>();
            m_Template.gameObject.SetActive(false);

            var itemTemplate = m_Dropdown.GetComponentInChildren<DropdownItem>(true);
            // A template with no DropdownItem still opens an empty list and a blocker here;
            // Unity's Dropdown checks the template first, logs an error when it is not valid and
            // opens nothing.
            if (itemTemplate != null)
            {
                itemTemplate.gameObject.SetActive(true);
                var itemParent = itemTemplate.transform.parent;
                float itemHeight = itemTemplate.rectTransform != null ? itemTemplate.rectTransform.rect.height : 0f;
                for (int i = 0; i < options.Count; i++)
                {
                    var item = CreateItem(itemTemplate);
                    item.gameObject.SetActive(true);
                    item.transform.SetParent(itemParent, false);
                    item.name = "Item " + i + (options[i].text != null ? ": " + options[i].text : "");
                    if (item.text != null) item.text.text = options[i].text;
                    if (item.image != null)
                    {
                        item.image.sprite = options[i].image;
                        item.image.enabled = item.image.sprite != null;
                    }
                    // Items are only stepped down by the template item's height; Unity also
                    // resizes the list content to fit every item and moves the list so it stays
                    // inside the root canvas, which this stub does not do.
                    if (item.rectTransform != null)
                    {
                        var p = itemTemplate.rectTransform.anchoredPosition;
                        item.rectTransform.anchoredPosition = new Vector2(p.x, p.y - itemHeight * i);
                    }
                    if (item.toggle != null)
                    {
                        item.toggle.isOn = i == m_Value;
                        var toggle = item.toggle;
                        toggle.onValueChanged.AddListener(x => OnSelectItem(toggle));
                    }
                }
                itemTemplate.gameObject.SetActive(false);
            }
            m_Blocker = CreateBlocker(rootCanvas);
        }

        private GameObject CreateDropdownList(GameObject template)
        {
            return Instantiate(template);
        }

        protected virtual DropdownItem CreateItem(DropdownItem itemTemplate)
        {
            return Instantiate(itemTemplate);
        }

        // A full-screen click catcher just under the list; clicking it closes the list.
        private GameObject CreateBlocker(Canvas rootCanvas)
        {
            var blocker = new GameObject("Blocker", typeof(RectTransform));
            var rect = (RectTransform)blocker.transform;
            rect.SetParent(rootCanvas.transform, false);
            rect.anchorMin = Vector2.zero;
            rect.anchorMax = Vector2.one;
            rect.sizeDelta = Vector2.zero;
            rect.anchoredPosition = Vector2.zero;
            var canvas = blocker.AddComponent<Canvas>();
            canvas.overrideSorting = true;
            var listCanvas = m_Dropdown.GetComponent<Canvas>();
            canvas.sortingLayerID = listCanvas.sortingLayerID;
            canvas.sortingOrder = listCanvas.sortingOrder - 1;
            blocker.AddComponent<GraphicRaycaster>();
            var image = blocker.AddComponent<Image>();
            image.color = Color.clear;
            var button = blocker.AddComponent<Button>();
            button.onClick.AddListener(Hide);
            return blocker;
        }

        public void Hide()
        {
            // The list is destroyed at once here, while Unity's Dropdown fades it out over a short
            // time before destroying it.
            if (m_Dropdown != null) Destroy(m_Dropdown);
            if (m_Blocker != null) Destroy(m_Blocker);
            m_Dropdown = null;
            m_Blocker = null;
            Select();
        }

        private void Select()
        {
            if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
        }

        // The item's place among its siblings, less the template item that comes first.
        private void OnSelectItem(Toggle toggle)
        {
            if (!toggle.isOn) toggle.isOn = true;
            int selectedIndex = -1;
            var parent = toggle.transform.parent;
            var tr = toggle.transform;
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i) == tr)
                {
                    selectedIndex = i - 1;
                    break;
                }
            }
            if (selectedIndex < 0) return;
            value = selectedIndex;
            Hide();
        }

        protected override void OnDisable()
        {
            if (m_Dropdown != null) Destroy(m_Dropdown);
            if (m_Blocker != null) Destroy(m_Blocker);
            m_Dropdown = null;
            m_Blocker = null;
            base.OnDisable();
        }
    }
}
