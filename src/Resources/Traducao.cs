namespace LorveRen
{
    // Stand-in for the named-text class that the program's files read as Traducao.X. The texts
    // themselves are hidden and not part of the project, so every member reads as empty.
    internal static class Traducao
    {
        public static string Mensagem => string.Empty;
    }
}
