using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;
namespace NORNERIO.Util.AKService
{
	/// <summary>
	/// Um serviço do Windows instalado nesta máquina: a pasta, o arquivo e a versão do seu executável, lidos do
	/// caminho que o instalador grava no registro (HKLM\SYSTEM\CurrentControlSet\Services\[nome], valor ImagePath),
	/// e o seu estado pelo ServiceController. No Mono o registro é o do próprio Mono, em arquivos
	/// (MONO_REGISTRY_PATH); o ServiceController do Mono no Linux não controla nada (NotImplementedException).
	/// </summary>
	public class AKService
	{
		#region "propriedades"
		private const string CHAVESERVICOS = @"SYSTEM\CurrentControlSet\Services\";
		private string _Nome;

		public string Pasta { get; private set; }
		public string Arquivo { get; private set; }
		public int MajorVersion { get; private set; }
		public int MinorVersion { get; private set; }
		public int BuildVersion { get; private set; }
		public int PrivateVersion { get; private set; }

		/// <summary>
		/// Each get and each set opens a new ServiceController, so the status is always read fresh
		/// and never cached.
		/// </summary>
		public ServiceControllerStatus Status
		{
			get
			{
				using (ServiceController vServico = new ServiceController(_Nome))
				{
					return vServico.Status;
				}
			}
			set
			{
				using (ServiceController vServico = new ServiceController(_Nome))
				{
					// For any value other than Running or Stopped no command is sent.
					// WaitForStatus has no timeout, so it blocks until the service reaches that
					// state by itself.
					if (value == ServiceControllerStatus.Running)
						vServico.Start();
					else if (value == ServiceControllerStatus.Stopped)
						vServico.Stop();
					vServico.WaitForStatus(value);
				}
			}
		}
		#endregion "propriedades"

		#region "metodos"
		public bool Localizar(string pNome)
		{
			string vCaminho;
			FileVersionInfo vVersao;

			// OpenSubKey returns null for a missing key. Both a missing key and an empty ImagePath
			// return false before any property changes.
			using (RegistryKey vChave = Registry.LocalMachine.OpenSubKey(CHAVESERVICOS + pNome))
			{
				vCaminho = vChave == null ? null : vChave.GetValue("ImagePath") as string;
			}
			if (string.IsNullOrEmpty(vCaminho))
				return false;

			// o instalador grava o executável entre aspas
			vCaminho = vCaminho.Trim();
			// Only the text inside the first pair of quotes is kept, which drops any arguments. An
			// unquoted value is used whole. A value with no closing quote makes IndexOf return -1,
			// and Substring then throws.
			if (vCaminho.StartsWith("\""))
				vCaminho = vCaminho.Substring(1, vCaminho.IndexOf('"', 1) - 1);

			// GetVersionInfo throws for a missing file. Because this happens before anything is
			// assigned, a failed call leaves the previous service's values intact.
			vVersao = FileVersionInfo.GetVersionInfo(vCaminho);
			_Nome = pNome;
			Pasta = Path.GetDirectoryName(vCaminho);
			Arquivo = Path.GetFileName(vCaminho);
			MajorVersion = vVersao.FileMajorPart;
			MinorVersion = vVersao.FileMinorPart;
			BuildVersion = vVersao.FileBuildPart;
			PrivateVersion = vVersao.FilePrivatePart;
			return true;
		}

		public void Obter(string pNome)
		{
			if (!Localizar(pNome))
				throw new InvalidOperationException(string.Format("O serviço '{0}' não está instalado.", pNome));
		}
		#endregion "metodos"
	}
}
