using System.Collections.Generic;

namespace LorveRen.W_classes
{
    /// <summary>
    /// The activity-code (CNAE) table: code and description. The class is not part of the project
    /// and was written from its callers (FrmConverter_XML_para_Planilha, FrmConsulta_Unico,
    /// FrmControle_captacao_de_cliente); the table's source file is not part of the project either,
    /// so Leitura_Tabela leaves the list empty and every lookup finds no match.
    /// </summary>
    public class Leitura_de_tabela_CNAE
    {
        public List<leitura_tabelas_cnae> lista_leitura_tabelas_cnae = new List<leitura_tabelas_cnae>();

        public class leitura_tabelas_cnae
        {
            public string codigo { get; set; }
            public string descricao { get; set; }
        }

        public void Leitura_Tabela()
        {
            lista_leitura_tabelas_cnae.Clear();
        }
    }
}
