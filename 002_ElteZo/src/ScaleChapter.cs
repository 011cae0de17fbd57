/*
 * Scales every child not named name by distance from a centre line equal to the parent's negated
 * y, recomputing only when the parent moves. Example: parent y -200, own y 867 gives 1.2 -
 * 667/1334 = 0.7.
 */
using UnityEngine;

public class ScaleChapter : MonoBehaviour
{

    Transform tra_parent;
    Vector3 pos_record;
    float scale = 0;
    float center_y;
    void Start()
    {
        tra_parent = transform.parent;
    }

    // Update is called once per frame
    void Update()
    {
        if (pos_record != tra_parent.localPosition)
        {
            pos_record = tra_parent.localPosition;
            center_y = tra_parent.localPosition.y * -1;
            scale = 1.2f - Mathf.Abs((transform.localPosition.y - center_y) / 1334);

            // Beyond 1.2 × 1334 from the centre the scale is zero or less, so children keep their
            // last scale.
            if (scale > 0)
            {
                foreach (Transform item in transform)
                {
                    if (item.name != "name")
                    {
                        item.localScale = Vector3.one * scale;
                    }
                }
            }
        }

    }
}
