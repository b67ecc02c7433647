/*
 * Defines the exception type for this command-line client, with the standard message,
 * inner-exception and serialization constructors, each passing straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Jalnora.Packages.TordeTixClient.CommandLine
{
    [Serializable]
    public class TordeTixException : Exception
    {
        public TordeTixException()
        { }

        public TordeTixException(string message)
            : base(message)
        { }

        public TordeTixException(string message, Exception innerException)
            : base(message, innerException)
        { }

        protected TordeTixException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        { }

        /// <summary>
        /// Adds no state of its own, so serialization stores only what the base Exception writes.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
