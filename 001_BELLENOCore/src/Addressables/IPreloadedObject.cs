/*
 * Tracks an object's preload state and starts its load, taking a callback for when it completes.
 */
using System;

namespace BELLENO.Core.Addressables
{
    public interface IPreloadedObject
    {
        bool IsPreloading();

        bool IsLoaded();

        void Preload(Action onLoaded);
    }
}
