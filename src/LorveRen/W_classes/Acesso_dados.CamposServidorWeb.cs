/*
 * Declares instance fields of Acesso_dados: a private false flag, a second connection string, an
 * empty Empresa list and a string. Both strings are read from cpt when the object is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using static LorveRen.W_classes.minhareceita;
using coi;
namespace LorveRen.W_classes
{
    public partial class Acesso_dados
    {
        private bool sinalizador = false;
        public string conexao_banco_de_dados_Web_hostinger = cpt.Ow();
        public List<Empresa> listaEmpresas_receita1 = new List<Empresa>();
        public string MACx = cpt.E();



    }
}
