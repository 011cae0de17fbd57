/*
 * Runs a queued TaskList on its own background thread. start creates the thread, which calls the
 * overridable run hook, then runAction, then executes tasks until the list is empty. Under
 * startLock it then either loops again, if start was called meanwhile, or calls stop to clear the
 * thread so that the next start creates a new one. wait and notify share an AutoResetEvent so that
 * other code can block on this object and wake it.
 */
using UnityEngine;
using System.Threading;
using System;
namespace ElteZo
{
public class ProxyThread
{
    public Action runAction;

    /// <summary>
    /// Minus one means no priority was chosen, so a new thread keeps the default priority.
    /// </summary>
    private int threadPriority = -1;
	public int ThreadID { get; private set; }
    public int TagID { get; set; }   
    public string TagName { get; set; }   
    public bool isActive{ get; set; }
    
    protected Thread thread { get; set; }
    private TaskList taskList = new TaskList();
	private AutoResetEvent signalEvent = new AutoResetEvent(false);
	private readonly object startLock = new object();
	private bool restartRequested;
	
	/// <summary>
	/// Stored so that a thread created later by start receives it, and also applied at once to a
	/// running thread.
	/// </summary>
	public virtual void setPriority(System.Threading.ThreadPriority priority) {
		threadPriority = (int)priority;
		if(thread != null)
			thread.Priority = (System.Threading.ThreadPriority)threadPriority;
	}
	public virtual void start() {
		// A second start while a thread exists makes that thread check its queue again before
		// stopping. stop() clears thread, so start can then create a new one.
		lock(startLock) {
		if(thread != null) { restartRequested = true; return; }
		restartRequested = false;
		isActive = true;

		// The object itself is passed as the start argument so that the static ThreadProc can
		// reach its state.
		thread = new Thread(new ParameterizedThreadStart(ThreadProc));
		if(threadPriority >= 0)
			thread.Priority = (System.Threading.ThreadPriority)threadPriority;
		ThreadID = thread.ManagedThreadId;
		thread.Start(this);
		}
	}

    /// <summary>
    /// Order: the run hook, then runAction, then tasks, so that tasks queued by either hook are
    /// executed before the thread ends.
    /// </summary>
    static protected void ThreadProc(object obj)
    {
        ProxyThread t = (ProxyThread)obj;
        t.run();
		if(t.runAction != null)
		{
			t.runAction();
		}
		
        bool again;
        do
        {
            while (t.taskList.execute());
            // Reading the restart flag and calling stop under the same lock as start means a start
            // that arrives after the queue ran empty is either seen here or finds thread already
            // null and creates a new thread.
            lock (t.startLock)
            {
                again = t.restartRequested;
                t.restartRequested = false;
                if (!again) t.stop();
            }
        } while (again);
    }

    /// <summary>
    /// Does nothing if the thread is already inactive; any exception from Thread.Abort is only
    /// logged, and thread then stays set.
    /// </summary>
    public virtual void abort()
    {
        if (!isActive) return;
        try
        {
            isActive = false;
            thread.Abort();
            thread = null;
        }
        catch(System.Security.SecurityException e)
        {
            Diagnostic.Log("ProxyThread.abort:" + e.ToString());
        }
        catch (System.Threading.ThreadStateException e)
        {
			Diagnostic.Log("ProxyThread.abort:" + e.ToString());
        }
        catch (Exception e)
        {
			Diagnostic.Log("ProxyThread.abort:" + e.ToString());
        }
    }

    /// <summary>
    /// Only clears the state that start checks; it does not end a running thread.
    /// </summary>
    public virtual void stop()
    {
        if (!isActive) return;
        isActive = false;
        thread = null;      
    }

    /// <summary>
    /// AutoResetEvent releases one waiter per notify and then resets, and a notify with no waiter
    /// is kept until the next wait.
    /// </summary>
    public virtual void wait()
    {
        signalEvent.WaitOne();
    }

    /// <summary>
    /// Returns after the timeout even if notify was never called.
    /// </summary>
    public virtual void wait(int millisecondsTimeout)
    {
        signalEvent.WaitOne(millisecondsTimeout);
    }

    public virtual void notify()
    {
        signalEvent.Set();
    }

    public TaskList getTaskList()
    {
        return taskList;
    }

    public virtual void run()
    {
    }

}
}
