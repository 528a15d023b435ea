/*
 * Declares a participant record nested in Acesso_dados that holds text identity and location
 * fields plus a situation date, with no logic of its own.
 */
using System;
using System.Data.SQLite;
using System.IO.Compression;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        public partial class participante
        {
            public string id_sistema { get; set; }
            public string cnpj { get; set; }
            public string nome { get; set; }
            public string nome_fantasia { get; set; }
            public string municipio { get; set; }
             public string bairro { get; set; }
            public string situacao { get; set; }
            /// <summary>
            /// This is DateTime.MinValue when it is left unset.
            /// </summary>
            public DateTime data_situacao { get; set; }


        }
    }
}
