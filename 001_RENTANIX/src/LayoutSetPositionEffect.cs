using DG.Tweening;
using RENTANIX;
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// While enabled, it tweens children of the BaseLayout on this object instead of placing them
    /// at once.
    /// </summary>
    public class LayoutSetPositionEffect : MonoBehaviour
    {
        public float duration = 0.5f;
        public UEvent onComplete = new UEvent();
        int tweenCount = 0;

        BaseLayout layout;
        protected virtual void Awake()
        {
            layout = GetComponent<BaseLayout>();
        }
  
        void SetPositionEffect(Transform target, Vector3 pos)
        {
            // Only a real move starts a tween and counts toward completion. If nothing moves,
            // onComplete does not fire.
            if (target.localPosition != pos)
            {
                tweenCount++;
                target.DOLocalMove(pos, duration).SetId(this).OnComplete(MoveTweenCompltete);
            }
        }
        protected void OnEnable()
        {
            layout.SetPosition = SetPositionEffect;
        }

        protected void OnDisable()
        {
            // The default setter always comes back. If tweens are still running, they are stopped
            // and the layout refreshes so children snap to their end positions. Completion is then reported.
            layout.SetPosition = layout.DefautSetPositionFun;
            if (tweenCount > 0)
            {
                tweenCount = 0;
                DOTween.Kill(this);
                layout.Refresh();
                MoveOnCompltete();
            }
        }

        void MoveTweenCompltete()
        {
            tweenCount--;
            // onComplete fires once, when the last running tween ends.
            if (tweenCount<=0)
            {
                MoveOnCompltete();
            }
        }

        void MoveOnCompltete()
        {
            tweenCount = 0;
            onComplete.Invoke();
        }
      
    }
}
