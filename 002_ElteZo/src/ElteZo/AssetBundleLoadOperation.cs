using System.Collections;

namespace ElteZo
{
    /// <summary>
    /// Base of the operations AssetBundleManager keeps in its in-progress list. The manager calls
    /// Update once a frame until it returns false; a caller yields on the operation as a coroutine,
    /// which runs until IsDone.
    /// </summary>
    public abstract class AssetBundleLoadOperation : IEnumerator
    {
        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Returns true while the operation still needs the manager's updates.
        /// </summary>
        abstract public bool Update();

        abstract public bool IsDone();
    }
}
