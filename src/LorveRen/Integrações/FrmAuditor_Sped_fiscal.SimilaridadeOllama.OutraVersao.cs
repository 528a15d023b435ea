/*
 * Scores each XML product of one invoice key against a reference text by posting a prompt to an
 * HTTP service and reading a number back, then shows the best-scoring product code.
 * CompararSimilaridadeProdutos awaits CalcularSimilaridadeOllama once per matching item and
 * collects code/score pairs. Every failure in the scoring call yields 0, so a failed call ranks
 * like an unrelated product instead of stopping the loop.
 */
#nullable disable
using LorveRen.W_classes.Classe_NFE;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        private static async Task<double> CalcularSimilaridadeOllama(string descricaoXml, string descricaoSpedFiscal)
        {
            // A new client is created and disposed on every call.
            using (var httpClient = new HttpClient())
            {
                try
                {
                    var request = new
                    {
                        model = coi.cpt.cOS(),
                        prompt = coi.cpt.cOs() + descricaoXml + coi.cpt.cOT() + descricaoSpedFiscal + coi.cpt.cOt()
                    };
                    var content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(request), System.Text.Encoding.UTF8, coi.cpt.cOU());

                    var response = await httpClient.PostAsync(coi.cpt.cOu(), content);

                    if (!response.IsSuccessStatusCode)
                    {
                        var ErrorContent = await response.Content.ReadAsStringAsync();
                        Console.WriteLine(string.Format(coi.cpt.cOV(), response.StatusCode));
                        Console.WriteLine(coi.cpt.cOv() + ErrorContent);
                        // A non-success status is logged with its body and scored 0.
                        return 0;
                    }

                    var responseContent = await response.Content.ReadAsStringAsync();
                    Console.WriteLine(coi.cpt.cOW() + responseContent);
                    var ollamaResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<OllamaResponse>(responseContent);
                    // Response must be a bare invariant-culture number, e.g. "0.85" gives 0.85; a
                    // comma decimal or surrounding text fails and gives 0.
                    if (ollamaResponse != null && double.TryParse(ollamaResponse.Response, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double percentual))
                    {
                        return percentual;
                    }

                    return 0;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(coi.cpt.cOw() + ex.Message);
                    return 0;
                }
            }
        }

        /// <summary>
        /// async void: callers cannot await it or catch its exceptions.
        /// </summary>
        private async void CompararSimilaridadeProdutos(string chaveNFe, string referencia)
        {
            var lista_similaridade = new List<FrmAuditor_Sped_fiscal.Similirialidade>();

            foreach (var item in egv.lista_dados_XML_PRODUTOS)
            {
                if (item.chNFe_chNFe == chaveNFe)
                {
                    // Calls run one after another, and A(referencia) is evaluated again for each
                    // item.
                    var sim = await CalcularSimilaridadeOllama(item.prod_xProd, A(referencia));

                    lista_similaridade.Add(new FrmAuditor_Sped_fiscal.Similirialidade
                    {
                        codigo = item.prod_cProd,
                        percentual = sim,
                    });
                }
            }

            // OrderByDescending is stable, so on equal scores the earliest item wins.
            var melhor = lista_similaridade
                .OrderByDescending(x => x.percentual)
                .FirstOrDefault();

            if (melhor != null)
            {
                // 0.85 is shown as 85 after scaling.
                MessageBox.Show(coi.cpt.cOX() + melhor.codigo + coi.cpt.ccO() + string.Format(coi.cpt.cOx(), melhor.percentual * 100));
            }
            else
            {
                // Reached only when no item had the key; items scored 0 still produce a result.
                MessageBox.Show(coi.cpt.cOY());
            }
        }
    }
}
