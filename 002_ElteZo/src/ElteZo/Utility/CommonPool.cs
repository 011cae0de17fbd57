/*
 * Generic object pool in which subclasses supply AllocObject and the base keeps idle objects on a
 * stack. Get pops one, or allocates a new one when the stack is empty, and runs the optional get
 * action; Release runs the optional release action and pushes the object back. countAll counts
 * objects created by Alloc or Get, Clear resets it along with the stack, and Dispose also nulls
 * the stack, which is what IsDisposed reports.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo.Utility
{
    public abstract class CommonPool<T> 
    {
        protected readonly Action<T> m_ActionOnGet;
        protected readonly Action<T> m_ActionOnRelease;

        /// <summary>
        /// 所有对象的数量
        /// </summary>
        public int countAll { get; protected set; }

        /// <summary>
        /// 激活中的对象数量
        /// </summary>
        public int countActive { get { return countAll - countInactive; } }

        /// <summary>
        /// 未激活中的对象数
        /// </summary>
        public int countInactive { get { return m_Stack.Count; } }

        /// <summary>
        /// Holds inactive objects only; countInactive is its size and countActive is countAll minus
        /// it. Example: 5 created with 2 on the stack gives 3 active.
        /// </summary>
        protected Stack<T> m_Stack = new Stack<T>();

        public CommonPool(Action<T> actionOnGet, Action<T> actionOnRelease)
        {
            m_ActionOnGet = actionOnGet;
            m_ActionOnRelease = actionOnRelease;
        }

        /// <summary>
        /// 清理池
        /// </summary>
        public virtual void Clear()
        {
            m_Stack.Clear();
            countAll = 0;
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public virtual void Dispose()
        {
            Clear();
            m_Stack = null;
        }

        /// <summary>
        /// Are we already destroyed and ready for garbage collection?
        /// </summary>
        public bool IsDisposed { get { return m_Stack == null; } }

        /// <summary>
        /// 分配几个对象
        /// </summary>
        public void Alloc(int count)
        {
            for (int i = 0; i < count; ++i)
            {
                m_Stack.Push(AllocObject());
                // Pre-allocated objects go straight to the stack, so they count as inactive until
                // a Get pops them.
                ++countAll;
            }
        }

        protected abstract T AllocObject();

        /// <summary>
        /// 从池中获取
        /// </summary>
        /// <returns></returns>
        public T Get()
        {
            T element;
            if (m_Stack.Count == 0)
            {
                element = AllocObject();
                ++countAll;
            }
            else
                element = m_Stack.Pop();
            if (m_ActionOnGet != null)
                m_ActionOnGet(element);
            return element;
        }

        /// <summary>
        /// 释放对象
        /// </summary>
        /// <param name="element"></param>
        public void Release(T element)
        {
            // Only the top of the stack is compared, so a double release is logged only when the
            // element is the one released most recently; the element is still pushed afterwards.
            if (m_Stack.Count > 0 && ReferenceEquals(m_Stack.Peek(), element))
                Debug.LogError("Internal error. Trying to destroy object that is already released to pool.");
            if (m_ActionOnRelease != null)
                m_ActionOnRelease(element);
            m_Stack.Push(element);
        }
    }
}
