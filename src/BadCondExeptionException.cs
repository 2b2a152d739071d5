/*
 * An exception type whose only data is the message passed to its constructor.
 */
using System;

namespace Elements
{
    class BadCondExeptionException : Exception
    {
        public BadCondExeptionException(String str) : base(str)
        {
            
        }
    }
}
