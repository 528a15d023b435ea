namespace chaves2
{
    // Stand-in for the named-text class that Monitor_de_XML reads as chaves2.Etiquetas.X. The
    // texts themselves are hidden and not part of the project, so every member reads as empty.
    internal static class Etiquetas
    {
        public static string Padrao => string.Empty;
        public static string Sim => string.Empty;
    }
}
