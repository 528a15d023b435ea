namespace LorveRen.Integrações
{
	partial class FrmPlanilha_dos_valores_Subvencao
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlanilha_dos_valores_Subvencao));
			groupBoxCaminho = new System.Windows.Forms.GroupBox();
			toolStripAbrir = new System.Windows.Forms.ToolStrip();
			btnAbrir = new System.Windows.Forms.ToolStripButton();
			lblCaminho = new System.Windows.Forms.Label();
			txtCaminho = new System.Windows.Forms.TextBox();
			folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			groupBoxCaminho.SuspendLayout();
			toolStripAbrir.SuspendLayout();
			SuspendLayout();
			groupBoxCaminho.Controls.Add(toolStripAbrir);
			groupBoxCaminho.Controls.Add(lblCaminho);
			groupBoxCaminho.Controls.Add(txtCaminho);
			groupBoxCaminho.Location = new System.Drawing.Point(12, 12);
			groupBoxCaminho.Name = Resources.StringTable.GetString221();
			groupBoxCaminho.Size = new System.Drawing.Size(810, 60);
			groupBoxCaminho.TabIndex = 15;
			groupBoxCaminho.TabStop = false;
			toolStripAbrir.Dock = System.Windows.Forms.DockStyle.None;
			toolStripAbrir.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStripAbrir.Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { btnAbrir });
			toolStripAbrir.Location = new System.Drawing.Point(777, 16);
			toolStripAbrir.Name = Resources.StringTable.GetString213();
			toolStripAbrir.Size = new System.Drawing.Size(26, 25);
			toolStripAbrir.TabIndex = 138;
			toolStripAbrir.Text = Resources.StringTable.GetString213();
			btnAbrir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btnAbrir.Image = (System.Drawing.Image)(resources.GetObject(Resources.StringTable.CachedString872()));
			btnAbrir.ImageTransparentColor = System.Drawing.Color.Magenta;
			btnAbrir.Name = Resources.StringTable.CachedString873();
			btnAbrir.Size = new System.Drawing.Size(23, 22);
			btnAbrir.Click += new System.EventHandler(btnAbrir_Click);
			lblCaminho.AutoSize = true;
			lblCaminho.Font = new System.Drawing.Font(Resources.StringTable.GetString138(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblCaminho.Location = new System.Drawing.Point(41, 19);
			lblCaminho.Name = Resources.StringTable.GetString194();
			lblCaminho.Size = new System.Drawing.Size(71, 15);
			lblCaminho.TabIndex = 14;
			lblCaminho.Text = Resources.StringTable.CachedString491();
			txtCaminho.Location = new System.Drawing.Point(118, 19);
			txtCaminho.Name = Resources.StringTable.GetString13674();
			txtCaminho.Size = new System.Drawing.Size(645, 20);
			txtCaminho.TabIndex = 12;
			openFileDialog1.FileName = Resources.StringTable.GetString264();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(853, 100);
			base.Controls.Add(groupBoxCaminho);
			base.Icon = (System.Drawing.Icon)(resources.GetObject(Resources.StringTable.GetString33()));
			base.Name = Resources.StringTable.LookupString15356();
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Text = Resources.StringTable.LookupString15357();
			base.Load += new System.EventHandler(FrmPlanilha_dos_valores_Subvencao_Load);
			groupBoxCaminho.ResumeLayout(false);
			groupBoxCaminho.PerformLayout();
			toolStripAbrir.ResumeLayout(false);
			toolStripAbrir.PerformLayout();
			ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBoxCaminho;

		private System.Windows.Forms.ToolStrip toolStripAbrir;

		private System.Windows.Forms.ToolStripButton btnAbrir;

		private System.Windows.Forms.Label lblCaminho;

		private System.Windows.Forms.TextBox txtCaminho;

		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

		private System.Windows.Forms.OpenFileDialog openFileDialog1;
	}
}
