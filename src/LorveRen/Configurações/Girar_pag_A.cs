namespace LorveRen.Configurações
{
    /// <summary>
    /// The class is not part of the project; FrmConfiguracaoGerais only creates one and calls no
    /// member of it, so it is written from that caller with nothing more.
    /// </summary>
    public class Girar_pag_A
    {
    }
}
