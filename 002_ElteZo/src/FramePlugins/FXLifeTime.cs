/*
 * Destroys its GameObject lifeTime seconds after Start, but only if autoDestory is still true when
 * Start runs.
 */
namespace FramePlugins
{
using System.Collections;
using UnityEngine;

public class FXLifeTime : MonoBehaviour
{
    public bool autoDestory = true;
    public float lifeTime = 10;
    void Start()
    {
        if (autoDestory)
            StartCoroutine(DelayedDestroy());
    }

    protected IEnumerator DelayedDestroy()
    {
        yield return new WaitForSeconds(lifeTime);
        Destroy(this.gameObject);
    }

}
}
