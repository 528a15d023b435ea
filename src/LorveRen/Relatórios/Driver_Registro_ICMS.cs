namespace LorveRen.Relatórios
{
    /// <summary>
    /// The ICMS-register driver that FrmWebDriver creates before it shows the ledger page. The
    /// driver itself is not part of the project; FrmWebDriver only creates it, so the class holds
    /// nothing but its constructor.
    /// </summary>
    public class Driver_Registro_ICMS
    {
        public Driver_Registro_ICMS()
        {
        }
    }
}
