using static LorveRen.W_classes.Classe_NFE;
using Newtonsoft.Json;
using Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms; // Adicionado para MessageBox

namespace LorveRen.Integrações
{
    public partial class FrmAuditor_Sped_fiscal : Form
    {
        public static async Task<double> ObterMelhorConfiança(string Produto, string descricao)
        {
            using (var client = new HttpClient())
            {
                var data = new
                {
                    model = StringTable.GetString16418(),
                    prompt = StringTable.GetString16419() + Produto + StringTable.GetString16420() + descricao + StringTable.GetString16421()
                };

                var jsonContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, StringTable.GetString16319());

                try
                {
                    var response = await client.PostAsync(StringTable.GetString16422(), jsonContent);

                    if (!response.IsSuccessStatusCode)
                    {
                        var erro = await response.Content.ReadAsStringAsync();
                        Console.WriteLine(string.Format(StringTable.GetString16423(), response.StatusCode));
                        Console.WriteLine(StringTable.GetString16424() + erro);
                        return 0.0;
                    }

                    var responseString = await response.Content.ReadAsStringAsync();
                    Console.WriteLine(StringTable.GetString16425() + responseString);

                    var result = JsonConvert.DeserializeObject<OllamaResponse>(responseString);

                    // A null body, a reply that isn't a number, or a number written in a format
                    // the invariant culture can't parse all give 0.0, so failures rank the same as a
                    // zero match.
                    if (result != null && double.TryParse(result.Response, NumberStyles.Float, CultureInfo.InvariantCulture, out double score))
                    {
                        return score;
                    }

                    return 0.0;
                }
                catch (Exception ex)
                {
                    // Errors give 0.0 instead of throwing, so one failed request doesn't stop the
                    // loop.
                    Console.WriteLine(StringTable.GetString16426() + ex.Message);
                    return 0.0;
                }
            }
        }





        /// <summary>
        /// Ties keep the product that comes first in the list, because OrderByDescending is stable.
        /// </summary>
        public async void puxarOPrimeiroCodigoMaisSimilar(string chave, string Produto)
        {
            var listaSimilirialidade = new List<Similirialidade>();

            // Iterar sobre os produtos e calcular a confiança
            foreach (var xml_produtos in xmlProductReader.lista_dados_XML_PRODUTOS)
            {
                if (xml_produtos.chNFe_chNFe == chave)
                {
                    // Requests run one at a time, one per product of the invoice, and the
                    // normalized description goes in as descricao.
                    double confianca = await ObterMelhorConfiança(xml_produtos.prod_xProd, NormalizeText(Produto));
                    listaSimilirialidade.Add(new Similirialidade
                    {
                        codigo = xml_produtos.prod_cProd,
                        percentual = confianca
                    });
                }
            }

            // Obter o produto com a maior confiança
            var melhorProduto = listaSimilirialidade
                .OrderByDescending(x => x.percentual)
                .FirstOrDefault();

            // This is null only when no product carries invoice key chave.
            if (melhorProduto != null)
            {
                // The score is taken as a fraction, so a reply of 0.87 is shown as 87.
                MessageBox.Show(StringTable.GetString16427() + melhorProduto.codigo + StringTable.CachedString1155() + string.Format(StringTable.GetString16428(), melhorProduto.percentual * 100));
            }
            else
            {
                MessageBox.Show(StringTable.GetString16429());
            }
        }

    }
}
