// Stand-in of Mono.Android's Java.Lang binding.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public IntPtr Handle { get { return IntPtr.Zero; } }

        public virtual void Dispose()
        {
        }
    }
}
