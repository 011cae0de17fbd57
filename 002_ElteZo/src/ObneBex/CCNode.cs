/*
 * Keeps a tree of nodes with tags and z order, and forwards action and scheduling calls to a
 * shared action manager and scheduler, with this node as the target. Each of those calls passes
 * !m_bRunning as the paused flag, so the running state set by Init decides whether new work starts
 * paused. Cleanup and RemoveFromParentAndCleanup stop the node's work and its children's work
 * recursively. Transform changes are stored in the inherited position, rotation and scale fields,
 * then pushed to the GameObject through ForceTransformRefresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// A node that runs actions and scheduled selectors on the shared action manager and
    /// scheduler. A new node is running: its actions and selectors run from the next frame until
    /// they are paused, stopped or cleaned up.
    /// </summary>
    public class CCNode : TargetObject, ICCSelectorProtocol
    {
        public enum CCTouchMode
        {
            AllAtOnce,
            OneByOne
        }

        /// <summary>
        /// Shared by all nodes: each new node and each ReorderChild takes the next value, so a
        /// later number means a later arrival among children of equal z.
        /// </summary>
        static uint s_globalOrderOfArrival = 1;

        public CCAffineTransform m_sTransform = CCAffineTransform.Identity;

        protected CCNode m_pParent;
        protected List<CCNode> m_pChildren = new List<CCNode>();
        protected int m_nTag = (int)CCNodeTag.Invalid;
        protected int m_nZOrder;
        protected float m_fVertexZ;
        protected uint m_uOrderOfArrival;
        protected bool m_bRunning;
        protected bool m_bHasFocus;
        protected object m_pUserData;
        protected object m_pUserObject;
        protected string m_strName;
        protected CCCamera m_pCamera;
        protected CCAffineTransform m_sAdditionalTransform = CCAffineTransform.Identity;
        protected CCActionManager m_pActionManager;
        protected CCScheduler m_pScheduler;

        public CCNode()
        {
            // The arrival number is taken before Init runs, so an overriding Init already sees it.
            m_uOrderOfArrival = s_globalOrderOfArrival++;
            // Both are the shared instances at construction; the ActionManager and Scheduler
            // setters can swap them later.
            m_pActionManager = ObneBexBehaviour.GetActionManagerInstance();
            m_pScheduler = ObneBexBehaviour.GetSchedulerInstance();
            Init();
        }

        public virtual bool Init()
        {
            // A virtual call from the constructor, so a subclass override runs before the subclass
            // constructor body; if it skips base.Init, m_bRunning stays false and every RunAction
            // and Schedule call adds its work paused.
            m_bRunning = true;
            return true;
        }

        /// <summary>
        /// Puts the node's position, rotation, scale and visibility on its GameObject again.
        /// </summary>
        public void ForceTransformRefresh()
        {
            // Re-sends the stored values; nothing is read back from the GameObject.
            NotifyPosition3D(m_obPosition.x, m_obPosition.y, m_obPosition.z);
            NotifyRotation(m_obRotation.x, m_obRotation.y, m_obRotation.z);
            NotifyScale3D(m_obScale.x, m_obScale.y, m_obScale.z);
            NotifyVisible(m_bVisible);
        }

        /// <summary>
        /// Called every frame once ScheduleUpdate has been called; nodes that need it override it.
        /// </summary>
        public virtual void Update(float dt)
        {
        }

        public CCNode GetChildByTag(int tag)
        {
            // Walks the children in their sorted order and returns the first match; null when no
            // child has the tag.
            foreach (CCNode child in m_pChildren)
            {
                if (child.m_nTag == tag)
                {
                    return child;
                }
            }
            return null;
        }

        public void ReorderChild(CCNode child, int zOrder)
        {
            // The fresh arrival number puts the child after the others of the same z: with A (z 0,
            // #3) and B (z 0, #5), reordering A to 0 gives it #7, so it sorts after B.
            child.m_nZOrder = zOrder;
            child.m_uOrderOfArrival = s_globalOrderOfArrival++;
            m_pChildren.Sort(Compare);
        }

        /// <summary>
        /// Orders by z order, then by order of arrival.
        /// </summary>
        public int Compare(CCNode n1, CCNode n2)
        {
            // Z order decides first; equal z falls back to arrival, lower first.
            if (n1.m_nZOrder != n2.m_nZOrder)
            {
                return n1.m_nZOrder.CompareTo(n2.m_nZOrder);
            }
            return n1.m_uOrderOfArrival.CompareTo(n2.m_uOrderOfArrival);
        }

        /// <summary>
        /// Unity draws the GameObject; a node draws nothing itself.
        /// </summary>
        public virtual void Draw()
        {
        }

        /// <summary>
        /// Keeps the transform and puts its translation, rotation and scale on the GameObject.
        /// </summary>
        public void SetTransform(CCAffineTransform transform)
        {
            m_sTransform = transform;
            // Translation comes straight from tx and ty; the z position is not touched.
            m_obPosition.x = transform.tx;
            m_obPosition.y = transform.ty;
            // Rotation and scale come from the columns: a=0, b=2, c=-2, d=0 gives rotation 90
            // degrees and scale (2, 2).
            m_obRotation.z = Mathf.Atan2(transform.b, transform.a) * Mathf.Rad2Deg;
            m_obScale.x = Mathf.Sqrt(transform.a * transform.a + transform.b * transform.b);
            m_obScale.y = Mathf.Sqrt(transform.c * transform.c + transform.d * transform.d);
            ForceTransformRefresh();
        }

        public CCAction RunAction(CCAction action)
        {
            // Returns the same action it was given, so it can be kept for StopAction.
            m_pActionManager.AddAction(action, this, !m_bRunning);
            return action;
        }

        public void StopAllActions()
        {
            m_pActionManager.RemoveAllActionsFromTarget(this);
        }

        public void StopAction(CCAction action)
        {
            m_pActionManager.RemoveAction(action);
        }

        public void StopActionByTag(int tag)
        {
            m_pActionManager.RemoveActionByTag(tag, this);
        }

        public CCAction GetActionByTag(int tag)
        {
            return m_pActionManager.GetActionByTag(tag, this);
        }

        public int NumberOfRunningActions()
        {
            return m_pActionManager.NumberOfRunningActionsInTarget(this);
        }

        public void ScheduleUpdate()
        {
            ScheduleUpdateWithPriority(0);
        }

        /// <summary>
        /// Lower priorities update first.
        /// </summary>
        public void ScheduleUpdateWithPriority(int priority)
        {
            // Added paused when the node is not running, like actions.
            m_pScheduler.ScheduleUpdateForTarget(this, priority, !m_bRunning);
        }

        public void UnscheduleUpdate()
        {
            m_pScheduler.UnscheduleUpdateForTarget(this);
        }

        /// <summary>
        /// Calls the selector every frame; it is returned so that it can be unscheduled.
        /// </summary>
        public Action<float> Schedule(Action<float> selector)
        {
            return Schedule(selector, 0f);
        }

        public Action<float> Schedule(Action<float> selector, float interval)
        {
            // Repeats for ever with no delay.
            return Schedule(selector, interval, CCScheduler.kCCRepeatForever, 0f);
        }

        /// <summary>
        /// Calls the selector after delay, then every interval seconds, repeat + 1 times in all.
        /// </summary>
        public Action<float> Schedule(Action<float> selector, float interval, uint repeat, float delay)
        {
            // The returned delegate is the one to pass to Unschedule.
            m_pScheduler.ScheduleSelector(selector, this, interval, repeat, delay, !m_bRunning);
            return selector;
        }

        public Action<float> ScheduleOnce(Action<float> selector, float delay)
        {
            // A repeat of 0 means one call, delay seconds from now.
            return Schedule(selector, 0f, 0, delay);
        }

        public void Unschedule(Action<float> selector)
        {
            m_pScheduler.UnscheduleSelector(selector, this);
        }

        public void UnscheduleAllSelectors()
        {
            m_pScheduler.UnscheduleAllForTarget(this);
        }

        public void ResumeSchedulerAndActions()
        {
            // Neither this nor PauseSchedulerAndActions changes m_bRunning, so work added after a
            // pause still starts unpaused.
            m_pScheduler.ResumeTarget(this);
            m_pActionManager.ResumeTarget(this);
        }

        public void PauseSchedulerAndActions()
        {
            m_pScheduler.PauseTarget(this);
            m_pActionManager.PauseTarget(this);
        }

        /// <summary>
        /// Stops the actions and selectors of the node and of its children.
        /// </summary>
        public virtual void Cleanup()
        {
            // The children stay in the list; only their actions and selectors stop.
            StopAllActions();
            UnscheduleAllSelectors();
            foreach (CCNode child in m_pChildren)
            {
                child.Cleanup();
            }
        }

        public void RemoveFromParent()
        {
            // Always cleans up, so the node's actions and selectors stop along with the removal.
            RemoveFromParentAndCleanup(true);
        }

        public void RemoveFromParentAndCleanup(bool cleanup)
        {
            if (m_pParent != null)
            {
                // Only the parent link is cut; the node keeps its own children. With cleanup false
                // its actions and selectors keep running.
                m_pParent.m_pChildren.Remove(this);
                m_pParent = null;
            }
            if (cleanup)
            {
                Cleanup();
            }
        }

        public bool HasFocus
        {
            get { return m_bHasFocus; }
            set { m_bHasFocus = value; }
        }

        public virtual bool CanReceiveFocus
        {
            // A hidden node cannot take focus.
            get { return m_bVisible; }
        }

        public object UserData
        {
            get { return m_pUserData; }
            set { m_pUserData = value; }
        }

        public object UserObject
        {
            get { return m_pUserObject; }
            set { m_pUserObject = value; }
        }

        public int LocalMaxZForChildren
        {
            get
            {
                // Starts at 0, so the result is never below 0: children with z -3 and -1 give 0,
                // as do no children.
                int z = 0;
                foreach (CCNode child in m_pChildren)
                {
                    z = Math.Max(z, child.m_nZOrder);
                }
                return z;
            }
        }

        public int LocalMInZForChildren
        {
            get
            {
                // Starts at 0, so the result is never above 0: children with z 2 and 5 give 0.
                int z = 0;
                foreach (CCNode child in m_pChildren)
                {
                    z = Math.Min(z, child.m_nZOrder);
                }
                return z;
            }
        }

        public int ZOrder
        {
            get { return m_nZOrder; }
            set
            {
                // With a parent, the change goes through ReorderChild, which also gives the node a
                // new arrival number and re-sorts the siblings; without one, only the value is
                // stored.
                if (m_pParent != null)
                {
                    m_pParent.ReorderChild(this, value);
                }
                else
                {
                    m_nZOrder = value;
                }
            }
        }

        /// <summary>
        /// The z of the node's local position.
        /// </summary>
        public float VertexZ
        {
            get { return m_obPosition.z; }
            // Rebuilds the 3D position with only z changed.
            set { Position3D = new Vector3(m_obPosition.x, m_obPosition.y, value); }
        }

        public CCCamera Camera
        {
            get
            {
                // Created on first read, so the getter never returns null unless null was set.
                if (m_pCamera == null)
                {
                    m_pCamera = new CCCamera();
                }
                return m_pCamera;
            }
            set { m_pCamera = value; }
        }

        /// <summary>
        /// The pivot of the object's RectTransform in points; zero for other objects.
        /// </summary>
        public CCPoint AnchorPointInPoints
        {
            get
            {
                // Pivot times rect size: pivot (0.5, 0.5) on a 200 by 100 rect gives (100, 50).
                RectTransform rt = transform as RectTransform;
                if (rt == null)
                {
                    return new CCPoint(0, 0);
                }
                Rect r = rt.rect;
                return new CCPoint(rt.pivot.x * r.width, rt.pivot.y * r.height);
            }
        }

        public bool IsRunning
        {
            get { return m_bRunning; }
        }

        public uint OrderOfArrival
        {
            get { return m_uOrderOfArrival; }
        }

        public CCAffineTransform AdditionalTransform
        {
            get { return m_sAdditionalTransform; }
            set { m_sAdditionalTransform = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// Changing it stops the actions that run on the old one.
        /// </summary>
        public CCActionManager ActionManager
        {
            get { return m_pActionManager; }
            set
            {
                // Actions on the old manager are stopped, not moved; they must be run again after
                // the swap.
                if (value != m_pActionManager)
                {
                    StopAllActions();
                    m_pActionManager = value;
                }
            }
        }

        /// <summary>
        /// Changing it unschedules everything the node scheduled on the old one.
        /// </summary>
        public CCScheduler Scheduler
        {
            get { return m_pScheduler; }
            set
            {
                if (value != m_pScheduler)
                {
                    // Selectors and the update on the old scheduler are dropped, not moved;
                    // schedule them again after the swap.
                    UnscheduleAllSelectors();
                    m_pScheduler = value;
                }
            }
        }
    }
}
