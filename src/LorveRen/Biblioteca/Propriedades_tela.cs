namespace LorveRen.Biblioteca
{
    /// <summary>
    /// Window names that FrmCalculo_fator_R_lancar looks up in Application.OpenForms (the class is
    /// not part of the project; written from its callers). The entry window of the R-factor
    /// screen is FrmCalculo_fator_R, whose designer gives it that Name.
    /// </summary>
    internal static class Propriedades_tela
    {
        public const string Nome_janela_principal = "FrmCalculo_fator_R";
    }
}
