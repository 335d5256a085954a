/*
 * Each test opens FormMain and drives it through its buttons and settings menu, then checks the
 * lines written to Application.ini and the labels that show them. Menu clicks open modal boxes, so
 * each test first arms Repondre, whose timer answers the box from inside its loop. Essai.Dispose
 * puts the settings back after every test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Transfert_MC2100.UI;

namespace Transfert_MC2100.Tests
{
	public class FormMainTests : Essai
	{
		[Fact]
		public void Demarrage_AfficheLesParametresDApplicationIni()
		{
			// Ouvrir shows the form, and the using block disposes of it so no window is left open
			// for the next test.
			using (FormMain fenetre = Ouvrir())
			{
				Assert.Equal("Répertoire Import=" + Import, Controle(fenetre, "labelRepImport").Text);
				Assert.Equal("Répertoire Export=" + Export, Controle(fenetre, "labelRepExport").Text);
				Assert.Equal("Validation Message Info =NON", Controle(fenetre, "labelValidationMessageInfo").Text);
				// EndsWith is used because this label's text ends with "= OUI", with a space that
				// the other labels lack.
				Assert.EndsWith("= OUI", Controle(fenetre, "labelEffacementAuto").Text);
			}
		}

		[Fact]
		public void EffaceLog_VideLeJournal()
		{
			using (FormMain fenetre = Ouvrir())
			{
				((ListBox)Controle(fenetre, "listBoxMessage")).Items.Add("ligne");
				((Button)Controle(fenetre, "buttonEfface")).PerformClick();
				// The line added just above must be gone after the click.
				Assert.Empty(Journal(fenetre));
			}
		}

		[Fact]
		public void Fermer_FermeLaFenetre()
		{
			FormMain fenetre = Ouvrir();
			((Button)Controle(fenetre, "buttonFermer")).PerformClick();
			// The form is not wrapped in using here: the click alone must have disposed of it.
			Assert.True(fenetre.IsDisposed);
		}

		[Theory]
		[InlineData("effacementAutomatiqueToolStripMenuItem", "labelEffacementAuto", "EffacementAuto", DialogResult.Yes, "OUI")]
		[InlineData("effacementAutomatiqueToolStripMenuItem", "labelEffacementAuto", "EffacementAuto", DialogResult.No, "NON")]
		[InlineData("effacementAutomatiqueToolStripMenuItem", "labelEffacementAuto", "EffacementAuto", DialogResult.Cancel, "AVANT")]
		[InlineData("validationMessageToolStripMenuItem", "labelValidationMessageInfo", "MessageAValider", DialogResult.Yes, "OUI")]
		[InlineData("validationMessageToolStripMenuItem", "labelValidationMessageInfo", "MessageAValider", DialogResult.No, "NON")]
		[InlineData("validationMessageToolStripMenuItem", "labelValidationMessageInfo", "MessageAValider", DialogResult.Cancel, "AVANT")]
		public void Parametres_OuiNon_EnregistreEtAffiche(string menu, string label, string cle, DialogResult reponse, string attendu)
		{
			// Both settings start at AVANT. That way the Cancel rows can tell a value that was
			// left unchanged from one that was set to OUI or NON.
			ParametersEntity.getInstance().EffacementAuto = "AVANT";
			ParametersEntity.getInstance().MessageAValider = "AVANT";
			using (FormMain fenetre = Ouvrir())
			{
				// Repondre is armed before the click because the click does not return until the
				// modal box closes.
				Repondre(dialogue => dialogue.DialogResult = reponse);
				Menu(fenetre, menu);
				Assert.Contains(cle + "=" + attendu, File.ReadAllLines(FichierIni));
				// Spaces are removed because the labels put the equals sign differently:
				// "Validation Message Info =NON" against "… = OUI".
				Assert.EndsWith("=" + attendu, Controle(fenetre, label).Text.Replace(" ", ""));
			}
		}

		[Fact]
		public void Parametres_Enregistrer_GardeLesValeursQuiContiennentEgal()
		{
			// The appended line has a value that holds an equals sign, and saving must write it
			// back whole as "Autre=a=b".
			File.AppendAllText(FichierIni, "Autre=a=b\n");
			using (FormMain fenetre = Ouvrir())
			{
				Repondre(dialogue => dialogue.DialogResult = DialogResult.Yes);
				Menu(fenetre, "effacementAutomatiqueToolStripMenuItem");
				Assert.Contains("Autre=a=b", File.ReadAllLines(FichierIni));
			}
		}

		[Fact]
		public void Parametres_FichierVerrouille_SignaleLEchec()
		{
			// The error box is kept so it can be checked once the form is closed.
			Form erreur = null;
			// FileShare.None keeps the program from opening Application.ini until the click has
			// been handled.
			using (FormMain fenetre = Ouvrir())
			using (new FileStream(FichierIni, FileMode.Open, FileAccess.Read, FileShare.None))
			{
				Repondre(question =>
				{
					question.DialogResult = DialogResult.Yes;
					// This second answer is armed only once the question has been answered, so it
					// waits for the box that comes next.
					Repondre(boite => { erreur = boite; boite.DialogResult = DialogResult.OK; });
				});
				Menu(fenetre, "effacementAutomatiqueToolStripMenuItem");
			}
			Assert.NotNull(erreur);
		}

		[Theory]
		[InlineData("répertoireImportToolStripMenuItem", "labelRepImport", "RepertoireRecoitdesTerminaux")]
		[InlineData("répertoireExportToolStripMenuItem", "labelRepExport", "RepertoireEnvoiVersTerminal")]
		public void Parametres_Repertoire_EnregistreEtAfficheLeDossierChoisi(string menu, string label, string cle)
		{
			// A new folder gives an absolute path that no earlier test has used.
			string choisi = Dossier();
			using (FormMain fenetre = Ouvrir())
			{
				Repondre(dialogue =>
				{
					// Mono's tree: Desktop > My Computer > the file system's root > each folder.
					TreeView arbre = dialogue.Controls.OfType<TreeView>().Single();
					// Nodes[0] is Desktop, and its child My Computer holds the root of the file
					// system.
					TreeNode noeud = arbre.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "My Computer");
					noeud.Expand();
					noeud = noeud.Nodes[0];
					// For example, "/tmp/Transfert_MC2100.Tests/abc" gives tmp,
					// Transfert_MC2100.Tests and abc. The empty part made by the leading slash is
					// dropped.
					foreach (string nom in choisi.Split('/').Where(n => n != ""))
					{
						// Each node is expanded before its children are searched.
						noeud.Expand();
						noeud = noeud.Nodes.Cast<TreeNode>().Single(n => n.Text == nom);
					}
					arbre.SelectedNode = noeud;
					dialogue.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				});
				Menu(fenetre, menu);
				// The chosen folder must be saved under its key and also shown on the label.
				Assert.Contains(cle + "=" + choisi, File.ReadAllLines(FichierIni));
				Assert.EndsWith("=" + choisi, Controle(fenetre, label).Text);
			}
		}
	}
}
