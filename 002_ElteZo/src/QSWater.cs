/*
 * Feeds shared wave settings to every material on this object's child renderers, and also runs in
 * the editor.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class QSWater : MonoBehaviour
{
    public float waveSpeed = 1;
    public float waveSize = 1;
    public float specularExp = 16;
    public float waveDir;
    List<Material> mats = new List<Material>();
    // Use this for initialization
    void Start()
    {
        Renderer[] r = GetComponentsInChildren<Renderer>();
        for (int i = 0; i < r.Length; i++)
        {
            // Collects shared materials, so each SetVector call changes every object using them. A
            // material shared by several renderers appears once per renderer.
            mats.AddRange(r[i].sharedMaterials);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Packed as direction, specular exponent, speed and size in xyzw.
        Vector4 pp = new Vector4(waveDir, specularExp, waveSpeed, waveSize);
        for (int i = 0; i < mats.Count; i++)
        {
            mats[i].SetVector("WavePara",pp);

        }
    }

}
