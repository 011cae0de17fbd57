/*
 * Single hook for updating a projection.
 */
using UnityEngine;

namespace ObneBex
{
    public interface ICCProjectionProtocol
    {
        void UpdateProjection();
    }
}
