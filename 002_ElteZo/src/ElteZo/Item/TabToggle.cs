/*
 * Tab button view whose off-state and on-state name labels and red-dot object are bound through
 * UIObject attributes; SetName writes both labels, and GetName reads the on-state label, returning
 * an empty string when it or its Text is missing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo.Item
{
public class TabToggle : YMUIBehaviour
{
    [UIObject("TextOff-Name")]
    public GameObject nameTextOffGo { get; set; }
    [UIObject("TextOn-Name")]
    public GameObject nameTextOnGo { get; set; }
    [UIObject("RedPoint")]
    public GameObject redPointGo { get; set; }

    public void SetName(string name)
    {
        nameTextOffGo.GetComponent<Text>().text = name;
        nameTextOnGo.GetComponent<Text>().text = name;
    }

    public string GetName()
    {
        string name = "";
        if(nameTextOnGo!=null && nameTextOnGo.GetComponent<Text>() != null)
        {
            name = nameTextOnGo.GetComponent<Text>().text;
        }
        return name;
    }

    public void SetRedPointVisible(bool isVisible)
    {
        redPointGo.SetActive(isVisible);
    }

}
}
