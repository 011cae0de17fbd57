/*
 * Builds a flat grid mesh with a runtime material on the Unlit/ScrollPanel shader and animates its
 * _Progress value, fading a set of CanvasGroup children in stages as it goes. SetValue picks the
 * direction: a target of 1 rolls up from 0 and fades the labels out, and any other target unfolds
 * from 1 and fades them in. Update eases progress toward the target each frame and runs the
 * matching fade. Awake looks up the named children and zeroes their alpha, so those children must
 * exist when the object wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollPlanes : MonoBehaviour
{
    public Texture2D texture;
    public Texture2D texture2;
    //方格的横向数量
    public int sizeX = 0;
    //方格的纵向数量
    public int sizeY = 0;
    public float radius;
    private Material m_Material;
    public float ScrollSpeed = 0.1f;
    public float ViewSpeed = 0.2f;
    public float TipSpeed = 0.3f;
    public float TitleAndDesc_Show_Speed = 0.1f;
    public float TitleAndDesc_Hide_Speed = 0.3f;
    public float CloseBtnShowSpeed = 0.3f;

    CanvasGroup mTitle_text;
    CanvasGroup mDesc_text;
    CanvasGroup mProgressTip;
    CanvasGroup mLine_img;
    CanvasGroup mAwardTip_text;
    CanvasGroup mCloseBtn;
    CanvasGroup mView;
    private bool mIsFirst;
    void Start()
    {
        // Vertices are laid out row by row at index y * sizeX + x. sizeX and sizeY need to be at
        // least 2, because each one is divided by itself minus one.
        Vector3[] vertices = new Vector3[sizeX * sizeY];
        Vector2[] uv = new Vector2[sizeX * sizeY];
        for (int y = 0; y < sizeY; y++)
        {
            for (int x = 0; x < sizeX; x++)
            {
                // x spans 0 to 10 and z spans 0 to 10 * sizeY / sizeX, e.g. a 20 by 10 grid of
                // points gives a 10 by 5 plane; UVs span 0 to 1 both ways.
                vertices[y * sizeX + x] = new Vector3((10f * x) / (sizeX - 1), 0, 10 * y * ((float)sizeY / (float)sizeX) / (sizeY - 1));
                uv[y * sizeX + x] = new Vector2((1f * x) / (sizeX - 1), (1f * y) / (sizeY - 1));
            }
        }
        Mesh mesh = new Mesh();
        mesh.vertices = vertices;
        mesh.triangles = GetTriangles();
        mesh.uv = uv;
        gameObject.AddComponent<MeshFilter>().mesh = mesh;
        m_Material = new Material(Shader.Find("Unlit/ScrollPanel"));
        m_Material.SetTexture("_MainTex", texture);
        m_Material.SetTexture("_SecTex", texture2);
        m_Material.SetFloat("_Radius", radius);
        // Matches the mesh's x extent of 10.
        m_Material.SetFloat("_MaxX", 10f);
        gameObject.AddComponent<MeshRenderer>().material = m_Material;

        Vector3[] v = GetComponent<MeshFilter>().mesh.vertices;

        mIsFirst = true;
        // Hidden until the first Update sets _Progress and turns it on.
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        InitAlpha();
    }

    void FindComponent()
    {
        mTitle_text = transform.Find("Title_text").GetComponent<CanvasGroup>();
        mDesc_text = transform.Find("Desc_text").GetComponent<CanvasGroup>();
        mProgressTip = transform.Find("ProgressTip").GetComponent<CanvasGroup>();
        mLine_img = transform.Find("Line_img").GetComponent<CanvasGroup>();
        mAwardTip_text = transform.Find("AwardTip_text").GetComponent<CanvasGroup>();
        mCloseBtn = transform.Find("Close").GetComponent<CanvasGroup>();
        mView = transform.Find("view").GetComponent<CanvasGroup>();
    }
    int[] GetTriangles()
    {
        int p = 0;
        // Two triangles per grid cell, six indices each; with sizeX 3 the first cell yields 0,3,1
        // and 3,4,1.
        int[] result = new int[(sizeX - 1) * (sizeY - 1) * 6];
        for (int y = 0; y < sizeY - 1; y++)
        {
            for (int x = 0; x < sizeX - 1; x++)
            {
                result[p++] = (y * sizeX + x);
                result[p++] = ((y + 1) * sizeX + x);
                result[p++] = (y * sizeX + x + 1);
                result[p++] = ((y + 1) * sizeX + x);
                result[p++] = ((y + 1) * sizeX + x + 1);
                result[p++] = (y * sizeX + x + 1);
            }
        }
        return result;
    }

    void Awake()
    {
        FindComponent();
        InitAlpha();
    }
    public void SetValue(float value)
    {
        FindComponent();
        mEndValue = value;
        canvasGroup = transform.GetComponent<CanvasGroup>();
        // Progress restarts from the opposite end: a target of 1 starts at 0, and anything else
        // starts at 1.
        if (value == 1)
        {
            mStartValue = 0;
        }
        else
        {
            mStartValue = 1;
        }
        // Any target other than 0 hides the close button at once; Unfold turns it back on once the
        // view is nearly opaque.
        if (value != 0)
        {
            mCloseBtn.gameObject.SetActive(false);
        }
    }
    private float mProgress;
    private float mStartValue;
    private float mEndValue;
    private bool mIsStart;
    private CanvasGroup canvasGroup;
    private float _mStartValue;
    void Update()
    {
        if (mIsFirst)
        {
            // Lerp with t = 1 returns the target outright, so the first Update sets progress to 1,
            // clears mIsFirst and shows the mesh.
            _mStartValue = Mathf.Lerp(_mStartValue, 1, 1f);
            m_Material.SetFloat("_Progress", _mStartValue);

            if (_mStartValue >= 0.9f)
            {
                mIsFirst = false;
                gameObject.GetComponent<MeshRenderer>().enabled = true;
            }
        }
        else {
            // Eases a fixed fraction of the remaining distance per frame, so the speed depends on
            // frame rate: with ScrollSpeed 0.1, going from 1 toward 0 gives 0.9, 0.81, 0.729.
            mStartValue = Mathf.Lerp(mStartValue, mEndValue, ScrollSpeed);
            m_Material.SetFloat("_Progress", mStartValue);

            // Until SetValue is called, mEndValue is 0, so the unfold branch runs.
            if (mEndValue == 1)
            {
                rollUp();
            }
            else
            {
                Unfold();
            }
        }
    }

    private void Unfold()
    {
        if (!mIsFirst)
        {
            mTitle_text.alpha = Mathf.Lerp(mTitle_text.alpha, 1, TitleAndDesc_Hide_Speed);
            mDesc_text.alpha = Mathf.Lerp(mDesc_text.alpha, 1, TitleAndDesc_Hide_Speed);
            // Each stage starts only after the one before passes its threshold: description 0.6,
            // award tip 0.95, view 0.99.
            if (mDesc_text.alpha >= 0.6f)
            {
                mProgressTip.alpha = Mathf.Lerp(mProgressTip.alpha, 1, TipSpeed);
                mLine_img.alpha = Mathf.Lerp(mLine_img.alpha, 1, TipSpeed);
                mAwardTip_text.alpha = Mathf.Lerp(mAwardTip_text.alpha, 1, TipSpeed);

                if (mAwardTip_text.alpha >= 0.95f)
                {
                    mView.alpha = Mathf.Lerp(mView.alpha, 1, ViewSpeed);
                    if (mView.alpha >= 0.99f)
                    {
                        mCloseBtn.alpha = Mathf.Lerp(mCloseBtn.alpha, 1, CloseBtnShowSpeed);
                        mCloseBtn.gameObject.SetActive(true);
                    }
                }
            }
        }
    }
    //收起
    private void rollUp()
    {
        if (!mIsFirst)
        {
            mCloseBtn.alpha = Mathf.Lerp(mCloseBtn.alpha, 0, 0.5f);
            // The close button is deactivated on the first frame of rolling up, before its fade
            // has any visible effect.
            mCloseBtn.gameObject.SetActive(false);
            mView.alpha = Mathf.Lerp(mView.alpha, 0, ViewSpeed);
            // Stages run in reverse: the tips fade once the view drops to 0.4, and the title and
            // description once the award tip drops to 0.1.
            if (mView.alpha <= 0.4f)
            {
                mProgressTip.alpha = Mathf.Lerp(mProgressTip.alpha, 0, TipSpeed);
                mLine_img.alpha = Mathf.Lerp(mLine_img.alpha, 0, TipSpeed);
                mAwardTip_text.alpha = Mathf.Lerp(mAwardTip_text.alpha, 0, TipSpeed);

                if (mAwardTip_text.alpha <= 0.1f)
                {
                    mTitle_text.alpha = Mathf.Lerp(mTitle_text.alpha, 0, TitleAndDesc_Show_Speed);
                    mDesc_text.alpha = Mathf.Lerp(mDesc_text.alpha, 0, TitleAndDesc_Show_Speed);
                }
            }
        }
    }
    //初始化所有标签的透明度
    private void InitAlpha()
    {
        mCloseBtn.alpha = 0;
        mView.alpha = 0;
        mProgressTip.alpha = 0;
        mLine_img.alpha = 0;
        mAwardTip_text.alpha = 0;
        mTitle_text.alpha = 0;
        mDesc_text.alpha = 0;
    }
    public void ShowScrollImg()
    {
        gameObject.GetComponent<MeshRenderer>().enabled = true;
    }
}
