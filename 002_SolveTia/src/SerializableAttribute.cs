/*
 * Declares an empty attribute. Within SolveTia, [Serializable] binds to this type rather than to
 * System's.
 */
using System;

namespace SolveTia
{
    public class SerializableAttribute : System.Attribute
    {
        public SerializableAttribute ()
        {
        }
    }
}
