/*
 * Lists the users held by an Acesso_dados instance in a ListView and opens a registration form for
 * the row the user double-clicks. On load the form sets local from the user folder, calls
 * consulta_cliente_online on its Acesso_dados, then carregar, which calls exibir to rebuild the
 * rows ordered by id_sistema. A double-click calls VisualizarRegistro, which copies the selected
 * row's cells by subitem index into an open or new FrmRegistro_usuario. The order in which exibir
 * adds subitems and the indices VisualizarRegistro reads must stay aligned.
 */
using BarcodeLib;
using LorveRen.W_classes;
using Npgsql;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace LorveRen
{
    public partial class FrmConsulta_de_usuarios : Form
    {
        /// <summary>
        /// One Acesso_dados per form; the query call in the load handler and the lista_usuario read
        /// in exibir both go through this same instance.
        /// </summary>
        private Acesso_dados dados = new Acesso_dados();
        public string local = App.Resources.StringTable.TextSlot8();
        public FrmConsulta_de_usuarios()
        {
            InitializeComponent();
        }
        public void carregar()
        {
            this.exibir();
        }

        private void FrmConsulta_de_usuarios_Load(object sender, EventArgs e)
        {
            App.Registry.DataFolders objeto = new App.Registry.DataFolders();
            local = objeto.GetUserFolder();

            // Runs before carregar, so exibir reads lista_usuario only after this call has been
            // made.
            dados.consulta_cliente_online();
            this.carregar();
        }

        private void exibir()
        {
            // Clearing first keeps repeated calls from duplicating rows; DoEvents lets the emptied
            // list repaint before the loop fills it.
            lstUsuarios.Items.Clear();
            Application.DoEvents();
            try
            {
                // OrderBy makes a sorted copy, so ids 7, 2, 5 show as 2, 5, 7; a null
                // lista_usuario throws here into the empty catch and the list stays empty.
                var sortedData = dados.lista_usuario.OrderBy(x => x.id_sistema).ToList();

                foreach (Acesso_dados.usuario usuario in sortedData)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = usuario.id_sistema.ToString();
                    // Subitem indices follow this add order: nome is 1, email 2, telefone 3, up to
                    // rede_dominio at 10 and data_login at 11, which VisualizarRegistro does not
                    // copy. A null nome throws on ToString, ending the loop with the rows already
                    // added kept.
                    item.SubItems.Add(usuario.nome.ToString());
                    item.SubItems.Add(usuario.email);
                    item.SubItems.Add(usuario.telefone);
                    item.SubItems.Add(usuario.nome_computador);
                    item.SubItems.Add(usuario.cpuInfox);
                    item.SubItems.Add(usuario.MACx);
                    item.SubItems.Add(usuario.cpf_cnpj);
                    item.SubItems.Add(usuario.data_cadastro);
                    item.SubItems.Add(usuario.licenciado);
                    item.SubItems.Add(usuario.rede_dominio);
                    item.SubItems.Add(usuario.data_login);
                    lstUsuarios.Items.Add(item);
                }
            }
            catch (Exception)
            {

            }
        }

        private void lstUsuarios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VisualizarRegistro();
        }
        public void VisualizarRegistro()
        {
            try
            {
                // With nothing selected the method does nothing.
                if (lstUsuarios.SelectedItems.Count > 0)
                {
                    // The open form is found by the name in TextSlot9, and the as cast yields null
                    // if that name belongs to another form type; a match is reused so one
                    // registration window is refreshed instead of opening another.
                    Administracao.Controle_de_usuários.FrmRegistro_usuario frm =
                Application.OpenForms[App.Resources.StringTable.TextSlot9()] as Administracao.Controle_de_usuários.FrmRegistro_usuario;
                    if (frm != null)
                    {


                        frm.txt_id.Text = lstUsuarios.SelectedItems[0].Text;
                        frm.txt_nome.Text = lstUsuarios.SelectedItems[0].SubItems[1].Text;
                        frm.txt_email.Text = lstUsuarios.SelectedItems[0].SubItems[2].Text;
                        frm.txt_telefone.Text = lstUsuarios.SelectedItems[0].SubItems[3].Text;
                        frm.txt_nomeComputador.Text = lstUsuarios.SelectedItems[0].SubItems[4].Text;
                        frm.txt_cpu.Text = lstUsuarios.SelectedItems[0].SubItems[5].Text;
                        frm.txt_macx.Text = lstUsuarios.SelectedItems[0].SubItems[6].Text;
                        frm.txt_cnpj_cpf.Text = lstUsuarios.SelectedItems[0].SubItems[7].Text;
                        frm.txt_dataCadastro.Text = lstUsuarios.SelectedItems[0].SubItems[8].Text;
                        frm.txt_licenciado.Text = lstUsuarios.SelectedItems[0].SubItems[9].Text;
                        frm.txt_redeDominio.Text = lstUsuarios.SelectedItems[0].SubItems[10].Text;

                        frm.Show();
                        frm.Focus();
                        frm.Activate();
                    }
                    else
                    {
                        // No matching open form, so a new one gets the same eleven fields, id plus
                        // subitems 1 to 10, before it is shown.
                        Administracao.Controle_de_usuários.FrmRegistro_usuario frms = new Administracao.Controle_de_usuários.FrmRegistro_usuario();
                        if (frms != null)
                        {


                            frms.txt_id.Text = lstUsuarios.SelectedItems[0].Text;
                            frms.txt_nome.Text = lstUsuarios.SelectedItems[0].SubItems[1].Text;
                            frms.txt_email.Text = lstUsuarios.SelectedItems[0].SubItems[2].Text;
                            frms.txt_telefone.Text = lstUsuarios.SelectedItems[0].SubItems[3].Text;
                            frms.txt_nomeComputador.Text = lstUsuarios.SelectedItems[0].SubItems[4].Text;
                            frms.txt_cpu.Text = lstUsuarios.SelectedItems[0].SubItems[5].Text;
                            frms.txt_macx.Text = lstUsuarios.SelectedItems[0].SubItems[6].Text;
                            frms.txt_cnpj_cpf.Text = lstUsuarios.SelectedItems[0].SubItems[7].Text;
                            frms.txt_dataCadastro.Text = lstUsuarios.SelectedItems[0].SubItems[8].Text;
                            frms.txt_licenciado.Text = lstUsuarios.SelectedItems[0].SubItems[9].Text;
                            frms.txt_redeDominio.Text = lstUsuarios.SelectedItems[0].SubItems[10].Text;

                            frms.Show();
                            frms.Focus();
                            frms.Activate();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing passes the exception on unchanged to the caller, here the
                // double-click handler.
                throw;

            }
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
        }
    }
}
