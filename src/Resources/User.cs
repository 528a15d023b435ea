namespace LorveRen
{
    // Stand-in for the class whose ObterProp(key) returns the text kept under a key. The texts are
    // hidden and not part of the project, so every key reads as empty.
    internal static class User
    {
        public static string ObterProp(string key) => string.Empty;
    }
}
