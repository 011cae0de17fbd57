/*
 * Plays a sprite-sheet animation on a quad by swapping its mesh each frame among copies whose UVs
 * select one tile of a uvAnimationTileX by uvAnimationTileY grid. Start calls InitMeshs, which
 * builds one mesh per tile plus an extra last mesh, or reuses the array built earlier for the same
 * mesh and material name. Update picks the tile from the elapsed time. The static table holds
 * these arrays and users counts the objects holding each one, so OnDestroy destroys the meshes
 * only for the last user.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UVanim : MonoBehaviour
{
    public int uvAnimationTileX = 4;
    public int uvAnimationTileY = 4;
    public float delayTime;
    public float framesPerSecond = 10.0f;
    public float realTime = -1;
    public bool loop = true;


    private float startTime;

    protected Vector2[] uvs;

    private Vector2 size;


    private Mesh[] meshes;
    private MeshFilter meshFilter;
    private string meshType;
    private static Hashtable table = new Hashtable();
    /// <summary>
    /// How many live objects use each shared mesh array; the last one destroyed frees it.
    /// </summary>
    private static Dictionary<string, int> users = new Dictionary<string, int>();
    private bool isPlay = true;


    private int i1 = 1;
    private int i2 = 2;
    private int i4 = 3;
    private int i3;


    public float TimeLen
    {
        get
        {
            // Otherwise the length is the delay plus one frame per tile plus one more: a 4 by 4
            // grid at 10 fps with no delay gives 1.7 s.
            if (realTime > 0) return realTime;
            else
                return delayTime + 1 / framesPerSecond * (uvAnimationTileX * uvAnimationTileY + 1);
        }
    }

    private void OnEnable()
    {
        // Re-enabling restarts the animation from the first tile after delayTime.
        startTime = Time.time + delayTime;
        isPlay = true;
    }
    

    void Start()
    {
        meshFilter = GetComponent<MeshFilter>();
        if (meshFilter == null)
        {
            return;
        }
        InitMeshs();

        if (meshes != null && meshes.Length > 0)
        {
            meshFilter.mesh = meshes[0];
        }

    }

    // 只适用于平面uv的动画，只会拉伸，不会旋转
    void InitMeshs()
    {
        Mesh mesh = meshFilter.sharedMesh;
        if (mesh == null)
        {
            return;
        }

        // Key used to share meshes in the static table; it is also removed from that table when
        // the last object using it is destroyed.
        meshType = mesh.name + GetComponent<Renderer>().sharedMaterial.name;
        if (table.ContainsKey(meshType))
        {
            // A second object with the same key reuses the array and skips the UV setup below.
            meshes = (Mesh[])table[meshType];
            users[meshType]++;
        }
        else
        {
            size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
            int n = uvAnimationTileX * uvAnimationTileY + 1; // 最后一个是原始uv的mesh
            meshes = new Mesh[n];
            table.Add(meshType, meshes);
            users[meshType] = 1;
            //需要挂载在 quad、由plane透出的平面上
            uvs = meshFilter.sharedMesh.uv;
            if (uvs.Length != 4 && uvs.Length != 8)
            {
                Debug.LogError("animTX不能挂载在非quad上！    " + gameObject.name);
            }

            //outVertices 顶点按照以下数值排列  uv.x * 2 + uv.y     该值越小越靠左上	
            //1,2,4,5
            //1,2,3,4
            //0,1,2,3
            //0,1,3,4


            float[] value = new float[4];
            // The first four UVs are ranked by x*2+y; for a standard quad, (0,0), (0,1), (1,0) and
            // (1,1) score 0, 1, 2 and 3, so the lowest becomes corner i1 and the highest becomes
            // corner i2.
            float maxValue = float.MinValue;
            float minValue = float.MaxValue;
            int maxIndex = -1;
            int minIndex = -1;

            int t = uvs.Length;
            for (int i = 0; i < t && i < value.Length; i++)
            {
                float vv = uvs[i].x * 2 + uvs[i].y;
                value[i] = vv;
                if (maxValue < vv)
                {
                    maxValue = vv;
                    maxIndex = i;
                }
                if (minValue > vv)
                {
                    minValue = vv;
                    minIndex = i;
                }
            }

            i1 = minIndex;
            i2 = maxIndex;


            maxIndex = -1;
            minIndex = -1;
            // The two middle scores give the other corners: the larger, (1,0) in that example,
            // becomes i3 and the smaller, (0,1), becomes i4.
            for (int i = 0; i < t && i < value.Length; i++)
            {
                if (value[i] < maxValue && value[i] > minValue)
                {
                    if (maxIndex == -1)
                    {
                        maxIndex = i;
                    }
                    else
                        minIndex = i;
                }
            }

            if (value[maxIndex] > value[minIndex])
            {
                i3 = maxIndex;
                i4 = minIndex;

            }
            else
            {
                i4 = maxIndex;
                i3 = minIndex;
            }



            for (int i = 0; i < n - 1; i++)
            {
                // Each copy gets the UVs of tile i; assigning mesh.uv copies the shared uvs array,
                // so the next call can overwrite it.
                meshes[i] = Instantiate(mesh);
                meshes[i].uv = UpdateUV(i);
            }
            // The extra last mesh has the UVs of its first four vertices set to one constant;
            // Update shows it when a non-looping animation ends.
            Mesh dm = Instantiate(mesh);
            uvs[0].x = 2147483647;
            uvs[0].y = 2147483647;
            uvs[1].x = 2147483647;
            uvs[1].y = 2147483647;
            uvs[2].x = 2147483647;
            uvs[2].y = 2147483647;
            uvs[3].x = 2147483647;
            uvs[3].y = 2147483647;
            dm.uv = uvs;
            meshes[n - 1] = dm;
        }
    }


    private Vector2[] UpdateUV(int index)
    {
        // Tiles are numbered row by row from the top: in a 4 by 4 grid, index 5 is column 1, row
        // 1, so uv1 = (0.25, 0.5) and the tile spans x 0.25 to 0.5 and y 0.5 to 0.75.
        int u = index % uvAnimationTileX;
        int v = index / uvAnimationTileX;

        Vector2 uv1 = new Vector2((float)u * size.x, 1.0f - size.y - (float)v * size.y);
        uvs[i1].x = uv1.x;
        uvs[i1].y = uv1.y;

        uvs[i2].x = uv1.x + size.x;
        uvs[i2].y = uv1.y + size.y;

        uvs[i3].x = uv1.x + size.x;
        uvs[i3].y = uv1.y;

        uvs[i4].x = uv1.x;
        uvs[i4].y = uv1.y + size.y;

        // A mesh with eight UVs gets the same corners written into its second set of four.
        if (uvs.Length == 8)
        {
            uvs[i1 + 4].x = uv1.x;
            uvs[i1 + 4].y = uv1.y;

            uvs[i2 + 4].x = uv1.x + size.x;
            uvs[i2 + 4].y = uv1.y + size.y;

            uvs[i3 + 4].x = uv1.x + size.x;
            uvs[i3 + 4].y = uv1.y;

            uvs[i4 + 4].x = uv1.x;
            uvs[i4 + 4].y = uv1.y + size.y;
        }

        return uvs;
    }


    void Update()
    {
        if (meshFilter == null || meshes == null)
        {
            return;
        }
        if (Time.time >= startTime)
        {
            // The frame is the elapsed time times framesPerSecond, rounded: 0.46 s at 10 fps gives
            // 5.
            int i = Mathf.RoundToInt((Time.time - startTime) * framesPerSecond);
            if (isPlay)
            {
                i = i % (uvAnimationTileX * uvAnimationTileY);
                meshFilter.mesh = meshes[i];
            }
            // In a 4 by 4 grid the last tile is 15; reaching it switches to the extra mesh and
            // stops further tile changes.
            if (!loop && i + 1 == uvAnimationTileX * uvAnimationTileY)
            {
                meshFilter.mesh = meshes[uvAnimationTileX * uvAnimationTileY];
                isPlay = false;
            }
        }
    }

    public void OnDestroy()
    {
        // Only the last object using the shared meshes removes the entry and destroys them.
        if (this.meshes != null && --users[meshType] == 0)
        {
            if (table.ContainsKey(meshType))
            {
                table.Remove(meshType);
            }

            foreach (Mesh mesh in this.meshes)
            {
                Object.DestroyImmediate(mesh);
            }
            this.meshes = null;
        }
        this.meshFilter = null;
    }
}
