/*
 * Immutable generic key and value pair; ToString returns only the key's text, so a null key makes
 * ToString throw a NullReferenceException.
 */
namespace PritaBex.Models
{
    public class KeyValueModel<TKey, TValue>
    {
        private readonly TKey m_key;
        private readonly TValue m_value;
        
        public KeyValueModel(TKey key, TValue value)
        {
            m_key = key;
            m_value = value;
        }

        public TKey Key { get { return m_key; } }
        public TValue Value { get { return m_value; } }

        public override string ToString()
        {
            return Key.ToString();
        }
    }
}
