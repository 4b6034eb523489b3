using System.Collections;

namespace SolteRex.Core.Converters
{
    internal partial class EmptinessToBooleanValueConverter
    {
        /// <summary>
        /// True when the value is empty: null, a blank string or a collection without items.
        /// </summary>
        internal static bool GetBool(object value)
        {
            if (value == null)
            {
                return true;
            }
            if (value is string)
            {
                return string.IsNullOrWhiteSpace((string)value);
            }
            if (value is IEnumerable)
            {
                return !((IEnumerable)value).GetEnumerator().MoveNext();
            }
            return false;
        }
    }
}
