/*
 * Adapts a WPF Dispatcher to IDispatch: the Invoke overloads run work synchronously on the
 * dispatcher thread, the InvokeAsync overloads queue it and return at once, and all four overloads
 * silently ignore a null delegate.
 */
using System;
using System.Windows.Threading;
using ch.iterate.mountainduck.windows.Services.Interfaces;

namespace ch.iterate.mountainduck.windows.Services
{
    public class AppDispatcher : IDispatch
    {
        private readonly Dispatcher dispatcher;

        public AppDispatcher(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public void Invoke(Action a)
        {
            if (a == null) return;
            dispatcher.Invoke(a);
        }

        public void Invoke(Delegate d, params object[] p)
        {
            if (d == null) return;
            dispatcher.Invoke(d, p);
        }

        public void InvokeAsync(Action a)
        {
            if (a == null) return;
            dispatcher.InvokeAsync(a);
        }

        public void InvokeAsync(Delegate d, params object[] p)
        {
            if (d == null) return;
            // Binds the delegate's DynamicInvoke and the argument array now and queues the
            // parameterless Action, so the call runs later on the dispatcher thread and its return
            // value is dropped.
            InvokeAsync(new InvokeAsyncState(d.DynamicInvoke, p).Invoke);
        }

		/// <summary>
		/// Keeps the argument array by reference, so changes made to it before the queued call runs
		/// are seen by that call.
		/// </summary>
		private readonly struct InvokeAsyncState
		{
			private readonly Func<object[], object> invoke;
			private readonly object[] p;

			public InvokeAsyncState(Func<object[], object> invoke, object[] p)
			{
				this.invoke = invoke;
				this.p = p;
			}

			public void Invoke()
			{
				invoke(p);
			}
		}
    }
}
