/*
 * Gives a growable list over an array that is created only when first needed, with the count of
 * used slots kept apart from the array length. Add and Insert grow storage through AllocateMore.
 * Removals shift later items left and reset the freed slot to default. Clear keeps the storage
 * while Release drops it. ToArray trims storage to the exact count and hands out the backing array
 * itself, and Sort orders the items in place by repeated adjacent swaps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Diagnostics = System.Diagnostics;

namespace RENTANIX {
    public class FastList<T> {

        #region Private Fields/Properties

        private T[] _array;
        private int _count = 0;
        /// <summary>
        /// Size of the first allocation and the lower bound for each later one; nothing is
        /// allocated until the first Add or Insert.
        /// </summary>
        private int _capacity = 16;

        #endregion

        public FastList() { }

        public FastList(int capacity) {
            _capacity = capacity;
        }

        /// <summary>
        /// 当前实际长度
        /// </summary>
        public int Count {
            get { return _count; }
        }

        /// <summary>
        /// 返回一个可迭代list
        /// </summary>
        /// <returns></returns>
        [Diagnostics.DebuggerHiddenAttribute]
        [Diagnostics.DebuggerStepThroughAttribute]
        public IEnumerator<T> GetEnumerator() {
            if (_array != null) {
                // Bounded by _count, so slots left over after Clear or a removal are not yielded.
                for (int i = 0; i < _count; i++)
                    yield return _array[i];
            }
        }

        //取对应下标的值
        [Diagnostics.DebuggerHiddenAttribute]
        public T this[int i] {
            // Reads and writes the backing array directly, so the usable range is its allocated
            // length, not Count.
            get { return _array[i]; }
            set { _array[i] = value; }
        }

        #region Private Functions

        //开辟更多的内存来存储list的内容，每次会在原有基础上增加一倍的容量
        private void AllocateMore() {
            // The new length is double the old one but at least _capacity; with the default of 16,
            // lengths go 16, 32, 64.
            T[] newList = (_array != null) ? new T[Mathf.Max(_array.Length << 1, _capacity)] : new T[_capacity];
            if (_array != null && _count > 0)
                _array.CopyTo(newList, 0);
            _array = newList;
        }

        #endregion

        /// <summary>
        /// 清空list，长度归零
        /// </summary>
        public void Clear() {
            // The array and the references in it stay allocated, so later Adds reuse the storage.
            _count = 0;
        }

        /// <summary>
        /// FastList中所有变量置空
        /// </summary>
        public void Release() {
            _count = 0;
            _array = null;
        }

        /// <summary>
        /// 往List中添加新的值，增加新的长度
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item) {
            if (_array == null || _count == _array.Length)
                AllocateMore();
            _array[_count++] = item;
        }

        /// <summary>
        /// 在list中某个下标插入新的值，并且长度会增加
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Insert(int index, T item) {
            // Growing first ensures there is room for the shift below, which writes one slot past
            // the current last item.
            if (_array == null || _count == _array.Length)
                AllocateMore();
            // Any index outside 0 to Count-1, including Count itself or a negative one, appends
            // instead; for example, inserting x at 1 into [a,b,c] gives [a,x,b,c].
            if (index > -1 && index < _count) {
                for (int i = _count; i > index; --i)
                    _array[i] = _array[i - 1];
                _array[index] = item;
                _count++;
            } else
                Add(item);
        }

        /// <summary>
        /// 查询list中是否存在指定值
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(T item) {
            if (_array == null)
                return false;
            for (int i = 0; i < _count; i++)
                if (_array[i].Equals(item))
                    return true;
            return false;
        }

        /// <summary>
        /// 查询list中是指定值对应的下表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(T item) {
            if (_array == null)
                return -1;
            for (int i = 0; i < _count; i++)
                if (_array[i].Equals(item))
                    return i;
            return -1;
        }

        /// <summary>
        /// 移除list中是指定值
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Remove(T item) {
            if (_array != null) {
                // Only the first matching item is removed; later duplicates stay.
                var comp = EqualityComparer<T>.Default;
                for (int index = 0; index < _count; ++index) {
                    if (comp.Equals(_array[index], item)) {
                        _count--;
                        _array[index] = default(T);
                        for (int i = index; i < _count; ++i)
                            _array[i] = _array[i + 1];
                        // Clearing the vacated last slot keeps the array from holding a second
                        // reference to the moved item.
                        _array[_count] = default(T);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 移除list中指定下标的值
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index) {
            // An index out of range does nothing.
            if (_array != null && index > -1 && index < _count) {
                _count--;
                _array[index] = default(T);
                for (int i = index; i < _count; ++i)
                    _array[i] = _array[i + 1];
                _array[_count] = default(T);
            }
        }

        /// <summary>
        /// 返回并移除list中最后一个元素
        /// </summary>
        /// <returns></returns>
        public T Pop() {
            if (_array != null && _count != 0) {
                T val = _array[--_count];
                _array[_count] = default(T);
                return val;
            }
            return default(T);
        }

        /// <summary>
        /// 删除未被使用的长度
        /// </summary>
        /// <returns></returns>
        public T[] ToArray() {
            Trim();
            // The returned array is the list's own storage, or null when the list is empty;
            // because its length now equals Count, the next Add reallocates and stops sharing it.
            return _array;
        }

        /// <summary>
        /// 冒泡排序
        /// </summary>
        /// <param name="comparer"></param>
        [Diagnostics.DebuggerHiddenAttribute]
        [Diagnostics.DebuggerStepThroughAttribute]
        public void Sort(Comparison<T> comparer) {
            int start = 0;
            int max = _count - 1;
            bool changed = true;

            while (changed) {
                changed = false;

                for (int i = start; i < max; ++i) {
                    // Only a positive result swaps, so items that compare equal keep their order;
                    // for example, [3,1,2] becomes [1,3,2] and then [1,2,3] in the first pass, and
                    // a second pass with no swaps ends the loop.
                    if (comparer(_array[i], _array[i + 1]) > 0) {
                        T temp = _array[i];
                        _array[i] = _array[i + 1];
                        _array[i + 1] = temp;
                        changed = true;
                    } else if (!changed) {
                        // Until the first swap of a pass, start moves to one before the current
                        // position, so the next pass skips most of the leading run already in
                        // order.
                        start = (i == 0) ? 0 : i - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Trim the unnecessary memory, releasing unneeded allocations
        /// </summary>
        private void Trim() {
            // With no items the storage is dropped; otherwise spare slots are cut by copying the
            // items into an array exactly Count long.
            if (_count > 0) {
                if (_count < _array.Length) {
                    T[] newArray = new T[_count];
                    for (int i = 0; i < _count; ++i) newArray[i] = _array[i];
                    _array = newArray;
                }
            }
            else
                _array = null;
        }

    }
}
