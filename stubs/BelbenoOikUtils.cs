/*
 * Stand-in for the maker's utility library Belbeno.Oik.Utils (not to be had): the document key VarKey,
 * GlobalUtil and the data reader extension GetAllBytes, with the members the application calls.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;

namespace Belbeno.Oik.Utils
{
    /// <summary>A key made of a number or a string; two keys are equal when their text is.</summary>
    public sealed class VarKey : IEquatable<VarKey>
    {
        private readonly string _text;

        public VarKey(uint number)
        {
            _text = number.ToString();
        }

        public VarKey(string text)
        {
            _text = text ?? throw new ArgumentNullException(nameof(text));
        }

        public string AsString()
        {
            return _text;
        }

        public bool Equals(VarKey other)
        {
            return other != null && other._text == _text;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as VarKey);
        }

        public override int GetHashCode()
        {
            return _text.GetHashCode();
        }

        public override string ToString()
        {
            return _text;
        }
    }

    public static class GlobalUtil
    {
        private static int _runtimeId;

        public static int NextRuntimeId()
        {
            return Interlocked.Increment(ref _runtimeId);
        }

        public static void ConsoleDebug(string message)
        {
            Console.WriteLine("{0:HH:mm:ss.fff} [{1}] {2}", DateTime.Now, Thread.CurrentThread.ManagedThreadId, message);
        }
    }

    public static class DataReaderExtensions
    {
        /// <summary>Reads the whole binary value of a column.</summary>
        public static byte[] GetAllBytes(this IDataRecord reader, int ordinal)
        {
            using (var result = new MemoryStream())
            {
                var buffer = new byte[8192];
                long offset = 0;
                long read;
                while ((read = reader.GetBytes(ordinal, offset, buffer, 0, buffer.Length)) > 0)
                {
                    result.Write(buffer, 0, (int)read);
                    offset += read;
                }
                return result.ToArray();
            }
        }
    }
}
