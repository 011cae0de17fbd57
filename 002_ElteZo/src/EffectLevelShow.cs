/*
 * On Awake, deactivates child objects by name according to the device level. Level 3 keeps
 * everything, level 2 hides objects whose names contain "high", level 1 hides those containing
 * "middle" or "high", and other levels hide nothing. SearchChild collects matches depth-first, and
 * Awake deactivates them afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectLevelShow : MonoBehaviour
{
    const string highNode = "high";
    const string middleNode = "middle";

    private void Awake()
    {
        if (MelteNo.MelteNoSystem.Instance.deviceLevel == 3) 
            return;
        List<Transform> list = new List<Transform>();
        SearchChild(transform, list);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].gameObject.SetActive(false);
        }
    }

    void SearchChild(Transform root, List<Transform> findList)
    {
        int deviceLevel = MelteNo.MelteNoSystem.Instance.deviceLevel;

        int childCount = root.childCount;
        for (int i = 0; i < childCount; i++)
        {

            Transform child = root.GetChild(i);
            if (deviceLevel == 1)
            {
                if (child.name.Contains(middleNode) || child.name.Contains(highNode))
                {
                    findList.Add(child);
                    // A matched child is not searched further, because deactivating it already
                    // hides its descendants.
                    continue;
                }

            }
            else if (deviceLevel == 2)
            {
                if (child.name.Contains(highNode)) 
                {
                    findList.Add(child);
                    continue;
                }
            }

            SearchChild(child, findList);
        }
    }
}
