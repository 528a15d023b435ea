using System;
using System.Data;

namespace LorveRen.W_classes
{
    /// <summary>
    /// Extension that ConsultarDinamico uses to ask whether a query returned a column of the
    /// given name before reading it.
    /// </summary>
    public static class DataReaderExtensions
    {
        /// <summary>
        /// True when one of the reader's columns has this name. The match ignores case, as
        /// SQLite column names do.
        /// </summary>
        public static bool HasColumn(this IDataRecord reader, string nomeColuna)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (string.Equals(reader.GetName(i), nomeColuna, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
