/*
 * Holds entries by string key and returns the stored one, or null when the key is absent.
 */
using cos = App.Resources.CodeTable.CodePair;
using System.Collections.Generic;

namespace LorveRen.Dl
{
    internal partial class EntryCache
    {
        private Dictionary<string, cos> entries = new Dictionary<string, cos>();

        public cos? Find(string key)
        {
            // Checking first avoids the indexer's KeyNotFoundException on a missing key; a null
            // key still throws ArgumentNullException here.
            if (entries.ContainsKey(key))
            {
                return entries[key];
            }
            else
            {
                return null;
            }
        }
    }
}
