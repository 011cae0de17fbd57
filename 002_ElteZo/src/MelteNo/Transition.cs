/*
 * Implements ITransition as a stage transition that draws nothing itself but loads and retains
 * three UI prefabs and passes stage steps on to subscribers. Initialize starts the three loads and
 * sets Loaded once all of them are in. NotifyStageStep stores the step and forwards it to the
 * handler chain. Hide disposes the tracked pop layouts and raises STAGE_STEP_HIDE. Handlers can be
 * added through EventRaise or AddEventRaise, whose returned key is the delegate itself and must be
 * handed back to RemoveEventRaise.
 */
using FennoDor.PopPanel;
using ElteZo.Item;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FennoDor.Window;
using ElteZo;

namespace MelteNo
{
    public class Transition : ITransition
    {
        public STAGE_STEP CurStep { get; set; }

        private TransitionHandler _transitionHandler;
        /// <summary>
        /// Adding to an empty handler and removing a handler that was never added both behave like
        /// plain delegate combine and remove.
        /// </summary>
        public event TransitionHandler EventRaise
        {
            add
            {
                if (_transitionHandler == null)
                    _transitionHandler = value;
                else
                    _transitionHandler += value;
            }
            remove
            {
                _transitionHandler -= value;
            }
        }
        /// <summary>
        /// The delegate itself is returned as the key. RemoveEventRaise casts it back, so passing
        /// any other object type throws InvalidCastException.
        /// </summary>
        public object AddEventRaise(TransitionHandler action)
        {
            this.EventRaise += action;
            return action;
        }
        public void RemoveEventRaise(object key)
        {
            TransitionHandler action = (TransitionHandler)key;
            this.EventRaise -= action;
        }

        public bool Loaded { get; set; }
        public bool Enable { get; set; }
        string ITransition.txtContent { get; set; }
        bool ITransition.OnlyNeedRealyTime { get; set; }
        float ITransition.ShowAnimTime
        {
            get
            {
                return 0f;
            }
        }

        /// <summary>
        /// Always reports true, and any value assigned is ignored.
        /// </summary>
        public bool IsPrepared
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

        /// <summary>
        /// Hide disposes each layout in this list and then empties it.
        /// </summary>
        List<PopLayout> popLayoutList = new List<PopLayout>();
        LoadedAsset matchTransitionAsset;
        LoadedAsset matchTransitionVS;
        LoadedAsset transitionAsset;

        ~Transition()
        {
        }

        /// <summary>
        /// Each load is retained through ExtendRefCounter and reports back through OnResLoaded. The
        /// coroutine ends without waiting for the loads, so Loaded may still be false when it
        /// finishes.
        /// </summary>
        public IEnumerator Initialize()
        {
            IAssetService assetService = Services.GetService<IAssetService>();
            matchTransitionAsset = assetService.LoadAsset<GameObject>(
                "prefab/ui/transition/match_transition_panel",
                "match_transition_panel", OnResLoaded);
            ExtendRefCounter.Retain(matchTransitionAsset);

            matchTransitionVS = assetService.LoadAsset<GameObject>(
               "prefab/ui/transition/match_transition_vs",
               "match_transition_vs", OnResLoaded);
            ExtendRefCounter.Retain(matchTransitionVS);

            transitionAsset = assetService.LoadAsset<GameObject>(
               "prefab/ui/transition/transition_panel",
               "transition_panel", OnResLoaded);
            ExtendRefCounter.Retain(transitionAsset);
            OnResLoaded(null, null);
            

            yield break;
        }

        private void OnResLoaded(GameObject go, string assetBundleName)
        {
            // The check runs after each load, and Loaded becomes true only when all three assets
            // are loaded. Assets that load synchronously before all three fields are assigned see
            // nulls and are skipped, but the check runs once more after all three are assigned.
            if (transitionAsset != null && transitionAsset.IsLoaded && matchTransitionAsset != null && matchTransitionAsset.IsLoaded&&
                matchTransitionVS != null && matchTransitionVS.IsLoaded)
            {
                Loaded = true;
            }
        }

        public void Show()
        {
        }

        public void Hide()
        {
            for (int i = 0; i < popLayoutList.Count; i++)
                popLayoutList[i].dispose();

            popLayoutList.Clear();
            // Subscribers receive STAGE_STEP_HIDE only after the layouts are disposed.
            if (_transitionHandler != null)
            {
                _transitionHandler(STAGE_STEP.STAGE_STEP_HIDE);
            }
        }
        //回调，用于接收切换状态显示与隐藏
        public void NotifyStageStep(STAGE_STEP step)
        {
            // The step is stored before any handler runs, so handlers that read CurStep see the
            // new value. Since Show is empty, STAGE_STEP_START differs from other steps only by
            // that call.
            CurStep = step;
            if (step == STAGE_STEP.STAGE_STEP_START)
            {
                Show();
            }

            if (_transitionHandler != null)
            {
                _transitionHandler(step);
            }
        }
    }
}
