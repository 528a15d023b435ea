namespace LorveRen.Services
{
    // Written from its one caller, FrmMonitor_XML_portal_Servico_nacional.BaixarXML_NFSe: the
    // browser and the national service-invoice portal pages that it opens. They are the same
    // hidden texts that the form's other portal downloads (BaixarDeCnpj and
    // buscaAutomatica_varios_meses_via_certificado) pass to Playwright for the same steps. The portal
    // can't be reached from here; nothing stands in for it.
    internal static class Configuracoes
    {
        internal static class SefazHosts
        {
            // The Chromium executable that Playwright launches.
            public static string BrowserChromium() => global::Resources.StringTable.GetString16268();

            // The portal's entry page, where the CNPJ and the access text are typed.
            public static string PortalNacionalEmitidasRecebidas() => global::Resources.StringTable.GetString16269();

            // The portal's page of issued invoices.
            public static string PortalNacionalEmitidas() => global::Resources.StringTable.GetString16273();
        }
    }
}
