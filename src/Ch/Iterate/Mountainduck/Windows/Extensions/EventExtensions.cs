using System;

namespace ch.iterate.mountainduck.windows.Extensions {
    /// <summary>
    /// Disposable guards for wait handles. Dispose must run, normally through using, or the handle
    /// stays unsignaled and later Lock calls block.
    /// </summary>
    public static class EventExtensions {
	
        /// <summary>
        /// Lock using an EventWaitHandle.
        /// - Wait for the signal
        /// - Start to process
        /// - Signal when done
        /// </summary>
        public static IDisposable Lock(this System.Threading.EventWaitHandle waitHandle) {
            return Lock(waitHandle, null, null);
        }

        /// <summary>
        /// trigger action on constructed and disposed
        /// </summary>
        public static IDisposable Lock(this System.Threading.EventWaitHandle waitHandle, Action action) {
            // The same action runs both after acquiring and after releasing.
            return Lock(waitHandle, action, action);
        }
	
        /// <summary>
        /// trigger action on constructed and disposed
        /// </summary>
        public static IDisposable Lock(this System.Threading.EventWaitHandle waitHandle, Action constructed, Action disposed) {
            return new EventWaitHandleDisposable(waitHandle, constructed, disposed);
        }

        /// <summary>
        /// Lock using an ManualResetEventSlim.
        /// - Listens to signal to process event
        /// - Set signal to unprocessed after the event
        /// </summary>
        public static IDisposable Lock(this System.Threading.ManualResetEventSlim resetEvent) {
            return new ManualResetEventWaitHandleDisposable(resetEvent, null, null);
        }
		
        private class EventWaitHandleDisposable : HandleLock<System.Threading.EventWaitHandle> {
            public EventWaitHandleDisposable(System.Threading.EventWaitHandle handle, System.Action constructed, System.Action disposed) : base(handle, constructed, disposed) {
                // Blocks with no timeout until the handle is signaled. An auto-reset handle lets
                // only one waiter through per Set.
                Handle.WaitOne();
                Constructed?.Invoke();
            }

            public override void Dispose() {
                // The handle is signaled before the disposed callback runs, so another waiter may
                // already proceed while the callback executes.
                Handle.Set();
                Disposed?.Invoke();
            }
        }

        private abstract class HandleLock<T> : IDisposable {
            protected HandleLock(T handle, System.Action constructed, System.Action disposed) {
                Constructed = constructed;
                Disposed = disposed;
                Handle = handle;
            }

            protected System.Action Constructed {get;}
            protected System.Action Disposed {get;}
            
            protected T Handle {get;}

            public abstract void Dispose();
        }

        private class ManualResetEventWaitHandleDisposable : HandleLock<System.Threading.ManualResetEventSlim> {
            public ManualResetEventWaitHandleDisposable(System.Threading.ManualResetEventSlim handle, System.Action constructed, System.Action disposed) : base(handle, constructed, disposed) {
                // Several threads can pass Wait together, so only the one that still finds the event
                // set under the lock resets it; the others wait again.
                while (true) {
                    Handle.Wait();
                    lock (Handle) {
                        if (Handle.IsSet) {
                            Handle.Reset();
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Only re-signals the event. The constructed and disposed callbacks are never invoked
            /// for this type.
            /// </summary>
            public override void Dispose() {
                Handle.Set();
            }
        }
    }
}
