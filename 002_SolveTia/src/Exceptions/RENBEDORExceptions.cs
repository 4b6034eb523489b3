using System;

namespace SolveTia.Exceptions
{
    public class RENBEDORRecordNotFoundException : Exception
    {
        public RENBEDORRecordNotFoundException()
        {

        }

        public RENBEDORRecordNotFoundException(string message) : base(message)
        { }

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

    public class DraneNex : Exception
    {
        public DraneNex()
        {

        }

        public DraneNex(string message) : base(message)
        { }

        public DraneNex(string message, Exception inner) : base(message, inner)
        { }

    }

    public class BelnoNor : Exception
    {
        public BelnoNor()
        {

        }

        public BelnoNor(string message) : base(message)
        { }

        public BelnoNor(string message, Exception inner) : base(message, inner)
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
