/*
 * Per-step update hook that receives a float time step dt.
 */
using UnityEngine;

namespace ObneBex
{
    public interface ICCSelectorProtocol
    {
        void Update(float dt);
    }
}
