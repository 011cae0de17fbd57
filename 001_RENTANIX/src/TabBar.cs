/*
 * Links Toggles to panels by index, so the panel of the tab that is on is active and the other
 * panels are inactive. Init puts each tab without a group into the ToggleGroup that
 * RENTANIXTool.GetComponent returns for this object, and shows the panel of whichever tab starts
 * on. TabOnValueChanged then updates the panels and raises onChanged whenever a tab turns on.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RENTANIX
{
	public class TabBar : GBehaviour
	{
		[SerializeField] private Toggle[] _tabs;
		[SerializeField] private Transform[] _panels;
		private int _index;
		public UEvent<int> onChanged = new UEvent<int>();
		public int selectIndex
        {
			get { return _index; }
			set
            {
				if(_index != value)
                {
					// Out-of-range or null tabs are ignored; turning a tab on lets its toggle
					// callback update the panels and the event.
					if(_tabs.Length > value && value >=0 && _tabs[value] != null )
					{
						_index  = value;
						_tabs[_index].isOn = true;
					}
				}
			}
        }
		protected override void Init()
		{
			base.Init();
			ToggleGroup _group = null;
			for(var i = 0 ; i < _tabs.Length ; i ++)
			{
				var tab = _tabs[i];
                tab.onValueChanged.AddListener(TabOnValueChanged);
				if(tab.group == null)
				{
					if(_group == null)
					{
						_group = RENTANIXTool.GetComponent<ToggleGroup>(this.gameObject);
					}
					tab.group = _group;
				}
				if(_panels.Length > i)
				{
					var panel = _panels[i];
					if(panel != null)
					{
						if(_tabs.Length > i && tab.isOn)
						{
							panel.gameObject.SetActive(true);
							_index = i;
						}
						else
						{
							panel.gameObject.SetActive(false);
						}
					}
				}
			}
		}
		private void TabOnValueChanged(bool value)
		{
			// Only turn-on events count, because a group switch also sends false for the tab
			// turned off.
			if(value)
			{
				for(var i = 0 ; i < _panels.Length ; i ++)
				{
					var panel = _panels[i];
					if(panel != null)
					{
						if(_tabs.Length > i && _tabs[i].isOn)
						{
							panel.gameObject.SetActive(true);
							_index = i;
						}
						else
						{
							panel.gameObject.SetActive(false);
						}
					}
				}
				onChanged.Invoke(_index);
			}
		}
	}
}
