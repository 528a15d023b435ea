namespace LorveRen.W_classes
{
    // Stand-in for the named texts that FrmGerar_SPED_a_partir_do_XML reads from Acesso_dados
    // (separators, file extensions, date formats, the purchase CFOP, the code-list file). The texts
    // themselves are hidden and not part of the project, so every member reads as empty.
    public partial class Acesso_dados
    {
        public static string PONTO => string.Empty;
        public static string VIRGULA => string.Empty;
        public static string TXT => string.Empty;
        public static string XLS => string.Empty;
        public static string XLSX => string.Empty;
        public static string YYYYMMDD => string.Empty;
        public static string YYYYMMDDHHMMSS => string.Empty;
        public static string CFOP_Compra => string.Empty;
        public static string eh => string.Empty;

        public string PegarCodigo_Para_SPED() => string.Empty;
    }
}
