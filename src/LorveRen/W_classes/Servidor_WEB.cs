using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json.Serialization;
using System.Windows.Forms;


namespace LorveRen.W_classes
{
    public class Servidor_WEB
    {
        //LISTANDO USUÁRIOS CADASTRADOS
        public List<usuario_web> lista_usuario = new List<usuario_web>();
        public void consulta_cliente_online()
        {

            // The list is cleared first, so a failed download leaves it empty rather than stale.
            lista_usuario.Clear();
			try
			{
				using (WebClient wc = new WebClient())
				{
					wc.Encoding = Encoding.UTF8;
					var json_usuario = wc.DownloadString(Resources.StringTable.StringAt1558());
					// A JSON body of "null" yields null here. The foreach then throws, and only
					// the message box reports it.
					List<usuario_web> usuario_onlines = JsonConvert.DeserializeObject<List<usuario_web>>(json_usuario);
					foreach (var item in usuario_onlines)
					{

						// Fields are copied one by one, so a property added to usuario_web must
						// also be copied here.
						usuario_web usuarios = new usuario_web();
						usuarios.IdSistema = item.IdSistema;
						usuarios.Nome = item.Nome;
						usuarios.Email = item.Email;
						usuarios.Telefone = item.Telefone;
						usuarios.NomeComputador = item.NomeComputador;
						usuarios.CpuInfox = item.CpuInfox;
						usuarios.MACx = item.MACx;
						usuarios.CpfCnpj = item.CpfCnpj;
						usuarios.DataCadastro = item.DataCadastro;
						usuarios.Licenciado = item.Licenciado;
						usuarios.RedeDominio = item.RedeDominio;
						usuarios.DataLogin = item.DataLogin;
						lista_usuario.Add(usuarios);
					}

				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Resources.StringTable.StringAt1556() + ex.Message);
			}

        }
        //CLASSE USUÁRIO WEB
        public class usuario_web
		{
			/// <summary>
			/// JsonConvert reads only [JsonProperty]. Fields marked only with [JsonPropertyName]
			/// bind by case-insensitive property name, so renaming those properties changes the
			/// JSON keys they accept.
			/// </summary>
			[JsonProperty("id_sistema")]
			public long IdSistema { get; set; }

			[JsonPropertyName("nome")]
			public string Nome { get; set; }

			[JsonPropertyName("email")]
			public string Email { get; set; }

			[JsonPropertyName("telefone")]
			public string Telefone { get; set; }

			[JsonProperty("nome_computador")]
			public string NomeComputador { get; set; }

			[JsonPropertyName("cpuInfox")]
			public string CpuInfox { get; set; }

			[JsonPropertyName("MACx")]
			public string MACx { get; set; }

			[JsonProperty("cpf_cnpj")]
			public string CpfCnpj { get; set; }

			[JsonProperty("data_cadastro")]
			public string DataCadastro { get; set; }

			[JsonPropertyName("licenciado")]
			public string Licenciado { get; set; }

			[JsonProperty("rede_dominio")]
			public string RedeDominio { get; set; }

			[JsonProperty("data_login")]
			public string DataLogin { get; set; }
		}

        public class versao_sistema
        {
            /// <summary>
            /// These JsonPropertyName values equal the property names, so either serializer maps
            /// the same keys.
            /// </summary>
            [JsonPropertyName("versao")]
            public string versao { get; set; }

            [JsonPropertyName("arquivo")]
            public string arquivo { get; set; }

            [JsonPropertyName("data_atualizacao")]
            public string data_atualizacao { get; set; }
        }
    }
}
