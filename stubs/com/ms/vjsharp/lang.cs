// Stand-in for the J# runtime (package com.ms.vjsharp.lang): the static helpers that this
// program calls on .NET objects and strings, with Java's semantics.
namespace com.ms.vjsharp.lang
{
    public class ObjectImpl
    {
        public static string toString(object value)
        {
            return value == null ? "null" : value.ToString();
        }

        public static java.lang.Class getClass(object value)
        {
            return new java.lang.Class(value.GetType());
        }
    }

    public class StringImpl
    {
        public static bool equals(string text, object other)
        {
            return string.Equals(text, other as string, System.StringComparison.Ordinal);
        }

        public static int indexOf(string text, string part)
        {
            return text.IndexOf(part, System.StringComparison.Ordinal);
        }

        public static int length(string text)
        {
            return text.Length;
        }

        // The bytes in the runtime's default encoding.
        public static sbyte[] getBytes(string text)
        {
            return (sbyte[]) (System.Array) System.Text.Encoding.Default.GetBytes(text);
        }
    }
}

namespace com.ms.vjsharp.util
{
    public class Utilities
    {
        public static int doubleToInt(double value)
        {
            return (int) value;
        }

        public static void cleanupAfterMainReturns()
        {
        }
    }
}
