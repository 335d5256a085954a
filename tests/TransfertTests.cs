using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Transfert_MC2100.UI;

namespace Transfert_MC2100.Tests
{
	/// <summary>
	/// Copies through the CECopy stand-in, whose terminal is a folder of each test's own.
	/// </summary>
	public class TransfertTests : Essai
	{
		/// <summary>
		/// Application/Aircode inside the terminal folder is where the files on the terminal side
		/// are put and checked.
		/// </summary>
		readonly string aircode;

		public TransfertTests()
		{
			string terminal = Dossier();
			aircode = Directory.CreateDirectory(Path.Combine(terminal, "Application", "Aircode")).FullName;
			// The copy process started by Fichier inherits this variable. Each test overwrites it,
			// which is why tests do not run in parallel.
			Environment.SetEnvironmentVariable("CECOPY_DEVICE_DIR", terminal);
			ParametersEntity.getInstance().RepertoireRecoitdesTerminaux = Dossier();
			ParametersEntity.getInstance().RepertoireEnvoiVersTerminal = Dossier();
		}

		/// <summary>
		/// The journal lines are joined with "\n" so Assert.Contains can look for text anywhere in
		/// it.
		/// </summary>
		static string Recoit(string effacementAuto)
		{
			ParametersEntity.getInstance().EffacementAuto = effacementAuto;
			using (FormMain fenetre = Ouvrir())
			{
				((Button)Controle(fenetre, "buttonReception")).PerformClick();
				return string.Join("\n", Journal(fenetre));
			}
		}

		[Fact]
		public void Recoit_RapatrieSauvegardeEtVideLeTerminal()
		{
			string releve = Path.Combine(aircode, "RELEVE01.TXT");
			File.WriteAllText(releve, "1;A\n2;B\n3;C\n");

			string journal = Recoit("OUI");

			string import = ParametersEntity.getInstance().RepertoireRecoitdesTerminaux;
			Assert.Equal(new[] { "1;A", "2;B", "3;C" }, File.ReadAllLines(Path.Combine(import, "RELEVE01.TXT")));
			// With EffacementAuto at OUI, the terminal file is emptied, not deleted.
			Assert.Equal("", File.ReadAllText(releve));
			// Exactly one dated backup copy must hold the same lines.
			Assert.Equal(new[] { "1;A", "2;B", "3;C" }, File.ReadAllLines(Assert.Single(Directory.GetFiles(import, "RELEVE01.TXT_Copie_*"))));
			Assert.Contains("TRANSFERT REUSSI", journal);
			Assert.Contains("Nombre de ligne(s) = 3", journal);
		}

		[Theory]
		[InlineData("NON", "1;A\n2;B\n", "TRANSFERT REUSSI", 1)]
		[InlineData("OUI", "", "Fichier reçu VIDE", 0)]
		[InlineData("OUI", null, "Pas de Fichier reçu du terminal", 0)]
		public void Recoit_Regles_LaissentLeTerminalTelQuel(string effacementAuto, string releve, string message, int sauvegardes)
		{
			string fichier = Path.Combine(aircode, "RELEVE01.TXT");
			if (releve != null)
			{
				File.WriteAllText(fichier, releve);
			}

			Assert.Contains(message, Recoit(effacementAuto));

			// When no file was written (null), the terminal must still have none.
			Assert.Equal(releve, File.Exists(fichier) ? File.ReadAllText(fichier) : null);
			Assert.Equal(sauvegardes, Directory.GetFiles(ParametersEntity.getInstance().RepertoireRecoitdesTerminaux, "RELEVE01.TXT_Copie_*").Length);
		}

		[Fact]
		public void Envoie_CopieChaqueFichierSurLeTerminal()
		{
			string export = ParametersEntity.getInstance().RepertoireEnvoiVersTerminal;
			File.WriteAllText(Path.Combine(export, "ARTICLES.TXT"), "article");
			File.WriteAllText(Path.Combine(export, "CLIENTS.TXT"), "client");

			using (FormMain fenetre = Ouvrir())
			{
				((Button)Controle(fenetre, "buttonEmission")).PerformClick();
				// The journal line must match exactly, four plus signs and two spaces included.
				Assert.Contains("++++  ENVOI REUSSI", Journal(fenetre));
			}
			Assert.Equal("article", File.ReadAllText(Path.Combine(aircode, "ARTICLES.TXT")));
			Assert.Equal("client", File.ReadAllText(Path.Combine(aircode, "CLIENTS.TXT")));
		}
	}
}
