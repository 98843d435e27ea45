/*
 * Defines the exception raised for a rejected login. Its constructors take a plain message or a
 * composite format filled in by string.Format, optionally with an inner exception, and pass the
 * result to the base Exception.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;


namespace Syvotec.MobileFramework.Core.Exceptions
{
    /// <summary>
    ///     Exception que representa um login inválido
    /// </summary>
    [DataContract]
    public class InvalidLoginException : Exception
    {
        public InvalidLoginException()
        {
        }

        public InvalidLoginException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The message is formatted before the base constructor runs, so a format whose
        /// placeholders don't match the args throws FormatException instead of creating this
        /// exception.
        /// </summary>
        public InvalidLoginException(string format, params object[] args)
            : base(string.Format(format, args))
        {
        }

        public InvalidLoginException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public InvalidLoginException(string format, Exception innerException, params object[] args)
            : base(string.Format(format, args), innerException)
        {
        }
    }
}
