/*
 * Minimal unit of work exposing a single run method.
 */
using UnityEngine;
using LitJson;
using ElteZo;

namespace ElteZo
{
    public interface ITask
    {
        void run();
    }
}
