/*
 * Hides its GameObject timeLength seconds after every enable, using a wait coroutine started from
 * OnEnable.
 */
namespace FramePlugins
{
using System.Collections;
using UnityEngine;

public class AutoDeactive : MonoBehaviour
{
    public float timeLength = 10;
    protected IEnumerator WaitDeactive()
    {
        yield return new WaitForSeconds(timeLength);
        this.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        StartCoroutine(WaitDeactive());
    }
}
}
