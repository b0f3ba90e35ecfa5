/*
 * Keeps the registered states of one LogicObj and which one is current, and switches between them
 * by id. A switch requested before the owner is loaded is only stored, and SetResReady applies it
 * once resources are ready. Update forwards to the current state, and Release exits the current
 * state and releases every registered one.
 */
using System.Collections.Generic;
using System;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class LogicObjStateMgr
    {  
        /// <summary>
        /// A null value means no current state; Update then does nothing, and StopState sets this
        /// to null without calling Exit.
        /// </summary>
        public LogicObjState currentState;

        private List<LogicObjState> stateList = new List<LogicObjState>();

        /// <summary>
        /// A value of 0 means no switch is pending; a later request made before loading overwrites
        /// an earlier one.
        /// </summary>
        private int startStateId;

        private LogicObj owner;

        public LogicObj Owner
        {
            get { return owner; }
        }

        public LogicObjStateMgr(LogicObj owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Applies the stored request once and then clears it; for example, a BST_NORMAL request
        /// made during an async load stores 1, and this call switches to that state and resets the
        /// value to 0.
        /// </summary>
        public void SetResReady()
        {
            if (this.startStateId != 0)
            {
                this.ChangeToState(this.startStateId);
                this.startStateId = 0;
            }
        }

        public void Release()
		{
			if (currentState != null)
			{
				currentState.Exit();
				
			}

			foreach (var state in stateList)
			{
				state.Release();
			}
		}

        public void Update()
        {
			if (currentState != null)
			{
	            currentState.Update();
			}
        }

        public void AddState(LogicObjState state)
        {
            if (state == null)
            {
                return;
            }

            // Adding the same instance twice is ignored, but two different instances with the same
            // id are both kept.
            if (!this.stateList.Contains(state))
                this.stateList.Add(state);
        }

		/// <summary>
		/// 将状态设置为无状态
		/// </summary>
		public void StopState()
		{
			this.currentState = null;
		}

        /// <summary>
        /// Before the owner is loaded, this only stores the id and returns the matching state, or
        /// null, without calling Enter. After loading, asking for the current id, or for an id with
        /// no registered state, keeps the current state and returns it.
        /// </summary>
        public LogicObjState ChangeToState(int stateId)
        {
            if(!this.owner.IsLoaded)
            {
                this.startStateId = stateId;
                return this.GetState(stateId);
            }
            if (this.currentState == null || this.currentState.ID != stateId)
            {
                LogicObjState state = this.GetState(stateId);
                if (state != null)
                {
                    if (this.currentState != null)
                        this.currentState.Exit();

                    this.currentState = state;

                    this.currentState.Enter();
                }
            }

            return this.currentState;
        }

        /// <summary>
        /// Searches the list in order and returns the first match, or null when none matches.
        /// </summary>
        public LogicObjState GetState(int stateId)
        {
            foreach (LogicObjState state in this.stateList)
            {
                if (state.ID == stateId)
                    return state;
            }
            return null;
        }

        /// <summary>
        /// There must be a current state when this is called, since it reads currentState.ID
        /// directly.
        /// </summary>
        public int GetCurrentStateId()
        {
            return this.currentState.ID;
        }
    }
}
