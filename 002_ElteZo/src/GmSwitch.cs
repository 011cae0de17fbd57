/*
 * Each click of btn_gm flips obj_gmPanel between active and inactive; both fields need setting
 * before Start runs.
 */
using UnityEngine;
using UnityEngine.UI;
public class GmSwitch : MonoBehaviour
{
    public Button btn_gm;

    public GameObject obj_gmPanel;
    // Use this for initialization
    void Start()
    {
        btn_gm.onClick.AddListener(OnClick_gm);
    }
    void OnClick_gm()
    {
        obj_gmPanel.SetActive(!obj_gmPanel.activeSelf);
    }

}
