/*
 * Library-specific exception whose three constructors only forward to the matching Exception
 * constructors, adding no data.
 */
using System;

namespace Valbetra.Uvc.Core.Exceptions
{
    public class UvcException : Exception
    {
        public UvcException()
        {

        }

        public UvcException(string message) : base(message)
        {

        }

        public UvcException(string message, Exception inner) : base(message, inner)
        {

        }
    }
}
