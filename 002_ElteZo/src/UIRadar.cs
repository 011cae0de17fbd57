/*
 * Draws a filled four-cornered shape as a UI Graphic, each corner being a configured point scaled
 * toward the local origin by a value out of 100. Init sets the four points, allocates the arrays
 * and draws them at full size. ResetData later changes the values and color, and refresh marks the
 * graphic dirty so OnPopulateMesh rebuilds the mesh.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIRadar : Graphic {
    [SerializeField,Tooltip("顶点位置、颜色]")]
    private PointColor[] PointColorList = new PointColor[4];
    [System.Serializable]
    public class PointColor
    {
        [SerializeField,Tooltip("顶点位置]")]
        public Vector3 Point;
        public Color color;
    }
    private int nPointCount;
    private float[] values;

    private Vector3[] vertexes;
    private Color[] colors;

	protected override void Start ()
	{
		base.Start ();
	}

    public void Init(Vector3 v1, Vector3 v2, Vector3 v3, Vector3 v4, Color c) {
        // These lines write indexes 0 to 3, so PointColorList needs at least four entries.
        PointColorList[0].Point = v1;
        PointColorList[1].Point = v2;
        PointColorList[2].Point = v3;
        PointColorList[3].Point = v4;

        nPointCount = PointColorList.Length;
        if (nPointCount < 3) {
            Debug.LogError("雷达图顶点个数不少于3个");
            return;
        }

        values = new float[nPointCount];
        vertexes = new Vector3[nPointCount];
        colors = new Color[nPointCount];


        float[] value = new float[4];
        value[0] = 100;
        value[1] = 100;
        value[2] = 100;
        value[3] = 100;


        ResetData(value, c);
    }
    public void ResetData(float[] value, Color c)
    {
        // A shorter value array is ignored and the old shape stays; extra entries are unused.
        if (value.Length < values.Length)
        {
            return;
        }
        for (int i = 0; i < values.Length; i++)
        {
            this.values[i] = value[i];
        }
        refresh(c);
    }
    private void refresh(Color c)
    {
        for (int i = 0; i < PointColorList.Length; i++)
        {
            // A value of 50 places the corner halfway between the origin and its point.
            float v = this.values[i] / 100f;
            this.vertexes[i] = PointColorList[i].Point * v ;
            this.colors[i] = c;
        }
        this.SetAllDirty();
    }
	protected override void OnPopulateMesh (VertexHelper vh)
	{
		vh.Clear ();
		
        if (vh == null || vertexes == null || colors == null)
        {
            return;
        }

        vh.AddVert(vertexes[0], colors[0], Vector2.zero);
        vh.AddVert(vertexes[1], colors[1], new Vector2(1, 0));
        vh.AddVert(vertexes[2], colors[2], new Vector2(1, 1));
        vh.AddVert(vertexes[3], colors[3], new Vector2(0, 1));

        // Triangles fan out from vertex 0: with four vertices this adds (0,1,2) and (0,2,3).
        for (int i = 0; i < vh.currentVertCount - 2; i++)
        {
            vh.AddTriangle(0, i + 1, i + 2);
        }
    }
}
