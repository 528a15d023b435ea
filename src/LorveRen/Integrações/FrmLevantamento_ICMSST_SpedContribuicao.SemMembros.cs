using LorveRen.W_classes;
using static LorveRen.W_classes.Acesso_dados;
using FuzzySharp;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static System.IO.File;
using System.Data.SqlClient;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
    }
}
