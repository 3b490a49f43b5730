using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Neutron.Desktop.Instalar
{
	public partial class frmDownloadInstall : Form
	{
		private static string urlServico;
		private static string urlServicoUpdate;
		private static string urlLogoCliente;
		private static string urlImpressora;
		private static string urlXMLConf;
		
		private static string caminhoServico;
		private static string caminhoServicoUpdate;
		private static string caminhoImpressora;
		private static string caminhoInstalacaoLocal;
		private static string caminhoInstalacao;
		private static string caminhoLog;
		private static string caminhoXMLConf;
		
		private static bool baixandoServico;
		private static bool baixandoImpressora;
		private static bool baixandoIconePNG;
		private static bool baixandoIconeJPG;
		private static bool iconesBaixados;
		
		private WebClient wc;
		private WebClient wcXMLConf;

		/// <summary>
		/// Verifica se o processo está rodando como administrador
		/// </summary>
		private bool IsRunAsAdmin()
		{
			var id = System.Security.Principal.WindowsIdentity.GetCurrent();
			var principal = new System.Security.Principal.WindowsPrincipal(id);
			return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
		}

		/// <summary>
		/// The desktop counts as installed when its folder holds at least one .exe. Any error while
		/// checking counts as not installed.
		/// </summary>
		private bool DesktopInstalado()
		{
			try
			{
				if (Directory.Exists(caminhoInstalacaoLocal))
				{
					var arquivos = Directory.GetFiles(caminhoInstalacaoLocal, "*.exe");

					if (arquivos.Length > 0)
					{
						return true;
					}
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		public frmDownloadInstall()
		{
			InitializeComponent();

			try
			{
				// Administrator rights are checked first and the process exits before any folder
				// is touched. Writing under Program Files, adding certificates to LocalMachine
				// stores and an ALLUSERS msiexec install all need them.
				if (!IsRunAsAdmin())
				{
					MessageBox.Show("É necessário executar o instalador do Neutron Desktop com privilégios de administrador. ", "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Environment.Exit(0);
				}

				caminhoInstalacao = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				caminhoInstalacao = Path.Combine(caminhoInstalacao, "Neutron Desktop");
				// The download folder is emptied on every start, so no file from an earlier run is
				// ever reused.
				if (Directory.Exists(caminhoInstalacao)) Directory.Delete(caminhoInstalacao, true);
				Directory.CreateDirectory(caminhoInstalacao);

				//Verifica se já existe instalação do desktop local
				caminhoInstalacaoLocal = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86).Trim().Replace("Common Files", "");
				caminhoInstalacaoLocal = Path.Combine(caminhoInstalacaoLocal, "FENLEREN Imagem e Informação");
				caminhoInstalacaoLocal = Path.Combine(caminhoInstalacaoLocal, "Neutron Desktop");

				if (DesktopInstalado())
				{
					btnIniciar.Text = "Iniciar Atualização";
				}
				else
				{
					btnIniciar.Text = "Iniciar Instalação";
				}

				var arquivoNome = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
				arquivoNome = arquivoNome.Replace("NeutronDesktop.", "");
				if (arquivoNome.IndexOf("(") > 0) arquivoNome = arquivoNome.Substring(0, arquivoNome.IndexOf("(")).Trim();
				var arquivo = arquivoNome.Split('#');
				if (arquivo != null && arquivo.Length == 3)
				{
					urlServico = arquivo[0] + "://" + arquivo[1] + ":" + arquivo[2] + "/neutron/instalar/ndesktop/Neutron.Desktop.Service.Setup.msi";
					urlLogoCliente = arquivo[0] + "://" + arquivo[1] + ":" + arquivo[2] + "/neutron/instalar/ndesktop/logo-cliente.png";
					urlServicoUpdate = arquivo[0] + "://" + arquivo[1] + ":" + arquivo[2] + "/neutron/instalar/ndesktop/DesktopUpdate.zip";
				}
				else
				{
					urlServico = "";
					urlLogoCliente = "";
					urlServicoUpdate = "";
				}

				if (string.IsNullOrEmpty(urlServico)) MessageBox.Show("O endereço do arquivo de instalação do Neutron Desktop é inválido. ", "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (arquivo != null && arquivo.Length == 3)
				{
					urlImpressora = arquivo[0] + "://" + arquivo[1] + ":" + arquivo[2] + "/neutron/instalar/ndesktop/NeutronImpressora.zip";
				}
				else
				{
					urlImpressora = "";
				}
				if (arquivo != null && arquivo.Length == 3)
				{
					urlXMLConf = arquivo[0] + "://" + arquivo[1] + ":" + arquivo[2] + "/neutron/instalar/ndesktop/ConfInstalarDesktop.xml";
				}
				else
				{
					urlXMLConf = "";
				}

				//Opcoes de instalação
				if (!string.IsNullOrEmpty(urlXMLConf))
				{
					wcXMLConf = new WebClient();
					var optXML = wcXMLConf.DownloadString(urlXMLConf);
					if (!string.IsNullOrEmpty(optXML))
					{
						ConfiguraOpcoesInstalador(optXML);
					}
				}

				// When urlXMLConf is empty, Replace also returns an empty string, so the
				// certificate download is skipped.
				var urlCertificado = urlXMLConf.Replace("ConfInstalarDesktop.xml", "dorlevik_assinarcodigo.pfx");
				if (!string.IsNullOrEmpty(urlCertificado))
				{
					WebClient wcCertificado = new WebClient();
					var certificado = wcCertificado.DownloadData(urlCertificado);
					if (certificado != null)
					{
						InstalarCertificado(certificado);
					}
				}

                if (string.IsNullOrEmpty(urlImpressora)) MessageBox.Show("O endereço do arquivo de instalação do Neutron Impressora é inválido. ", "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (!string.IsNullOrEmpty(urlServico) && !string.IsNullOrEmpty(urlImpressora))
				{
					wc = new WebClient();
					wc.DownloadProgressChanged += wc_DownloadProgressChanged;
					wc.DownloadFileCompleted += wc_DownloadFileCompleted;
				}
				else
				{
					// Both the service and the printer URLs are required; without either one the
					// installer closes.
					Environment.Exit(0);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void habilitarComponetes(bool habilitar)
		{
            btnIniciar.Enabled = habilitar;
            chcServico.Enabled = habilitar;
            chcImportar.Enabled = habilitar;
            chcAutoSystem.Enabled = habilitar;
            chcMerito.Enabled = habilitar;
            chcNevoeiro.Enabled = habilitar;
            chcPostoGestor.Enabled = habilitar;
            chcImpressora.Enabled = habilitar;
            chcEMSys.Enabled = habilitar;
			chcViaSoft.Enabled = habilitar;
			chcB2Clic.Enabled = habilitar;
		}

		private void btnIniciar_Click(object sender, EventArgs e)
		{
			try
			{
				caminhoServico = Path.Combine(caminhoInstalacao, Path.GetFileName(urlServico));
				caminhoServicoUpdate = Path.Combine(caminhoInstalacao, Path.GetFileName(urlServicoUpdate));
				caminhoImpressora = Path.Combine(caminhoInstalacao, Path.GetFileName(urlImpressora));

				// Once the logos are downloaded, further clicks do nothing.
				if (!iconesBaixados)
				{
					habilitarComponetes(false);
					// The mode is taken from the button caption set in the constructor. The same
					// literal is compared in the download and worker handlers, so the caption and
					// these comparisons must change together.
					if (btnIniciar.Text == "Iniciar Instalação")
					{
						// Files already downloaded in this session are reused, so a second click
						// after a failed download resumes with the missing file.
						if (!File.Exists(caminhoServico))
						{
							baixandoServico = true;
							baixandoImpressora = false;
							baixandoIconeJPG = false;
							baixandoIconePNG = false;
							pbDownload.Visible = true;
							wc.DownloadFileAsync(new Uri(urlServico), caminhoServico);
						}
						else if (!File.Exists(caminhoImpressora))
						{
							baixandoServico = false;
							baixandoImpressora = true;
							baixandoIconeJPG = false;
							baixandoIconePNG = false;
							pbDownload.Visible = true;
							wc.DownloadFileAsync(new Uri(urlImpressora), caminhoImpressora);
						}
						else
						{
							pbInstalacao.Visible = true;
							bwInstalar.RunWorkerAsync();
						}
					}
					else
					{
						//atualiza o Desktop e o serviço
						if (!File.Exists(caminhoServicoUpdate))
						{
							baixandoServico = true;
							baixandoImpressora = false;
							baixandoIconeJPG = false;
							baixandoIconePNG = false;
							pbDownload.Visible = true;
							wc.DownloadFileAsync(new Uri(urlServicoUpdate), caminhoServicoUpdate);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			double progresso;
			// Progress scale. In install mode with only the printer checked, the service download
			// fills 0–50 and the printer download fills 50–100. For example, printer at 40% gives
			// 50 + ceil(40 × 0.5) = 70. Otherwise each download fills the bar from 0 to 100 on its
			// own.
			if (btnIniciar.Text != "Iniciar Instalação") progresso = 1;
			else if (chcImpressora.Checked && !chcServico.Checked) progresso = 0.5;
			else progresso = 1;

			if (baixandoServico)
			{
				lblStatus.Text = "Baixando o Neutron Desktop.";
				pbDownload.Value = (int)Math.Ceiling(e.ProgressPercentage * progresso);
			}
			else if (baixandoImpressora)
			{
				lblStatus.Text = "Baixando o Neutron Impressora.";
				if (progresso < 1) pbDownload.Value = 50 + (int)Math.Ceiling(e.ProgressPercentage * progresso);
				else pbDownload.Value = (int)Math.Ceiling(e.ProgressPercentage * progresso);
			}
			else if (baixandoIconeJPG)
			{
				lblStatus.Text = "Baixando o icone JPG da organização.";
				pbDownload.Value = e.ProgressPercentage;
			}
			else if (baixandoIconePNG)
			{
				lblStatus.Text = "Baixando o icone PNG da organização.";
				pbDownload.Value = e.ProgressPercentage;
			}
		}

		/// <summary>
		/// Completion drives a chain of downloads, and the baixando* flags tell which file just
		/// finished. Installation runs service MSI → printer zip → worker. Update runs update zip →
		/// worker. After the worker, FinalizarInstalacao runs PNG logo → JPG logo →
		/// FinalizarInstalacao again.
		/// </summary>
		private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			try
			{
				if (!e.Cancelled && e.Error == null && baixandoServico)
				{
					baixandoServico = false;

					//Baixar o Neutron Impressora
					if (btnIniciar.Text == "Iniciar Instalação" && !File.Exists(caminhoImpressora))
					{
						baixandoServico = false;
						baixandoImpressora = true;
						baixandoIconeJPG = false;
						baixandoIconePNG = false;
						pbDownload.Visible = true;
						wc.DownloadFileAsync(new Uri(urlImpressora), caminhoImpressora);
					}
					else
					{
						baixandoImpressora = false;
						baixandoIconeJPG = false;
						baixandoIconePNG = false;
						baixandoServico = false;
						pbInstalacao.Visible = true;
						bwInstalar.RunWorkerAsync();
					}
				}
				else if (!e.Cancelled && e.Error == null && !baixandoServico && !baixandoIconePNG && !baixandoIconeJPG)
				{
					baixandoImpressora = false;
					baixandoIconeJPG = false;
					baixandoIconePNG = false;

					pbInstalacao.Visible = true;
					bwInstalar.RunWorkerAsync();
				}
				else if (!e.Cancelled && e.Error == null && baixandoIconePNG)
				{
					var caminhoLogo = Path.Combine(caminhoInstalacaoLocal, "Icones");
					if (Directory.Exists(caminhoLogo))
					{
						baixandoServico = false;
						baixandoImpressora = false;
						baixandoIconeJPG = true;
						baixandoIconePNG = false;
						pbDownload.Visible = true;
						caminhoLogo = Path.Combine(caminhoLogo, Path.GetFileName(urlLogoCliente));
						// The JPG is fetched from the same URL and file name with the extension
						// swapped. The static URL field keeps the ".jpg" form from now on.
						urlLogoCliente = urlLogoCliente.Replace(".png", ".jpg");
						caminhoLogo = caminhoLogo.Replace(".png", ".jpg");
						wc.DownloadFileAsync(new Uri(urlLogoCliente), caminhoLogo);
					}
				}
				else if (!e.Cancelled && e.Error == null && baixandoIconeJPG)
				{
					// Set before calling FinalizarInstalacao so that call skips the logo download
					// and goes on to write the configs and exit.
					iconesBaixados = true;
					FinalizarInstalacao();
				}
				else if (e.Error != null)
				{
					//Apaga o arquivo incompleto, para que um novo clique o baixe de novo
					if (baixandoServico) File.Delete(btnIniciar.Text == "Iniciar Instalação" ? caminhoServico : caminhoServicoUpdate);
					if (baixandoImpressora) File.Delete(caminhoImpressora);
					MessageBox.Show(e.Error.Message, "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					habilitarComponetes(true);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void bwInstalar_DoWork(object sender, DoWorkEventArgs e)
		{
			//Inicia a instalação

			caminhoLog = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			caminhoLog = Path.Combine(caminhoLog, "Neutron");
			if (!Directory.Exists(caminhoLog)) Directory.CreateDirectory(caminhoLog);
			caminhoLog = Path.Combine(caminhoLog, "neutron.desktop.instalacao.log");

			bwInstalar.ReportProgress(10);

			var infResult = "";

			//Instala a impressora virtual
			if (btnIniciar.Text == "Iniciar Instalação")
			{
				// Extracts only when the target folder does not exist yet. The zip is deleted
				// either way, and File.Delete does not throw for a missing file.
				if (chcImpressora.Checked && File.Exists(caminhoImpressora) && !Directory.Exists(caminhoImpressora.Replace(".zip", "")))
					ZipFile.ExtractToDirectory(caminhoImpressora, caminhoImpressora.Replace(".zip", ""));
				File.Delete(caminhoImpressora);
				if (chcImpressora.Checked && Directory.Exists(caminhoImpressora.Replace(".zip", "")))
				{
					var infImpressora = new ProcessStartInfo();
					infImpressora.WorkingDirectory = caminhoImpressora.Replace(".zip", "");
					infImpressora.FileName = Path.Combine(caminhoImpressora.Replace(".zip", ""), "Setup.exe");
					// Silent printer setup, pointed at the desktop installation folder.
					infImpressora.Arguments = "-s -c -d\"" + caminhoInstalacaoLocal + "\"";
					infImpressora.UseShellExecute = false;
					infImpressora.RedirectStandardOutput = true;
					infImpressora.RedirectStandardError = true;
					using (Process exeProcess = Process.Start(infImpressora))
					{
						using (StreamReader reader = exeProcess.StandardOutput)
						{
							// ReadToEnd returns only when the process closes its output, so the
							// next step waits for the setup.
							infResult = reader.ReadToEnd();
						}
					}
				}
			}
			bwInstalar.ReportProgress(60);

            if (btnIniciar.Text == "Iniciar Instalação")
			{
                if (chcServico.Checked && File.Exists(caminhoServico))
				{
					var infServico = new ProcessStartInfo();
					infServico.FileName = "msiexec.exe";
					// /qn runs without UI, /i installs the MSI, ALLUSERS=1 makes it a per-machine
					// install, and /L*V writes a verbose log to caminhoLog. That log is opened
					// when installation fails.
					infServico.Arguments = string.Format(@"/qn /i ""{0}"" ALLUSERS=1 /L*V ""{1}""", caminhoServico, caminhoLog);
					infServico.UseShellExecute = false;
					infServico.RedirectStandardOutput = true;
					infServico.RedirectStandardError = true;
					using (Process exeProcess = Process.Start(infServico))
					{
						using (StreamReader reader = exeProcess.StandardOutput)
						{
							infResult = reader.ReadToEnd();
						}
					}
				}
			}
			else 
			{
				if(File.Exists(caminhoServicoUpdate) && !Directory.Exists(caminhoServicoUpdate.Replace(".zip", "")))
					ZipFile.ExtractToDirectory(caminhoServicoUpdate, caminhoServicoUpdate.Replace(".zip", ""));
				File.Delete(caminhoServicoUpdate);

				if (Directory.Exists(caminhoServicoUpdate.Replace(".zip", "")))
				{
					// Update order: stop the service and any running desktop process before
					// overwriting files, then restart the service. Stop/start errors are swallowed
					// so a missing or already stopped service does not abort the update.
					var sc = new ServiceController("NeutronDesktop");
					bwInstalar.ReportProgress(65, "Parando o serviço do Neutron Desktop.");
					var timeout = TimeSpan.FromMinutes(1);
					try
					{
						sc.Stop();
						sc.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
					}
					catch
					{

					}

					bwInstalar.ReportProgress(70, "Parando o processo do Neutron Desktop.");
					var processosNeutronDeskop = Process.GetProcessesByName("Neutron Desktop");
					foreach (var processoNeutronDeskop in processosNeutronDeskop)
					{
						processoNeutronDeskop.Kill();
						// Each killed process is given the same one-minute limit as the service
						// status waits.
						processoNeutronDeskop.WaitForExit((int)timeout.TotalMilliseconds);
					}

					bwInstalar.ReportProgress(75, "Substituido os arquivos na pasta de instalação.");
					// Only files at the top level of the extracted folder are copied; subfolders
					// are not.
					string[] arquivosAtualizacao = Directory.GetFiles(caminhoServicoUpdate.Replace(".zip", ""));
					foreach (string arquivoAtualizacao in arquivosAtualizacao)
					{
						// Existing files in the installation folder are overwritten.
						File.Copy(arquivoAtualizacao, Path.Combine(caminhoInstalacaoLocal, Path.GetFileName(arquivoAtualizacao)), true);
					}

					bwInstalar.ReportProgress(80, "Iniciando o serviço do Neutron Desktop.");
					try
					{
						sc.Start();
						sc.WaitForStatus(ServiceControllerStatus.Running, timeout);
					}
					catch 
					{

					}
				}
			}
			
			// The reported values (10, 60, 65–80, 100) stay within the bar's default 0–100 range.
			bwInstalar.ReportProgress(100);
		}

		private void bwInstalar_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			pbInstalacao.Value = e.ProgressPercentage;
			// Steps that pass a message show it; bare percentages show the generic text.
			if (e.UserState != null) lblStatus.Text = e.UserState.ToString();
			else lblStatus.Text = "Instalando os sistemas...";
		}

		private void FinalizarInstalacao()
		{
			var caminhoDesktop = Path.Combine(caminhoInstalacaoLocal, "Neutron Desktop.exe");
			if (File.Exists(caminhoDesktop))
			{
				// The first call only starts the asynchronous PNG download and returns. The
				// download completion calls this method again once both logos are done.
				if (!iconesBaixados) BaixaLogoCliete();
				if (iconesBaixados)
				{
					ConfiguraOpcoesDesktop("Neutron Desktop.exe.config");
                    ConfiguraOpcoesDesktop("Neutron.Desktop.Service.exe.config");
					MessageBox.Show("Instalação concluída com sucesso!", "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Environment.Exit(0);
				}
			}
			else
			{
				// On failure the program exits only if the msiexec log exists, after opening it;
				// otherwise the form stays open.
				MessageBox.Show("Instalação concluída com falhas!" + caminhoInstalacaoLocal, "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (File.Exists(caminhoLog))
				{
					Process.Start(caminhoLog);
					Environment.Exit(0);
				}
			}
		}

		private void bwInstalar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message, "Instalar Neutron Desktop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else
			{
				FinalizarInstalacao();
			}
		}

		
		private void BaixaLogoCliete()
		{
			try
			{
				var caminhoLogo = Path.Combine(caminhoInstalacaoLocal, "Icones");
				// With no Icones folder there is nothing to download, so marking the icons as done
				// lets the caller's next check proceed in the same call.
				if (Directory.Exists(caminhoLogo))
				{
					baixandoServico = false;
					baixandoImpressora = false;
					baixandoIconePNG = true;
					baixandoIconeJPG = false;
					pbDownload.Visible = true;
					caminhoLogo = Path.Combine(caminhoLogo, Path.GetFileName(urlLogoCliente));
					wc.DownloadFileAsync(new Uri(urlLogoCliente), caminhoLogo);
				}
				else iconesBaixados = true;
			}
			finally
			{

			}
		}

        /// <summary>
        /// Rewrites a .config file line by line. When a trimmed line matches a `&lt;setting
        /// name="..."&gt;` tag (case-insensitive), the next line is replaced by `&lt;value&gt;`
        /// holding the form's choice. The value must therefore sit on the line right after its
        /// setting tag. Booleans are written as "True"/"False", and the port as a plain decimal
        /// such as "50000". All other lines are copied unchanged.
        /// </summary>
        private void ConfiguraOpcoesDesktop(string arquivoConf)
		{
			try
			{
                var caminhoConf = Path.Combine(caminhoInstalacaoLocal, arquivoConf);
				if (File.Exists(caminhoConf))
				{
					bool dn_autosystem = false,
						dn_importar = false,
						dn_merito = false,
						dn_imprimir = false,
						dn_nevoeiro = false,
						dn_postogestor = false,
						dn_viasoft = false,
						dn_emsys = false,
						dn_linx_emsys = false,
						dn_b2click = false,
						dn_porta = false;
					var linha = "";
					StringBuilder novoConfig = new StringBuilder();

					using (StreamReader reader = new StreamReader(caminhoConf))
					{
						while (!reader.EndOfStream)
						{
							linha = reader.ReadLine();

							if (dn_autosystem)
							{
								dn_autosystem = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcAutoSystem.Checked);
							}
							else if (dn_importar)
							{
								dn_importar = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcImportar.Checked);
							}
							else if (dn_merito)
							{
								dn_merito = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcMerito.Checked);
							}
							else if (dn_imprimir)
							{
								dn_imprimir = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcImpressora.Checked);
							}
							else if (dn_nevoeiro)
							{
								dn_nevoeiro = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcNevoeiro.Checked);
							}
							else if (dn_postogestor)
							{
								dn_postogestor = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcPostoGestor.Checked);
							}
							else if (dn_viasoft)
							{
								dn_viasoft = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcViaSoft.Checked);
							}
							else if (dn_emsys)
							{
								dn_emsys = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcEMSys.Checked);
							}
							else if (dn_linx_emsys)
							{
								dn_linx_emsys = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcLinxEmSys.Checked);
							}
							else if (dn_b2click)
							{
								dn_b2click = false;
								novoConfig.AppendFormat("        <value>{0}</value>", chcB2Clic.Checked);
							}
							else if (dn_porta)
							{
								dn_porta = false;
								novoConfig.AppendFormat("        <value>{0}</value>", txtPorta.Value);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_autosystem\" serializeAs=\"String\">", true) == 0)
							{
								dn_autosystem = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_importar\" serializeAs=\"String\">", true) == 0)
							{
								dn_importar = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_merito\" serializeAs=\"String\">", true) == 0)
							{
								dn_merito = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_imprimir\" serializeAs=\"String\">", true) == 0)
							{
								dn_imprimir = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_nevoeiro\" serializeAs=\"String\">", true) == 0)
							{
								dn_nevoeiro = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_postogestor\" serializeAs=\"String\">", true) == 0)
							{
								dn_postogestor = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_viasoft\" serializeAs=\"String\">", true) == 0)
							{
								dn_viasoft = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_emsys\" serializeAs=\"String\">", true) == 0)
							{
								dn_emsys = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_linx_emsys\" serializeAs=\"String\">", true) == 0)
							{
								dn_linx_emsys = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"n_b2click\" serializeAs=\"String\">", true) == 0)
							{
								dn_b2click = true;
								novoConfig.Append(linha);
							}
							else if (string.Compare(linha.Trim(), "<setting name=\"porta\" serializeAs=\"String\">", true) == 0)
							{
								dn_porta = true;
								novoConfig.Append(linha);
							}											
							else
							{
								novoConfig.Append(linha);
							}

							// No line break is added after the closing root line, but only when
							// that line matches exactly without surrounding spaces.
							if(linha != "</configuration>") novoConfig.AppendLine();
							
						}
						reader.Close();
					}
					using (StreamWriter writer = new StreamWriter(caminhoConf))
					{
						writer.Write(novoConfig.ToString());
						writer.Close();
					}
				}
			}
			finally
			{

			}
		}

		/// <summary>
		/// Each child element of the root maps to one checkbox. "1" shows, enables and checks it;
		/// "0" hides, disables and unchecks it; any other text shows it unchecked. Elements with
		/// other names are ignored.
		/// </summary>
		private void ConfiguraOpcoesInstalador(string optXML)
		{
			try
			{
				if(!String.IsNullOrEmpty(optXML))
				{
					XmlDocument xmlDoc= new XmlDocument();
					xmlDoc.LoadXml(optXML);
					foreach(XmlNode node in xmlDoc.DocumentElement.ChildNodes)
					{
						switch(node.Name)
						{
							case "impressoraVirtual":
								switch(node.InnerText)
								{
									case "1":
										chcImpressora.Enabled = true;
										chcImpressora.Visible = true;
										// Changing Checked raises CheckedChanged, which recomputes
										// whether the start button is enabled.
										chcImpressora.Checked = true;
										picImpressora.Visible = true;
										break;
									case "0":
										chcImpressora.Enabled = false;
										chcImpressora.Visible = false;
										chcImpressora.Checked = false;
										picImpressora.Visible = false;
										break;
									default:
										chcImpressora.Enabled = true;
										chcImpressora.Visible = true;
										chcImpressora.Checked = false;
										picImpressora.Visible = true;
										break;
								}
							break;
							case "servicoDesktop":
								switch(node.InnerText)
								{
									case "1":
										chcServico.Enabled = true;
										chcServico.Visible = true;
										chcServico.Checked = true;
										picServico.Visible = true;
										break;
									case "0":
										chcServico.Enabled = false;
										chcServico.Visible = false;
										chcServico.Checked = false;
										picServico.Visible = false;
										break;
									default:
										chcServico.Enabled = true;
										chcServico.Visible = true;
										chcServico.Checked = false;
										picServico.Visible = true;
										break;
								}
							break;
							case "importacao":
								switch(node.InnerText)
								{
									case "1":
										chcImportar.Enabled = true;
										chcImportar.Visible = true;
										chcImportar.Checked = true;
										break;
									case "0":
										chcImportar.Enabled = false;
										chcImportar.Visible = false;
										chcImportar.Checked = false;
										break;
									default:
										chcImportar.Enabled = true;
										chcImportar.Visible = true;
										chcImportar.Checked = false;
										break;
								}
							break;							
							case "integracaoAutoSystem":
								switch(node.InnerText)
								{
									case "1":
										chcAutoSystem.Enabled = true;
										chcAutoSystem.Visible = true;
										chcAutoSystem.Checked = true;
										break;
									case "0":
										chcAutoSystem.Enabled = false;
										chcAutoSystem.Visible = false;
										chcAutoSystem.Checked = false;
										break;
									default:
										chcAutoSystem.Enabled = true;
										chcAutoSystem.Visible = true;
										chcAutoSystem.Checked = false;
										break;
								}
							break;
							case "integracaoMerito":
								switch(node.InnerText)
								{
									case "1":
										chcMerito.Enabled = true;
										chcMerito.Visible = true;
										chcMerito.Checked = true;
										break;
									case "0":
										chcMerito.Enabled = false;
										chcMerito.Visible = false;
										chcMerito.Checked = false;
										break;
									default:
										chcMerito.Enabled = true;
										chcMerito.Visible = true;
										chcMerito.Checked = false;
										break;
								}
							break;
							case "integracaoNevoeiro":
								switch(node.InnerText)
								{
									case "1":
										chcNevoeiro.Enabled = true;
										chcNevoeiro.Visible = true;
										chcNevoeiro.Checked = true;
										break;
									case "0":
										chcNevoeiro.Enabled = false;
										chcNevoeiro.Visible = false;
										chcNevoeiro.Checked = false;
										break;
									default:
										chcNevoeiro.Enabled = true;
										chcNevoeiro.Visible = true;
										chcNevoeiro.Checked = false;
										break;
								}
							break;
							case "integracaoPostoGestor":
								switch(node.InnerText)
								{
									case "1":
										chcPostoGestor.Enabled = true;
										chcPostoGestor.Visible = true;
										chcPostoGestor.Checked = true;
										break;
									case "0":
										chcPostoGestor.Enabled = false;
										chcPostoGestor.Visible = false;
										chcPostoGestor.Checked = false;
										break;
									default:
										chcPostoGestor.Enabled = true;
										chcPostoGestor.Visible = true;
										chcPostoGestor.Checked = false;
										break;
								}
							break;
							case "integracaob2click":
								switch(node.InnerText)
								{
									case "1":
										chcB2Clic.Enabled = true;
										chcB2Clic.Visible = true;
										chcB2Clic.Checked = true;
										break;
									case "0":
										chcB2Clic.Enabled = false;
										chcB2Clic.Visible = false;
										chcB2Clic.Checked = false;
										break;
									default:
										chcB2Clic.Enabled = true;
										chcB2Clic.Visible = true;
										chcB2Clic.Checked = false;
										break;
								}
							break;
							case "integracaoEMSys":
								switch(node.InnerText)
								{
									case "1":
										chcEMSys.Enabled = true;
										chcEMSys.Visible = true;
										chcEMSys.Checked = true;
										break;
									case "0":
										chcEMSys.Enabled = false;
										chcEMSys.Visible = false;
										chcEMSys.Checked = false;
										break;
									default:
										chcEMSys.Enabled = true;
										chcEMSys.Visible = true;
										chcEMSys.Checked = false;
										break;
								}
							break;
							case "integracaoLinxEMSys":
								switch(node.InnerText)
								{
									case "1":
										chcLinxEmSys.Enabled = true;
										chcLinxEmSys.Visible = true;
										chcLinxEmSys.Checked = true;
										break;
									case "0":
										chcLinxEmSys.Enabled = false;
										chcLinxEmSys.Visible = false;
										chcLinxEmSys.Checked = false;
										break;
									default:
										chcLinxEmSys.Enabled = true;
										chcLinxEmSys.Visible = true;
										chcLinxEmSys.Checked = false;
										break;
								}
							break;
							case "integracaoViaSoft":
								switch(node.InnerText)
								{
									case "1":
										chcViaSoft.Enabled = true;
										chcViaSoft.Visible = true;
										chcViaSoft.Checked = true;
										break;
									case "0":
										chcViaSoft.Enabled = false;
										chcViaSoft.Visible = false;
										chcViaSoft.Checked = false;
										break;
									default:
										chcViaSoft.Enabled = true;
										chcViaSoft.Visible = true;
										chcViaSoft.Checked = false;
										break;
								}
							break;
						}
					}
				}
			}
			finally
			{

			}
		}

		

		private void chcServico_CheckedChanged(object sender, EventArgs e)
		{
			// Starting requires at least one of the service or the printer to be selected.
			if (!chcServico.Checked && !chcImpressora.Checked) btnIniciar.Enabled = false;
			else btnIniciar.Enabled = true;
		}

		private void chcImpressora_CheckedChanged(object sender, EventArgs e)
		{
			if (!chcServico.Checked && !chcImpressora.Checked) btnIniciar.Enabled = false;
			else btnIniciar.Enabled = true;
		}

		private void InstalarCertificado(byte[] certificado)
		{
			string senhaCertificado = "CERTIFICATE_PASSWORD_PLACEHOLDER";

			try
			{
				// Carrega o certificado
				X509Certificate2 cert = new X509Certificate2(certificado, senhaCertificado, X509KeyStorageFlags.PersistKeySet);

				// Instala o certificado no armazenamento "Editores Confiáveis" e "Autoridades de Certificação Raiz Confiáveis"
				using (X509Store store = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine))
				{
					store.Open(OpenFlags.ReadWrite);
					store.Add(cert);
					store.Close();
				}

				using (X509Store store = new X509Store(StoreName.AuthRoot, StoreLocation.LocalMachine))
				{
					store.Open(OpenFlags.ReadWrite);
					store.Add(cert);
					store.Close();
				}

				// Libera o certificado após a instalação
				cert.Dispose();
			}
			catch (Exception ex)
			{
				// Errors are only written to the console, so a certificate that fails to load or
				// install never stops the constructor.
				Console.WriteLine("Erro ao instalar o certificado: " + ex.Message);
			}
		}
    }
}
