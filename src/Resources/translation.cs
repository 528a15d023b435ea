namespace LorveRen
{
    // Stand-in for the named-text class that FrmRelatorio_de_divergencia reads as
    // translation.Title_atention. The texts themselves are hidden and not part of the project, so
    // every member reads as empty.
    internal static class translation
    {
        public static string Title_atention => string.Empty;
    }
}
