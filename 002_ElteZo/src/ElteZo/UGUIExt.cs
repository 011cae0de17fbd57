/*
 * Appends each ArrayList entry as a Dropdown option after the existing ones, reusing the current
 * list. Entries that are not strings become options with null text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace ElteZo
{
    public static class UGUIExt
    {
        public static void AddDropDownStringOptions(Dropdown dropDown, ArrayList datas)
        {
            List<Dropdown.OptionData> options = dropDown.options;
            if (options == null)
            {
                options = new List<Dropdown.OptionData>();
            }
            for (int i = 0; i < datas.Count; i++)
            {
                options.Add(new Dropdown.OptionData(datas[i] as string));
            }
            dropDown.options = options;
        }
    }
}
