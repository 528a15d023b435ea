using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LorveRen.Tests
{
    public class PrincipalTests
    {
        // The menu handlers that open a screen; the other screens open through FrmPrincipal's
        // public opener methods, found by name below.
        static readonly string[] MenuHandlers =
        {
            "Acessar_base_de_dados_Click", "consultaDeUsuariosToolStripMenuItem_Click", "atualziarSw_Click_1",
            "controleDeCaptaçãoDeClientesToolStripMenuItem_Click", "monitoramentoDeArquivosxmlToolStripMenuItem1_Click",
        };

        [Fact]
        public void Every_opener_shows_its_screen_as_an_MDI_child_of_the_main_window()
        {
            // The main window is created but not shown, so its Load (the account and licence check)
            // does not run: the openers are called as the tree menu calls them after that check.
            using (var principal = new FrmPrincipal())
            {
                var openers = typeof(FrmPrincipal).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(m => m.ReturnType == typeof(void) && m.GetParameters().Length == 0
                                && (m.Name.StartsWith("Frm") || m.Name == "AbrirTelaDeMonitoramento"))
                    .Select(m => (name: m.Name, open: (Action)(() => m.Invoke(principal, null))))
                    .Concat(MenuHandlers.Select(n => (name: n, open: (Action)(() =>
                        typeof(FrmPrincipal).GetMethod(n, BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(principal, new object[] { null, EventArgs.Empty })))))
                    .ToList();
                Assert.Equal(32 + MenuHandlers.Length, openers.Count);

                var failed = openers.Where(o =>
                {
                    int before = principal.MdiChildren.Length;
                    try { o.open(); }
                    catch (TargetInvocationException) { }
                    return principal.MdiChildren.Length != before + 1
                        || principal.MdiChildren.Last().MdiParent != principal;
                }).Select(o => o.name).ToList();

                // These two read their connection string under a hidden name while they are built,
                // so without the hidden texts they can't open.
                Assert.Equal(new[] { "FrmResgistrosSpeds", "FrmControle_obrigacoes_fiscaiss" }, failed);
            }
        }
    }
}
