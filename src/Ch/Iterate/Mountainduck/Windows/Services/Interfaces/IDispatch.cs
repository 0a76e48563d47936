using System;

namespace ch.iterate.mountainduck.windows.Services.Interfaces
{
    /// <summary>
    /// Runs work on the UI thread, synchronously or queued.
    /// </summary>
    public interface IDispatch
    {
        void Invoke(Action a);

        void Invoke(Delegate d, params object[] p);

        void InvokeAsync(Action a);

        void InvokeAsync(Delegate d, params object[] p);
    }
}
