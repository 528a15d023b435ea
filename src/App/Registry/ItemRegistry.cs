using System.Collections.Generic;

namespace App.Registry
{
    partial class ItemRegistry
    {
        Dictionary<string, CachedItem> items;
        /// <summary>
        /// Returns null when nothing is stored; a null key throws ArgumentNullException.
        /// </summary>
        public CachedItem? Find(string key)
        {
            if (items.ContainsKey(key))
            {
                return (items[key]);
            }
            else
            {
                return null;
            }   
        }
    }
}
