using System.Collections.Generic;

namespace IAStorIcon
{
    /// <summary>
    /// Lets a dictionary's entries be deconstructed in foreach, as newer frameworks allow.
    /// </summary>
    internal static class KeyValuePairExtensions
    {
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
    }
}
