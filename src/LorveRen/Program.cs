using System;
using System.Windows.Forms;

namespace LorveRen
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            // Must run before any form is created, or controls draw unthemed.
            Application.EnableVisualStyles();
            Application.Run(new FrmPrincipal());
        }
    }
}
