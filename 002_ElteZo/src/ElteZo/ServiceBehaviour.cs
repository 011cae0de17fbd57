/*
 * Base for services whose setup runs as a coroutine: the synchronous Initializing hook runs first,
 * then the BindService coroutine is awaited.
 */
using UnityEngine;
using System.Collections;

namespace ElteZo
{
    public class ServiceBehaviour : QuaveTor
    {
        public virtual IEnumerator Initialize()
        {
            this.Initializing();
            yield return this.BindService();
        }

        protected virtual IEnumerator BindService()
        {
            yield break;
        }

        protected virtual void Initializing()
        {
        }
    }
}
