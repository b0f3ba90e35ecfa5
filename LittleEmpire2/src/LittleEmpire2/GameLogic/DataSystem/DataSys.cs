namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// Base of the data systems that DataSysMgr registers by ID: Active and DeActive follow the
    /// manager's active list, Release runs at shutdown and Update each frame while active.
    /// </summary>
    public abstract class DataSys
    {
        private int id;

        public int ID
        {
            get { return id; }
        }

        public bool IsActive { get; private set; }

        protected DataSys(int id)
        {
            this.id = id;
        }

        internal virtual void Active()
        {
            IsActive = true;
        }

        internal virtual void DeActive()
        {
            IsActive = false;
        }

        public virtual void Release()
        {
        }

        public virtual void Update()
        {
        }
    }
}
