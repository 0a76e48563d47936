/*
 * On Mono only, replaces two Dispatcher methods at run time with Harmony prefixes. Invoke becomes
 * BeginInvoke followed by a wait for completion, and BeginInvoke is forwarded to the priority
 * overload. The prefixes are installed at most once per process.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using HarmonyLib;

namespace Tests
{
    /// <summary>
    /// Test setup for Mono: its WindowsBase leaves Dispatcher.Invoke(Delegate, object[]) and
    /// BeginInvoke(Delegate, object[]) unimplemented, and InvokeAsync(Action) goes through the
    /// latter. They are routed to BeginInvoke with a priority first, which Mono implements.
    /// </summary>
    internal static class MonoDispatcher
    {
        /// <summary>
        /// Lazy runs the patching once, so Patch may be called from every test.
        /// </summary>
        private static readonly Lazy<bool> Patched = new(() =>
        {
            var harmony = new Harmony(typeof(MonoDispatcher).FullName);
            var signature = new[] { typeof(Delegate), typeof(object[]) };
            harmony.Patch(AccessTools.Method(typeof(Dispatcher), nameof(Dispatcher.Invoke), signature),
                new HarmonyMethod(typeof(MonoDispatcher), nameof(Invoke)));
            harmony.Patch(AccessTools.Method(typeof(Dispatcher), nameof(Dispatcher.BeginInvoke), signature),
                new HarmonyMethod(typeof(MonoDispatcher), nameof(BeginInvoke)));
            return true;
        });

        public static void Patch()
        {
            // The type "Mono.Runtime" resolves only under Mono; on other runtimes the original
            // methods stay in place.
            if (Type.GetType("Mono.Runtime") != null)
            {
                _ = Patched.Value;
            }
        }

        private static bool Invoke(Dispatcher __instance, Delegate method, object[] args, ref object __result)
        {
            DispatcherOperation operation = null;
            BeginInvoke(__instance, method, args, ref operation);
            // Mono implements neither Invoke nor DispatcherOperation.Wait: wait for Completed.
            using var completed = new ManualResetEventSlim();
            // The handler is attached before Status is read, so a completion that happens in
            // between is still caught.
            operation.Completed += (sender, e) => completed.Set();
            if (operation.Status != DispatcherOperationStatus.Completed)
            {
                completed.Wait();
            }
            __result = operation.Result;
            // A prefix returning false skips the original method, and __result becomes the
            // caller's return value.
            return false;
        }

        private static bool BeginInvoke(Dispatcher __instance, Delegate method, object[] args, ref DispatcherOperation __result)
        {
            // The priority overload takes the first argument apart from the rest: args {a, b, c}
            // become a and {b, c}.
            __result = args.Length == 0
                ? __instance.BeginInvoke(DispatcherPriority.Normal, method)
                : __instance.BeginInvoke(DispatcherPriority.Normal, method, args[0], args.Skip(1).ToArray());
            return false;
        }
    }
}
