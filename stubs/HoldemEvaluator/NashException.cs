// Replacement of the outside library HoldemEvaluator (not to be had): only what Nash and
// Nash.Droid call, written from those callers.
using System;

namespace HoldemEvaluator
{
    /// <summary>
    /// Base of the Nash exceptions: without a message of its own, Message is the derived class's
    /// standard message.
    /// </summary>
    public abstract class NashException : Exception
    {
        readonly string _message;

        protected abstract string _standardMessage { get; set; }

        public NashException() : base() { }
        public NashException(string message) : base(message) { _message = message; }
        public NashException(string message, Exception innerException) : base(message, innerException) { _message = message; }

        public override string Message => _message ?? _standardMessage;
    }
}
