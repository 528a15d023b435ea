/*
 * Looks up a CodePair by string key in a private dictionary, returning null instead of throwing
 * when the key is missing.
 */
using System.Collections.Generic;

namespace App.Resources
{
    internal partial class CodeTable
    {
        private Dictionary<string, CodePair> entries = new Dictionary<string, CodePair>();

        public CodePair? Find(string m)
        {
            // A null m makes ContainsKey throw ArgumentNullException.
            if (entries.ContainsKey(m))
            {
                return entries[m];
            }
            else
            {
                return null;
            }
        }
    }
}
