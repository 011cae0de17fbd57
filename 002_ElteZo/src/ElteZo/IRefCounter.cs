/*
 * Disposable object whose reference count callers can both read and set.
 */
using System;
using UnityEngine;

namespace ElteZo
{
    public interface IRefCounter:IDisposable
    {
         int RefCount { get; set;}
    }
}
