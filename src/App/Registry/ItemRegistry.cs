/*
 * Stores items in a dictionary keyed by string and looks them up, giving null for absent keys.
 */
using System.Collections.Generic;
using CachedItem = App.Resources.CodeTable.CodePair;

namespace App.Registry
{
    partial class ItemRegistry
    {
        Dictionary<string, CachedItem> items = new Dictionary<string, CachedItem>();
        public CachedItem? Find(string key)
        {
            // Checking first avoids the indexer's KeyNotFoundException; a null key still throws
            // ArgumentNullException.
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
