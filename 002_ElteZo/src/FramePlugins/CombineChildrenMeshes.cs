/*
 * At Start, merges the meshes of every MeshFilter found on this object and its children into one
 * new mesh on a new root-level object, and hides the source objects. The merged object uses the
 * first non-null shared material it finds for the whole mesh.
 */
namespace FramePlugins
{
using UnityEngine;

public class CombineChildrenMeshes : MonoBehaviour
{
    protected GameObject combineGameObj;
    void Start()
    {
        CombineMeshs();
    }

    void CombineMeshs()
    {
        MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
        CombineInstance[] combines = new CombineInstance[meshFilters.Length];
        Material combineMat = null;
        for (int i = 0; i < meshFilters.Length; i++)
        {
            combines[i].mesh = meshFilters[i].mesh;
            // localToWorldMatrix bakes each part's world placement into the merged vertices. The
            // new object sits at the origin with no parent, so it reproduces the original layout.
            combines[i].transform = meshFilters[i].transform.localToWorldMatrix;
            meshFilters[i].gameObject.SetActive(false);
            if (combineMat == null)
            {
                combineMat = meshFilters[i].GetComponent<MeshRenderer>().sharedMaterial;
            }
        }

        Mesh mesh = new Mesh();
        mesh.CombineMeshes(combines);
        combineGameObj = new GameObject("combineGameObj");
        combineGameObj.AddComponent<MeshFilter>().mesh = mesh;
        combineGameObj.AddComponent<MeshRenderer>().material = combineMat;
    }

}
}
