/*
 * Stand-in for the utility library Tin.App.Core (not to be had): the checks Throws and Requires.
 */
using System;

namespace Tin.App.Core
{
    public static class Throws
    {
        public static void Error()
        {
            throw new InvalidOperationException();
        }
    }

    public static class Requires
    {
        public static class Reference
        {
            public static void NotNull(object value, string name)
            {
                if (value == null)
                    throw new ArgumentNullException(name);
            }
        }
    }
}
