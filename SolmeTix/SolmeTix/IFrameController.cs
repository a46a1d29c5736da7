/*
 * The part of a controller that other code can use for UI work and cleanup.
 */
using System;

namespace SolmeTix
{
    public interface IFrameController
    {
        void RunOnUIThread(Action action);
        void RunWhenUnbind(Action action);
    }
}
