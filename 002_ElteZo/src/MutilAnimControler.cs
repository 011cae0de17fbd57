/*
 * Layers a blink on skin animations: while layer 0 plays a state named in skinAnimNames, Update
 * sets the animConditionName bool once a random deadline passes, and LateUpdate clears it every
 * frame so it acts as a one-frame pulse.
 */
using UnityEngine;

public class MutilAnimControler : MonoBehaviour
{
    public Animator animator;

    public string[] skinAnimNames; // 皮肤对应的动画名字

    public string animConditionName = "blink";
    public float min_interval_time = 2f; // 眨眼最小间隔时间
    public float max_interval_time = 4f; // 眨眼最大间隔时间

    /// <summary>
    /// Starts true so the first frame in a matching state blinks at once.
    /// </summary>
    private bool blink = true;
    private float next_blink_time;

    void Start()
    {
        animator = GetComponent<Animator>();
        next_blink_time = Time.time;
    }

    // 将眨眼动画与当前动画结合
    void Update()
    {
        if (animator == null) return;

        for (int i = 0; i < skinAnimNames.Length; i++)
        {
            var stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            if (stateInfo.IsName(skinAnimNames[i]))
            {
                if (Time.time > next_blink_time)
                {
                    blink = true;
                }
                if (blink)
                {
                    // At time 10 with range 2–4, a draw of 3 schedules the next blink at 13.
                    float next_interval_time = Random.Range(min_interval_time, max_interval_time);
                    next_blink_time = Time.time + next_interval_time;
                    animator.SetBool(animConditionName, true);
                    blink = false;
                }
            }
        }
    }

    void LateUpdate()
    {
        if (animator == null) return;
        // Runs after Update each frame, so the bool stays set for one frame only.
        animator.SetBool(animConditionName, false);
    }
}
