/*
 * Reads the file at caminho as XML, runs danfe and GerarCte, then writes ety to local plus
 * coi.cpt.cav(), replacing any earlier output, and opens FrmDanfe.
 */
using BarcodeLib;
using Microsoft.CSharp;
using Newtonsoft.Json;
using Npgsql;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using MySqlConnector;
using UglyToad;
namespace LorveRen.Integrações
{
    public partial class FrmConverter_XML_para_DANFE : Form
    {
       



        public void GerarDanfeAvulso(string caminho)
        {

            // The whole run is skipped when caminho equals the value returned by coi.cpt.E().
            if (caminho != coi.cpt.E())
            {
            
                LerArquivoXML(caminho, coi.cpt.E());
                Application.DoEvents();

                danfe();

                GerarCte(); 

                try
                {
                    // Delete errors are ignored.
                    File.Delete(local + coi.cpt.cav());
                }
                catch (Exception)
                {

                    
                }
                 var localsaida = local + coi.cpt.cav();
                // If ety has no pages, nothing is saved, so the earlier output stays deleted.
                if (ety.Pages.Count > 0)
                {
                    ety.Save(localsaida);
                }

                var janela = new FrmDanfe();
                // Sharing this form's MdiParent opens the viewer as a child window in the same MDI
                // container.
                janela.MdiParent = this.MdiParent;
                janela.Show();


            }
        }







    }
}
