/*
 * Fades the object's opacity from _from to _to over _time with a cubic ease-in, through a
 * CCNodeRGBA bound to this GameObject. When the fade ends it turns on raycastTarget of the Image.
 * While isExuteInPrefab is set, the fade starts in Start and on every later enable; StartFade runs
 * one on request and clears that flag.
 */
using UnityEngine;
using FramePlugins;
using ObneBex;
using System;
using UnityEngine.UI;
namespace FennoDor.UIBase
{
    public class UIImageAlphaEffect : MonoBehaviour
    {
        public float _time = 0.5f;
        public byte _from;
        public byte _to = 128;
        public bool isExuteInPrefab = true;
        CCNodeRGBA nodeTime = new CCNodeRGBA();
        Action<CCNode> _actionEnd;
        bool _started;
        void OnEnable()
        {
            nodeTime.CombineGameObject(gameObject);
            nodeTime.Opacity = _from;
            _actionEnd = ActionEnd;
            // _started keeps the first enable, which comes before Start, from starting a second
            // fade. Later enables stop any running action and restart from _from.
            if (_started && isExuteInPrefab)
            {
                nodeTime.StopAllActions();
                RunFadeAction();
            }
        }

        void Start()
        {
            _started = true;
            if (isExuteInPrefab)
            {
                RunFadeAction();
            }
        }

        void RunFadeAction()
        {
            CCEaseCubicIn inA = new CCEaseCubicIn(new CCFadeTo(_time, _to));
            CCCallFuncN cb = new CCCallFuncN(_actionEnd);
            CCSequence seq = new CCSequence(inA, cb);
            nodeTime.RunAction(seq);
        }

        void ActionEnd(CCNode node)
        {
            // Unity's overloaded equality makes this true once the component is destroyed, so a
            // callback that arrives late does nothing.
            if (this == null || gameObject == null) return;
            Image m = gameObject.GetComponent<Image>();
            if (m)
            {
                m.raycastTarget = true;
            }
        }

        void OnDestroy()
        {
            if (nodeTime != null)
                nodeTime.StopAllActions();
        }

        public void StartFade(float time, byte to, byte from = 0)
        {
            _from = from;
            _to = to;
            _time = time;
            isExuteInPrefab = false;
            RunFadeAction();
        }

    }
}
