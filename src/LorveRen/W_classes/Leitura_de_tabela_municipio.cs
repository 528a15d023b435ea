using System.Collections.Generic;

namespace LorveRen.W_classes
{
    /// <summary>
    /// The municipality table: code and name. The class is not part of the project and was written
    /// from its caller (minhareceita); the table's source file is not part of the project either,
    /// so Leitura_Tabela leaves the list empty and every lookup finds no match.
    /// </summary>
    public class Leitura_de_tabela_municipio
    {
        public List<leitura_tabelas_municipio> lista_leitura_tabelas_municipio = new List<leitura_tabelas_municipio>();

        public class leitura_tabelas_municipio
        {
            public string codigo { get; set; }
            public string descricao { get; set; }
        }

        public void Leitura_Tabela()
        {
            lista_leitura_tabelas_municipio.Clear();
        }
    }
}
