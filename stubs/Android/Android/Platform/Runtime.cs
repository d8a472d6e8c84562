// Stand-in of Mono.Android's Android.Runtime: [GeneratedEnum], the resource id update of the app's
// Resource class, and the unhandled-exception event the runtime raises when app code throws on the UI thread.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        static bool done;

        /// <summary>
        /// Runs the calling Resource class's UpdateIdValues once, which hands the app's ids to the libraries' Resource classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateIdValues()
        {
            if (done)
            {
                return;
            }
            done = true;
            Type caller = new StackTrace().GetFrame(1).GetMethod().DeclaringType;
            while (caller != null && caller.DeclaringType != null)
            {
                caller = caller.DeclaringType;
            }
            MethodInfo update = caller == null ? null : caller.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
            if (update != null)
            {
                update.Invoke(null, null);
            }
        }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e)
        {
            Exception = e;
        }

        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>
        /// The process died: its handlers are gone.
        /// </summary>
        internal static void Forget()
        {
            UnhandledExceptionRaiser = null;
        }

        /// <summary>
        /// Offers the exception to the app's handlers; true when one of them handled it.
        /// </summary>
        internal static bool Raise(Exception e)
        {
            var handler = UnhandledExceptionRaiser;
            if (handler == null)
            {
                return false;
            }
            var args = new RaiseThrowableEventArgs(e);
            handler(null, args);
            return args.Handled;
        }
    }
}
