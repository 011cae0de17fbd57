/*
 * Keeps keys in recency order: a linked list holds the order with the newest at the head, and a
 * dictionary maps each key to its node. Touch moves or adds a key to the head, then Check evicts
 * from the tail through the handler's ReleaseItem until the count fits MaxCount; a MaxCount of
 * zero or less disables eviction.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
public class LRUCache<T> {

	public interface ICacheHandler{
		void ReleaseItem(T value);
		int MaxCount{ get; }
	}

	Dictionary<T,LinkedListNode<T>> _dict = new Dictionary<T, LinkedListNode<T>>();

	LinkedList<T> _list = new LinkedList<T>();

	ICacheHandler _cacheHandler;

	float _touchTime = 0;

	public LRUCache(ICacheHandler handler){
		_cacheHandler = handler;

	}


	public float TouchTime{
		get{
			return _touchTime;
		}
	}

	public int Count{
		get{
			return _list.Count;
		}
	}

	public void RemoveLast(){
		var node = _list.Last;
		_list.RemoveLast();
		_dict.Remove(node.Value);

		_cacheHandler.ReleaseItem(node.Value);
	}

	public void Check(){
		var maxCount = _cacheHandler.MaxCount;
		if( maxCount > 0){
			while( _list.Count > maxCount){
				RemoveLast();
			}
		}
	}

	/// <summary>
	/// Unlike eviction, this drops the key without calling ReleaseItem.
	/// </summary>
	public void Remove(T obj)
	{
		LinkedListNode<T> node;
		if (_dict.TryGetValue(obj, out node))
		{
			_dict.Remove(node.Value);
			_list.Remove(node);
		}
	}

	public void Touch(T obj){
		_touchTime = Time.realtimeSinceStartup;

		LinkedListNode<T> node;
		//如果这个对象已经在缓存的字典里
		if(_dict.TryGetValue(obj,out node)){
			//从链表中查找这个节点将它移除
			//并且重新从链表头部添加这个节点
			_list.Remove(node);
			_list.AddFirst(node);

			Check();
		}else{
			node = _list.AddFirst(obj);
			_dict.Add(obj,node);
			Check();
		}
	}

	public void Clear(){
        _list.Clear();
		_dict.Clear();
		
	}
}
}
