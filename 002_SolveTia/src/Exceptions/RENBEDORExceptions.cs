/*
 * Declares five exception types that each derive directly from Exception and add no members of
 * their own, so a catch clause can tell them apart only by type. None derives from another, so
 * catching one never catches the others. Each class offers the same three constructors, which pass
 * straight to the matching base constructor.
 */
using System;

namespace SolveTia.Exceptions
{
    public class RENBEDORRecordNotFoundException : Exception
    {
        /// <summary>
        /// With no arguments, Message falls back to the default text supplied by Exception.
        /// </summary>
        public RENBEDORRecordNotFoundException()
        {

        }

        public RENBEDORRecordNotFoundException(string message) : base(message)
        { }

        /// <summary>
        /// The inner exception is kept as InnerException, so the underlying failure stays reachable
        /// when this one is thrown in its place.
        /// </summary>
        public RENBEDORRecordNotFoundException(string message, Exception inner) : base(message, inner)
        { }
    }

    public class RENBEDORRecordAlreadyExistsException : Exception
    {
        public RENBEDORRecordAlreadyExistsException()
        {

        }

        public RENBEDORRecordAlreadyExistsException(string message) : base(message)
        { }

        public RENBEDORRecordAlreadyExistsException(string message, Exception inner) : base(message, inner)
        { }

    }

    public class RENBEDORInvalidValueException : Exception
    {
        public RENBEDORInvalidValueException()
        {

        }

        public RENBEDORInvalidValueException(string message) : base(message)
        { }

        public RENBEDORInvalidValueException(string message, Exception inner) : base(message, inner)
        { }

    }

    public class RENBEDORValueTooLongException : Exception
    {
        public RENBEDORValueTooLongException()
        {

        }

        public RENBEDORValueTooLongException(string message) : base(message)
        { }

        public RENBEDORValueTooLongException(string message, Exception inner) : base(message, inner)
        { }

    }

    public class RENBEDORForeignKeyException : Exception
    {
        public RENBEDORForeignKeyException()
        {

        }

        public RENBEDORForeignKeyException(string message) : base(message)
        { }

        public RENBEDORForeignKeyException(string message, Exception inner) : base(message, inner)
        { }

    }
}
