/*
 * Thread-safe queue of ITask objects, locked on the instance, that ProxyThread drains by calling
 * execute until it returns false.
 */
using System.Collections.Generic;
using System.Linq;

namespace ElteZo
{
public class TaskList
{
	/// <summary>
	/// Copy of the count, updated under the lock but read without it, so that execute can skip
	/// locking when the list looks empty.
	/// </summary>
	int size = 0;
	List<ITask> taskVector = new List<ITask>();
	public int count()
	{
		return size;
	}

    public void add(ITask task)
    {
        if (task != null)
        {
            lock (this)
            {
                taskVector.Add(task);
                size = taskVector.Count;
            }
        }
    }

    public void remove(ITask task)
    {
        if (task != null)
        {
            lock (this)
            {
                taskVector.Remove(task);
                size = taskVector.Count;
            }
        }
    }

    /// <summary>
    /// Takes the first task under the lock and runs it outside the lock, so that other threads can
    /// add tasks while it runs, then removes it. Returns true whenever the list was not empty at
    /// entry, even if another thread emptied it first.
    /// </summary>
    public bool execute()
    {
        if (size > 0)
        {
			bool hasTask;
			ITask task = null;
			lock (this)
			{
				hasTask = taskVector.Count > 0;
				if (hasTask)
				{
					task = taskVector.ElementAt<ITask>(0);
				}
			}
			if(hasTask)
			{
				if (task != null)
				{
					task.run();
				}
                lock (this)
                {
                    // Remove takes out the first equal entry, so a task added twice runs once per
                    // call.
                    taskVector.Remove(task);
				    size = taskVector.Count;
                }
            }
            return true;
        }

        return false;
    }

	private void clear()
	{
		lock(this) {
			taskVector.Clear();
			size = 0;
		}
    }
}
}
