using System;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Transfert_MC2100.UI
{
	#region Fichier
	/// <summary>
	/// One copy between the PC and the docked terminal, made by the desktop tool CECopy.exe found
	/// beside the program. A path starting with DEV: is on the terminal.
	/// </summary>
	public class Fichier
	{
		#region Attributes
		protected string source;
		/// <summary>
		/// A folder, where the file keeps its name, or the path of the file to write.
		/// </summary>
		protected string destination;
		/// <summary>
		/// What the tool printed; null until the copy has ended.
		/// </summary>
		public string message = null;
		#endregion Attributes

		#region Constructor
		public Fichier(string source, string destination)
		{
			this.source = source;
			this.destination = destination;
		}
		#endregion Constructor

		#region Methods
		public void WindowsCECopie()
		{
			try
			{
				ProcessStartInfo info = new ProcessStartInfo(Path.Combine(Application.StartupPath, "CECopy.exe"), "\"" + source + "\" \"" + destination + "\"");
				info.UseShellExecute = false;
				info.CreateNoWindow = true;
				info.RedirectStandardOutput = true;
				info.RedirectStandardError = true;
				using (Process process = Process.Start(info))
				{
					Task<string> erreurs = process.StandardError.ReadToEndAsync();
					string sortie = process.StandardOutput.ReadToEnd();
					process.WaitForExit();
					message = sortie + erreurs.Result;
				}
			}
			catch (Exception e)
			{
				// No "ok" in this text, so FormMain counts the copy as failed and logs why.
				message = "Erreur CECopy.exe : " + e.Message;
			}
		}
		#endregion Methods
	}
	#endregion Fichier
}
