// Stand-in of Mono.Android's Java.Lang binding: the base of every Java type, boxed values, strings,
// the system clock and the runtime exceptions the code throws.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        /// <summary>
        /// Always zero in this stub, whereas Mono.Android's Handle is the JNI reference to the Java
        /// peer object.
        /// </summary>
        public IntPtr Handle { get { return IntPtr.Zero; } }

        public virtual void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Frees nothing in this stub, whereas Mono.Android's Dispose releases the reference to the
        /// Java peer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        // A .NET value given where a Java object is expected is boxed, as Mono.Android does.
        public static implicit operator Object(int value) { return new Integer(value); }
        public static implicit operator Object(long value) { return new Long(value); }
        public static implicit operator Object(double value) { return new Double(value); }
        public static implicit operator Object(bool value) { return new Boolean(value); }
        public static implicit operator Object(string value) { return value == null ? null : new String(value); }

        public static explicit operator int(Object value) { return Convert.ToInt32(Unbox(value)); }
        public static explicit operator long(Object value) { return Convert.ToInt64(Unbox(value)); }
        public static explicit operator double(Object value) { return Convert.ToDouble(Unbox(value)); }
        public static explicit operator bool(Object value) { return Convert.ToBoolean(Unbox(value)); }
        public static explicit operator string(Object value) { return value == null ? null : value.ToString(); }

        static object Unbox(Object value)
        {
            var boxed = value as IBoxed;
            if (boxed == null)
            {
                throw new InvalidCastException("Not a boxed value: " + (value == null ? "null" : value.GetType().FullName));
            }
            return boxed.Value;
        }
    }

    interface IBoxed
    {
        object Value { get; }
    }

    // Mono.Android's Integer is IConvertible, so Convert.ToInt32(view.Tag) reads the boxed number.
    public sealed class Integer : Object, IBoxed, IConvertible
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        object IBoxed.Value { get { return value; } }
        public override string ToString() { return value.ToString(); }
        public override bool Equals(object obj) { var o = obj as Integer; return o != null && o.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }

        TypeCode IConvertible.GetTypeCode() { return TypeCode.Int32; }
        bool IConvertible.ToBoolean(IFormatProvider provider) { return Convert.ToBoolean(value); }
        byte IConvertible.ToByte(IFormatProvider provider) { return Convert.ToByte(value); }
        char IConvertible.ToChar(IFormatProvider provider) { return Convert.ToChar(value); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { return Convert.ToDateTime(value); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { return value; }
        double IConvertible.ToDouble(IFormatProvider provider) { return value; }
        short IConvertible.ToInt16(IFormatProvider provider) { return Convert.ToInt16(value); }
        int IConvertible.ToInt32(IFormatProvider provider) { return value; }
        long IConvertible.ToInt64(IFormatProvider provider) { return value; }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { return Convert.ToSByte(value); }
        float IConvertible.ToSingle(IFormatProvider provider) { return value; }
        string IConvertible.ToString(IFormatProvider provider) { return value.ToString(provider); }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) { return Convert.ChangeType(value, conversionType, provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { return Convert.ToUInt16(value); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { return Convert.ToUInt32(value); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { return Convert.ToUInt64(value); }
    }

    public sealed class Long : Object, IBoxed
    {
        readonly long value;
        public Long(long value) { this.value = value; }
        object IBoxed.Value { get { return value; } }
        public override string ToString() { return value.ToString(); }
        public override bool Equals(object obj) { var o = obj as Long; return o != null && o.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
    }

    public sealed class Double : Object, IBoxed
    {
        readonly double value;
        public Double(double value) { this.value = value; }
        object IBoxed.Value { get { return value; } }
        /// <summary>
        /// In this stub this uses .NET formatting, so 1.0 gives "1" and the decimal separator
        /// follows the current culture. Java's Double.toString, which Mono.Android uses, gives
        /// "1.0".
        /// </summary>
        public override string ToString() { return value.ToString(); }
        public override bool Equals(object obj) { var o = obj as Double; return o != null && o.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
    }

    public sealed class Boolean : Object, IBoxed
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        object IBoxed.Value { get { return value; } }
        public override string ToString() { return value ? "true" : "false"; }
        public override bool Equals(object obj) { var o = obj as Boolean; return o != null && o.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
    }

    public sealed class String : Object, IBoxed
    {
        readonly string value;

        public String(string value)
        {
            this.value = value ?? "";
        }

        object IBoxed.Value { get { return value; } }
        public override string ToString() { return value; }
        public override bool Equals(object obj) { var o = obj as String; return o != null && o.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
    }

    public static class JavaSystem
    {
        /// <summary>
        /// Milliseconds since 1970 (UTC).
        /// </summary>
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }

    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException() { }
        public IndexOutOfBoundsException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
    }
}
