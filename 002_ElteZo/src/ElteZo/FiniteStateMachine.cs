namespace ElteZo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Implements a base functional unit of a <code>FiniteStateMachine</code>.
    /// </summary>
    public abstract class FiniteState
    {
        private EventHandler<FiniteStateChangeEventArgs> _stateChange;

        /// <summary>
        /// Invoked when a <code>FiniteStateMachine</code> enters this state.
        /// </summary>
        public event EventHandler<FiniteStateChangeEventArgs> StateChange
        {
            add
            {
                this._stateChange += value;
            }

            remove
            {
                this._stateChange -= value;
            }
        }

        /// <summary>
        /// Creates a new instance of <code>FiniteState</code>.
        /// </summary>
        public FiniteState()
        {
        }

        /// <summary>
        /// Invoked by a <code>FiniteStateMachine</code> when it starting working in this state.
        /// </summary>
        /// <param name="parameters">Custom processing parameters.</param>
        public virtual void Begin(params object[] parameters)
        {

        }

        /// <summary>
        /// Invoked by a <code>FiniteStateMachine</code> when leaving this state.
        /// </summary>
        /// <param name="abort">
        /// <code>true</code> if the state machine has stopped working in this state;
        /// <code>false</code> if the state has finished.
        /// </param>
        public virtual void End(bool abort)
        {

        }

        /// <summary>
        /// Invoked by a <code>FiniteStateMachine</code> when it is processing in this state.
        /// </summary>
        public virtual void Run()
        {

        }

        /// <summary>
        /// Invokes the <code>StateChange</code> event.
        /// </summary>
        /// <param name="e">Event data.</param>
        internal void OnStateChange(FiniteStateChangeEventArgs e)
        {
            if (this._stateChange != null)
            {
                this._stateChange(this, e);
            }
        }
    }

    /// <summary>
    /// Provides data for the <code>FiniteState.StateChange</code> event.
    /// </summary>
    public class FiniteStateChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the action.
        /// </summary>
        public FiniteStateChangeAction Action
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the state.
        /// </summary>
        public FiniteState State
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates a new instance of <code>FiniteStateChangeEventArgs</code>.
        /// </summary>
        /// <param name="action">The action that has been processed for a finite state in a state machine.</param>
        /// <param name="state">The finite state that has been processed.</param>
        public FiniteStateChangeEventArgs(FiniteStateChangeAction action, FiniteState state)
        {
            Diagnostic.Assert(state != null);

            this.Action = action;
            this.State = state;
        }
    }

    /// <summary>
    /// Implements a finite state machine.
    /// </summary>
    public class FiniteStateMachine
    {
		/// <summary>
		/// Gets the current finite state.
		/// </summary>
		public FiniteState CurrentState
		{
			get;
			private set;
		}

		/// <summary>
		/// 状态机类中有一个Dictionary类型的states，存储了该状态机所有支持的状态类型（即种类），
		/// 键是状态的类型，值是这个状态类型的一个实例。
		/// </summary>
		private Dictionary<Type, FiniteState> states;

        /// <summary>
        /// Gets the type of the initial state, or <code>null</code> if there is no initial state;
        /// </summary>
        public Type InitialStateType
        {
            get;
            private set;
        }

        /// <summary>
        /// 准备改变状态的type的状态,可见从“挂起的状态"变为"真正的当前状态”，是通过状态机调用Update（）的时候触发的
        /// </summary>
        public Type pendingStateType;

        /// <summary>
        /// 状态改变的参数
        /// </summary>
        private object[] pendingStateParameters;

        /// <summary>
        /// 状态机的状态改变事件
        /// </summary>
        private EventHandler<FiniteStateChangeEventArgs> _stateChange;

        /// <summary>
        /// 可添加事件 当状态切换时 调用者如果需要得到状态状态变化参数 可以添加此事件
        /// </summary>
        public event EventHandler<FiniteStateChangeEventArgs> StateChange
        {
            add
            {
                this._stateChange += value;
            }

            remove
            {
                this._stateChange -= value;
            }
        }

        /// <summary>
        /// 创建一个状态机实例，清空状态机所有的状态
        /// </summary>
        public FiniteStateMachine()
        {
            // One instance per type key; transitions look up the state by the Type given to
            // PostStateChange.
            this.states = new Dictionary<Type, FiniteState>();
        }

        /// <summary>
        /// Aborts the finite state machine.馬上切状态
        /// </summary>
        public void Abort()
        {
			if (this.CurrentState!= null)
			{
				this.CurrentState.End(true);
				this.CurrentState = null;
			}
        }

        public void Clear()
        {
            this.Abort();
            this.states.Clear();
        }

        public FiniteState FindState(Type stateType)
        {
            FiniteState state;
            if (this.states.TryGetValue(stateType, out state))
            {
                return state;
            }

            return null;
        }


        /// <summary>
        /// Linear scan returning the first state assignable to T, so a base type may match a
        /// derived state.
        /// </summary>
        public T GetState<T>() where T : FiniteState
        {
            foreach (var state in states.Values)
            {
                if (state is T)
                {
                    return (T)state;
                }
            }
            return null;
        }

        public void RegisterState(FiniteState state)
        {
            this.RegisterState(state.GetType(), state);
        }

        public void RegisterInitialState(FiniteState state)
        {
            this.RegisterInitialState(state.GetType(), state);
        }

        /// <summary>
        /// A null state removes the type; registering a type that is already present logs an error
        /// and keeps the old instance.
        /// </summary>
        public void RegisterState(Type type, FiniteState state)
        {
			Diagnostic.Assert(type != null, "Invalid null type parameter.");

            if (state == null)
            {
                this.states.Remove(type);
            }
            else if (!this.states.ContainsKey(type))
            {
                this.states.Add(type, state);
            }
			else
			{
				Diagnostic.Error("The finite state machine already has a record for state of type '{0}'.", type);
			}
        }

        /// <summary>
        /// Sets the initial type only on a new registration; it does not start the machine, so a
        /// PostStateChange is still needed.
        /// </summary>
        public void RegisterInitialState(Type type, FiniteState state)
        {
			Diagnostic.Assert(type != null, "Invalid null type parameter.");

            if (state == null)
            {
                this.RegisterState(type, state);
            }
            else if (!this.states.ContainsKey(type))
            {
                this.RegisterState(type, state);
                this.InitialStateType = type;
            }
        }
        /// <summary>
        /// stateType是状态机在调用update后切换过去的状态
        /// 这个方法是另开公共接口，为了在其他类中调用“状态切换方法”这个动作，也是为了和update统一状态切换动作
        /// </summary>
        public void PostStateChange(Type type, params object[] parameters)
		{
			this.pendingStateType = type;
			this.pendingStateParameters = parameters;
        }

        /// <summary>
        /// Updates the finite state machine.更新状态机
        /// </summary>
		public void Update()
		{
			FiniteState currState = null;
			while (true)
			{
				if (this.CurrentState != null)// 如果当前状态非空，需要先把当前的状态切换为准备切换的状态（如果准备切换的状态不为空的话）
				{
					if (this.pendingStateType == null)
					{
						break;
					}

					// 激活状态切换事件
					this.OnStateChange(new FiniteStateChangeEventArgs(FiniteStateChangeAction.Ending, this.CurrentState));
                    

					this.CurrentState.End(false);

					// 激活状态切换事件
					this.OnStateChange(new FiniteStateChangeEventArgs(FiniteStateChangeAction.Ended, this.CurrentState));

					this.CurrentState = null;
				}
				else
				{
					if (this.pendingStateType == null)
					{
						// Returns rather than breaking, because with no current state there is
						// nothing to Run.
						return;
					}
                    // 保存下一次需要切换状态的类型
					var stateType = this.pendingStateType;
					this.pendingStateType = null;

					var parameters = this.pendingStateParameters;
					this.pendingStateParameters = null;


					if (this.states.TryGetValue(stateType, out currState))
					{
						this.CurrentState = currState;
						this.CurrentState.Begin(parameters);

						// 激活状态切换事件
						this.OnStateChange(new FiniteStateChangeEventArgs(FiniteStateChangeAction.Begun, this.CurrentState));
					}
					else
					{
						// An unregistered type leaves CurrentState null, and the loop then returns
						// without running.
						Diagnostic.Error("Trying to change to unregistered state of type '{0}'", stateType);
					}
				}
			}
            this.CurrentState.Run();
		}

        private void OnStateChange(FiniteStateChangeEventArgs e)
        {
            // The state's own handlers run before the machine's handlers for the same event.
            e.State.OnStateChange(e);
            if (this._stateChange != null)
            {
                this._stateChange(this, e);
            }
        }
    }
}
