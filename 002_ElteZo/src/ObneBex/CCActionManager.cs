/*
 * Keeps one entry per node, holding that node's action list and a paused flag, in a list searched
 * linearly by reference. AddAction creates the entry when needed and starts the action. Each
 * Update steps every action of the unpaused entries, then stops and drops those whose IsDone is
 * true, and drops any entry left empty. The removal methods call Stop on an action as they take it
 * out of its list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Steps the running actions of every node each frame and removes the finished ones.
    /// </summary>
    public class CCActionManager : ICCSelectorProtocol
    {
        class HashElement
        {
            public CCNode target;
            public List<CCAction> actions = new List<CCAction>();
            public bool paused;
        }

        readonly List<HashElement> m_pTargets = new List<HashElement>();

        HashElement Find(CCNode target)
        {
            foreach (HashElement e in m_pTargets)
            {
                if (e.target == target)
                {
                    return e;
                }
            }
            return null;
        }

        /// <summary>
        /// The paused argument counts only when this call creates the entry; an existing entry
        /// keeps its flag. The same action added twice sits in the list twice.
        /// </summary>
        public void AddAction(CCAction action, CCNode target, bool paused)
        {
            HashElement element = Find(target);
            if (element == null)
            {
                element = new HashElement { target = target, paused = paused };
                m_pTargets.Add(element);
            }
            element.actions.Add(action);
            action.StartWithTarget(target);
        }

        /// <summary>
        /// The entry is taken out before the Stop calls, so a Stop that reaches this manager no
        /// longer finds it.
        /// </summary>
        public void RemoveAllActionsFromTarget(CCNode target)
        {
            HashElement element = Find(target);
            if (element == null)
            {
                return;
            }
            m_pTargets.Remove(element);
            foreach (CCAction action in element.actions)
            {
                action.Stop();
            }
            element.actions.Clear();
        }

        public void RemoveAction(CCAction action)
        {
            if (action == null)
            {
                return;
            }
            // The lookup uses OriginalTarget because Stop clears Target but leaves OriginalTarget.
            // Stop runs only if Remove found the action, and an emptied entry stays until the next
            // Update.
            HashElement element = Find(action.OriginalTarget);
            if (element != null && element.actions.Remove(action))
            {
                action.Stop();
            }
        }

        /// <summary>
        /// Only the first action with that tag is removed; with no match, RemoveAction gets null
        /// and returns.
        /// </summary>
        public void RemoveActionByTag(int tag, CCNode target)
        {
            RemoveAction(GetActionByTag(tag, target));
        }

        public CCAction GetActionByTag(int tag, CCNode target)
        {
            HashElement element = Find(target);
            if (element != null)
            {
                foreach (CCAction action in element.actions)
                {
                    if (action.Tag == tag)
                    {
                        return action;
                    }
                }
            }
            return null;
        }

        public int NumberOfRunningActionsInTarget(CCNode target)
        {
            HashElement element = Find(target);
            return element != null ? element.actions.Count : 0;
        }

        /// <summary>
        /// A node with no entry is ignored, so pausing it before its first AddAction has no effect.
        /// </summary>
        public void PauseTarget(CCNode target)
        {
            HashElement element = Find(target);
            if (element != null)
            {
                element.paused = true;
            }
        }

        public void ResumeTarget(CCNode target)
        {
            HashElement element = Find(target);
            if (element != null)
            {
                element.paused = false;
            }
        }

        /// <summary>
        /// Actions started or stopped by an action's own step (a callback) take effect at once.
        /// </summary>
        public void Update(float dt)
        {
            // Both loops walk copies. An action or entry removed during a step is skipped through
            // the Contains check, while actions added during a step wait until the next frame.
            foreach (HashElement element in m_pTargets.ToArray())
            {
                if (element.paused)
                {
                    continue;
                }
                foreach (CCAction action in element.actions.ToArray())
                {
                    if (!element.actions.Contains(action))
                    {
                        continue;
                    }
                    // Example: duration 0.5 and dt 0.2 give Update(0.4), then Update(0.8), then
                    // Update(1) on the third frame, when IsDone becomes true. An instant action
                    // finishes on its first step.
                    action.Step(dt);
                    // Remove returns false if the step already took the action out, so that path
                    // does not call Stop again.
                    if (action.IsDone && element.actions.Remove(action))
                    {
                        action.Stop();
                    }
                }
                // A paused entry is skipped above, so it stays even when empty.
                if (element.actions.Count == 0)
                {
                    m_pTargets.Remove(element);
                }
            }
        }
    }
}
