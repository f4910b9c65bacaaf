// Stand-in for MvvmCross: MvxException, thrown by this stand-in (for example when the IoC
// container cannot resolve a type). Only the members Renbevio calls; not the real library.

using System;

namespace MvvmCross.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException(string message)
            : base(message)
        {
        }

        public MvxException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
