namespace Neutron.Desktop.Instalar
{
	partial class frmDownloadInstall
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadInstall));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPorta = new System.Windows.Forms.NumericUpDown();
			this.chcB2Clic = new System.Windows.Forms.CheckBox();
			this.chcEMSys = new System.Windows.Forms.CheckBox();
			this.chcViaSoft = new System.Windows.Forms.CheckBox();
			this.chcPostoGestor = new System.Windows.Forms.CheckBox();
			this.chcNevoeiro = new System.Windows.Forms.CheckBox();
			this.chcMerito = new System.Windows.Forms.CheckBox();
			this.chcAutoSystem = new System.Windows.Forms.CheckBox();
			this.chcImportar = new System.Windows.Forms.CheckBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.pbDownload = new System.Windows.Forms.ProgressBar();
			this.pbInstalacao = new System.Windows.Forms.ProgressBar();
			this.btnIniciar = new System.Windows.Forms.Button();
			this.chcImpressora = new System.Windows.Forms.CheckBox();
			this.picImpressora = new System.Windows.Forms.PictureBox();
			this.chcServico = new System.Windows.Forms.CheckBox();
			this.picServico = new System.Windows.Forms.PictureBox();
			this.bwInstalar = new System.ComponentModel.BackgroundWorker();
			this.chcLinxEmSys = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPorta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImpressora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picServico)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.chcLinxEmSys);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.txtPorta);
			this.panel1.Controls.Add(this.chcB2Clic);
			this.panel1.Controls.Add(this.chcEMSys);
			this.panel1.Controls.Add(this.chcViaSoft);
			this.panel1.Controls.Add(this.chcPostoGestor);
			this.panel1.Controls.Add(this.chcNevoeiro);
			this.panel1.Controls.Add(this.chcMerito);
			this.panel1.Controls.Add(this.chcAutoSystem);
			this.panel1.Controls.Add(this.chcImportar);
			this.panel1.Controls.Add(this.lblStatus);
			this.panel1.Controls.Add(this.pbDownload);
			this.panel1.Controls.Add(this.pbInstalacao);
			this.panel1.Controls.Add(this.btnIniciar);
			this.panel1.Controls.Add(this.chcImpressora);
			this.panel1.Controls.Add(this.picImpressora);
			this.panel1.Controls.Add(this.chcServico);
			this.panel1.Controls.Add(this.picServico);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(272, 372);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(29, 241);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Porta:";
			// 
			// txtPorta
			// 
			this.txtPorta.Location = new System.Drawing.Point(73, 239);
			this.txtPorta.Maximum = new decimal(new int[] {
			65000,
			0,
			0,
			0});
			this.txtPorta.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txtPorta.Name = "txtPorta";
			this.txtPorta.Size = new System.Drawing.Size(140, 20);
			this.txtPorta.TabIndex = 14;
			this.txtPorta.ThousandsSeparator = true;
			this.txtPorta.Value = new decimal(new int[] {
			50000,
			0,
			0,
			0});
			// 
			// chcB2Clic
			// 
			this.chcB2Clic.AutoSize = true;
			this.chcB2Clic.Checked = true;
			this.chcB2Clic.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcB2Clic.Location = new System.Drawing.Point(56, 193);
			this.chcB2Clic.Name = "chcB2Clic";
			this.chcB2Clic.Size = new System.Drawing.Size(162, 17);
			this.chcB2Clic.TabIndex = 13;
			this.chcB2Clic.Text = "Integração b2click habilitada";
			this.chcB2Clic.UseVisualStyleBackColor = true;
			// 
			// chcEMSys
			// 
			this.chcEMSys.AutoSize = true;
			this.chcEMSys.Checked = true;
			this.chcEMSys.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcEMSys.Location = new System.Drawing.Point(56, 170);
			this.chcEMSys.Name = "chcEMSys";
			this.chcEMSys.Size = new System.Drawing.Size(161, 17);
			this.chcEMSys.TabIndex = 12;
			this.chcEMSys.Text = "Integração EMSys habilitada";
			this.chcEMSys.UseVisualStyleBackColor = true;
			// 
			// chcViaSoft
			// 
			this.chcViaSoft.AutoSize = true;
			this.chcViaSoft.Checked = true;
			this.chcViaSoft.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcViaSoft.Location = new System.Drawing.Point(56, 147);
			this.chcViaSoft.Name = "chcViaSoft";
			this.chcViaSoft.Size = new System.Drawing.Size(162, 17);
			this.chcViaSoft.TabIndex = 11;
			this.chcViaSoft.Text = "Integração ViaSoft habilitada";
			this.chcViaSoft.UseVisualStyleBackColor = true;
			// 
			// chcPostoGestor
			// 
			this.chcPostoGestor.AutoSize = true;
			this.chcPostoGestor.Checked = true;
			this.chcPostoGestor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcPostoGestor.Location = new System.Drawing.Point(56, 124);
			this.chcPostoGestor.Name = "chcPostoGestor";
			this.chcPostoGestor.Size = new System.Drawing.Size(189, 17);
			this.chcPostoGestor.TabIndex = 10;
			this.chcPostoGestor.Text = "Integração Posto Gestor habilitada";
			this.chcPostoGestor.UseVisualStyleBackColor = true;
			// 
			// chcNevoeiro
			// 
			this.chcNevoeiro.AutoSize = true;
			this.chcNevoeiro.Checked = true;
			this.chcNevoeiro.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcNevoeiro.Location = new System.Drawing.Point(56, 100);
			this.chcNevoeiro.Name = "chcNevoeiro";
			this.chcNevoeiro.Size = new System.Drawing.Size(171, 17);
			this.chcNevoeiro.TabIndex = 9;
			this.chcNevoeiro.Text = "Integração Nevoeiro habilitada";
			this.chcNevoeiro.UseVisualStyleBackColor = true;
			// 
			// chcMerito
			// 
			this.chcMerito.AutoSize = true;
			this.chcMerito.Checked = true;
			this.chcMerito.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcMerito.Location = new System.Drawing.Point(56, 77);
			this.chcMerito.Name = "chcMerito";
			this.chcMerito.Size = new System.Drawing.Size(157, 17);
			this.chcMerito.TabIndex = 8;
			this.chcMerito.Text = "Integração Mérito habilitada";
			this.chcMerito.UseVisualStyleBackColor = true;
			// 
			// chcAutoSystem
			// 
			this.chcAutoSystem.AutoSize = true;
			this.chcAutoSystem.Checked = true;
			this.chcAutoSystem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcAutoSystem.Location = new System.Drawing.Point(56, 54);
			this.chcAutoSystem.Name = "chcAutoSystem";
			this.chcAutoSystem.Size = new System.Drawing.Size(184, 17);
			this.chcAutoSystem.TabIndex = 7;
			this.chcAutoSystem.Text = "Integração AutoSystem habilitada";
			this.chcAutoSystem.UseVisualStyleBackColor = true;
			// 
			// chcImportar
			// 
			this.chcImportar.AutoSize = true;
			this.chcImportar.Checked = true;
			this.chcImportar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcImportar.Location = new System.Drawing.Point(56, 31);
			this.chcImportar.Name = "chcImportar";
			this.chcImportar.Size = new System.Drawing.Size(127, 17);
			this.chcImportar.TabIndex = 6;
			this.chcImportar.Text = "Importação habilitada";
			this.chcImportar.UseVisualStyleBackColor = true;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(3, 280);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 13);
			this.lblStatus.TabIndex = 5;
			// 
			// pbDownload
			// 
			this.pbDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pbDownload.BackColor = System.Drawing.Color.White;
			this.pbDownload.Location = new System.Drawing.Point(4, 298);
			this.pbDownload.Name = "pbDownload";
			this.pbDownload.Size = new System.Drawing.Size(264, 18);
			this.pbDownload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbDownload.TabIndex = 2;
			this.pbDownload.Visible = false;
			// 
			// pbInstalacao
			// 
			this.pbInstalacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pbInstalacao.Location = new System.Drawing.Point(3, 322);
			this.pbInstalacao.Name = "pbInstalacao";
			this.pbInstalacao.Size = new System.Drawing.Size(265, 18);
			this.pbInstalacao.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbInstalacao.TabIndex = 3;
			this.pbInstalacao.Visible = false;
			// 
			// btnIniciar
			// 
			this.btnIniciar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnIniciar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.btnIniciar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnIniciar.Location = new System.Drawing.Point(4, 346);
			this.btnIniciar.Name = "btnIniciar";
			this.btnIniciar.Size = new System.Drawing.Size(264, 23);
			this.btnIniciar.TabIndex = 4;
			this.btnIniciar.Text = "Iniciar";
			this.btnIniciar.UseVisualStyleBackColor = true;
			this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
			// 
			// chcImpressora
			// 
			this.chcImpressora.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chcImpressora.AutoSize = true;
			this.chcImpressora.Checked = true;
			this.chcImpressora.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcImpressora.Location = new System.Drawing.Point(32, 275);
			this.chcImpressora.Name = "chcImpressora";
			this.chcImpressora.Size = new System.Drawing.Size(150, 17);
			this.chcImpressora.TabIndex = 1;
			this.chcImpressora.Text = "Neutron Impressora Virtual";
			this.chcImpressora.UseVisualStyleBackColor = true;
			this.chcImpressora.CheckedChanged += new System.EventHandler(this.chcImpressora_CheckedChanged);
			// 
			// picImpressora
			// 
			this.picImpressora.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.picImpressora.Image = ((System.Drawing.Image)(resources.GetObject("picImpressora.Image")));
			this.picImpressora.Location = new System.Drawing.Point(4, 268);
			this.picImpressora.Name = "picImpressora";
			this.picImpressora.Size = new System.Drawing.Size(24, 24);
			this.picImpressora.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImpressora.TabIndex = 2;
			this.picImpressora.TabStop = false;
			// 
			// chcServico
			// 
			this.chcServico.AutoSize = true;
			this.chcServico.Checked = true;
			this.chcServico.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcServico.Location = new System.Drawing.Point(32, 8);
			this.chcServico.Name = "chcServico";
			this.chcServico.Size = new System.Drawing.Size(161, 17);
			this.chcServico.TabIndex = 0;
			this.chcServico.Text = "Serviço do Neutron Desktop";
			this.chcServico.UseVisualStyleBackColor = true;
			this.chcServico.CheckedChanged += new System.EventHandler(this.chcServico_CheckedChanged);
			// 
			// picServico
			// 
			this.picServico.Image = ((System.Drawing.Image)(resources.GetObject("picServico.Image")));
			this.picServico.Location = new System.Drawing.Point(4, 4);
			this.picServico.Name = "picServico";
			this.picServico.Size = new System.Drawing.Size(24, 24);
			this.picServico.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picServico.TabIndex = 0;
			this.picServico.TabStop = false;
			// 
			// bwInstalar
			// 
			this.bwInstalar.WorkerReportsProgress = true;
			this.bwInstalar.WorkerSupportsCancellation = true;
			this.bwInstalar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwInstalar_DoWork);
			this.bwInstalar.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwInstalar_ProgressChanged);
			this.bwInstalar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwInstalar_RunWorkerCompleted);
			// 
			// chcLinxEmSys
			// 
			this.chcLinxEmSys.AutoSize = true;
			this.chcLinxEmSys.Checked = true;
			this.chcLinxEmSys.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chcLinxEmSys.Location = new System.Drawing.Point(56, 216);
			this.chcLinxEmSys.Name = "chcLinxEmSys";
			this.chcLinxEmSys.Size = new System.Drawing.Size(183, 17);
			this.chcLinxEmSys.TabIndex = 16;
			this.chcLinxEmSys.Text = "Integração Linx EMSys habilitada";
			this.chcLinxEmSys.UseVisualStyleBackColor = true;
			// 
			// frmDownloadInstall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(296, 396);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDownloadInstall";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "::: Instalar Neutron Desktop :::";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPorta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImpressora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picServico)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chcImpressora;
		private System.Windows.Forms.PictureBox picImpressora;
		private System.Windows.Forms.CheckBox chcServico;
		private System.Windows.Forms.PictureBox picServico;
		private System.Windows.Forms.ProgressBar pbDownload;
		private System.Windows.Forms.ProgressBar pbInstalacao;
		private System.Windows.Forms.Button btnIniciar;
		private System.ComponentModel.BackgroundWorker bwInstalar;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.CheckBox chcMerito;
		private System.Windows.Forms.CheckBox chcAutoSystem;
		private System.Windows.Forms.CheckBox chcImportar;
		private System.Windows.Forms.CheckBox chcNevoeiro;
		private System.Windows.Forms.CheckBox chcPostoGestor;
		private System.Windows.Forms.CheckBox chcViaSoft;
		private System.Windows.Forms.CheckBox chcEMSys;
		private System.Windows.Forms.CheckBox chcB2Clic;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown txtPorta;
		private System.Windows.Forms.CheckBox chcLinxEmSys;
	}
}
