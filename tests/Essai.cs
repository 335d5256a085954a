using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Transfert_MC2100.UI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Transfert_MC2100.Tests
{
	/// <summary>
	/// Base of the tests: Application.ini is written beside the test exe before the program first
	/// reads it, and each test gives the settings back as that file holds them.
	/// </summary>
	public abstract class Essai : IDisposable
	{
		protected static readonly string Import = Dossier();
		protected static readonly string Export = Dossier();
		protected static readonly string FichierIni = Path.Combine(Application.StartupPath, "Application.ini");

		static Essai()
		{
			// xunit starts a Task.Delay as its runner exits, and Mono crashes if its timer is first set
			// up then.
			System.Threading.Tasks.Task.Delay(1).Wait();
			File.WriteAllText(FichierIni, "RepertoireRecoitdesTerminaux=" + Import + "\nRepertoireEnvoiVersTerminal=" + Export
				+ "\nEffacementAuto=OUI\nMessageAValider=NON\nTimeoutCopieCEms=20000\n");
		}

		public void Dispose()
		{
			ParametersEntity parametres = ParametersEntity.getInstance();
			parametres.RepertoireRecoitdesTerminaux = Import;
			parametres.RepertoireEnvoiVersTerminal = Export;
			parametres.EffacementAuto = "OUI";
			parametres.MessageAValider = "NON";
		}

		protected static string Dossier()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Transfert_MC2100.Tests", Guid.NewGuid().ToString("N"))).FullName;
		}

		protected static FormMain Ouvrir()
		{
			FormMain fenetre = new FormMain();
			fenetre.Show();
			return fenetre;
		}

		protected static Control Controle(Form fenetre, string nom)
		{
			return fenetre.Controls.Find(nom, true).Single();
		}

		protected static void Menu(Form fenetre, string nom)
		{
			((ToolStripMenuItem)fenetre.MainMenuStrip.Items[0]).DropDownItems[nom].PerformClick();
		}

		protected static string[] Journal(Form fenetre)
		{
			return ((ListBox)Controle(fenetre, "listBoxMessage")).Items.Cast<object>().Select(o => o.ToString()).ToArray();
		}

		/// <summary>
		/// Answers the next modal box or dialog, from a WinForms Timer that ticks inside its loop.
		/// </summary>
		protected static void Repondre(Action<Form> reponse)
		{
			Timer minuterie = new Timer { Interval = 200 };
			minuterie.Tick += (s, e) =>
			{
				Form dialogue = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FormMain));
				if (dialogue != null)
				{
					minuterie.Stop();
					reponse(dialogue);
				}
			};
			minuterie.Start();
		}
	}
}
