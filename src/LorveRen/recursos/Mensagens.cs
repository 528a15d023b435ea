namespace LorveRen.recursos
{
    // Stand-in for the program's message-text class that its files read as Mensagens.X. The texts
    // themselves are hidden and not part of the project, so every member reads as empty.
    internal static class Mensagens
    {
        public static string Msg_Selecionar_pasta_ou_arquivo => string.Empty;
        public static string Msg_Selecione_o_arquivo => string.Empty;
        public static string Titulo_msg_Alerta => string.Empty;
    }
}
