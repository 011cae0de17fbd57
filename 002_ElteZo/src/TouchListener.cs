/*
 * Caches the component's Transform in a public, Inspector-hidden field during Awake.
 */
using UnityEngine;

public class TouchListener : MonoBehaviour {
    [HideInInspector]
    public Transform myTransform;

    void Awake() {
        this.myTransform = this.transform;
    }
}
