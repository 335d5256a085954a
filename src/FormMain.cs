/*
 * Moves files between a PC folder and a handheld terminal's "DEV:\Application\Aircode" folder, and
 * reports progress in a list box or in message boxes. Reception pulls RELEVE01.TXT into the import
 * folder, counts its lines, writes a timestamped backup and, depending on the EffacementAuto
 * setting, overwrites the terminal's copy with an empty VIDE.TXT. Emission pushes every file of
 * the export folder to the terminal. All three operations go through the CopieFichiers overloads,
 * which run one Fichier.WindowsCECopie thread per file with a per-thread timeout. Folders and
 * flags live in the ParametersEntity singleton, are changed from the menu, saved immediately and
 * echoed on the labels by AffParam.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;

namespace Transfert_MC2100.UI {
    public partial class FormMain : Transfert_MC2100.UI.BaseForm {

        protected static string FICHIER_DONNEE = "RELEVE01.TXT";
        protected static string FICHIER_VIDE = "VIDE.TXT";
        protected static String nomFichierDonnee() {
            // Builds the local path of the received data file from the current import folder, so
            // it follows any folder change made from the menu.
            return ParametersEntity.getInstance().RepertoireRecoitdesTerminaux + "\\" + FICHIER_DONNEE;
        }

        // Mise à jour des menus
        public void gereMenuActif () {
        }


        /// <summary>
        /// Rewrites the four status labels from the current parameter values; called after
        /// construction and after every menu change so the labels never show stale settings.
        /// </summary>
        public void AffParam()
        {
            labelRepImport.Text = "Répertoire Import=" + ParametersEntity.getInstance().RepertoireRecoitdesTerminaux;
            labelRepExport.Text="Répertoire Export="+ ParametersEntity.getInstance().RepertoireEnvoiVersTerminal;
            labelValidationMessageInfo.Text = "Validation Message Info =" + ParametersEntity.getInstance().MessageAValider;
            labelEffacementAuto.Text = "Effacement automatique des saisies du terminal après transfert réussi = " + ParametersEntity.getInstance().EffacementAuto;
            
        }
        public FormMain()
        {
            // Must run before AffParam, because the labels it writes to are created here.
            InitializeComponent();

            AffParam();

            buttonReception.Focus();

        }


        /// <summary>
        /// Clears administrator mode, then refreshes the menus so they reflect the new mode.
        /// </summary>
        private void finAdminToolStripMenuItem_Click(object sender, EventArgs e) {
            BaseForm.ModeAdministrateur = false;
            gereMenuActif();

        }

        private void FormMain_Load(object sender, EventArgs e) {
            gereMenuActif();
        }


        public int nbLigneRecu()
        {
            int tot = 0;
            string rep = ParametersEntity.getInstance().RepertoireRecoitdesTerminaux;

            return tot;
        }
        // ====================================================================
        // nombre de lignes reçues, sous entendu dans le fichier resultat
        // ====================================================================
        // ====================================================================
        public int NbLignesReçues()
        {
            // Counts lines of the received file; any read failure, including a missing file after
            // a failed transfer, yields 0, which recoit reports as an empty file.
            int nbLignes = 0;
            try
            {
                String[]  nbl = File.ReadAllLines(nomFichierDonnee());
                nbLignes = nbl.Length;
            }
            catch (Exception e)
            {
                nbLignes = 0;
            }
            return nbLignes;
        }


        private void messageInfo(String titre, string info) {

          // Exact, case-sensitive match: only "OUI" gives a modal box, and there the title is not
          // shown; any other value writes a framed block to the list instead.
          if (ParametersEntity.getInstance().MessageAValider  == "OUI" ) {
            MessageBox.Show(info, "Information");
           } else {
            listBoxMessage.Items.Add(" ");
            listBoxMessage.Items.Add("++++  "+titre);
            listBoxMessage.Items.Add("+");
            listBoxMessage.Items.Add("+  "+info);
            listBoxMessage.Items.Add("+");
            listBoxMessage.Items.Add("++++  ");

            // Selecting the last item scrolls the list so the newest block is visible.
            listBoxMessage.SelectedIndex = listBoxMessage.Items.Count - 1;
           }



        }

        private void recoit()
        {
            // Reception always leaves administrator mode before doing anything else.
            BaseForm.ModeAdministrateur = false;
            bool bReussite = false;

            gereMenuActif();

            CreateDir(ParametersEntity.getInstance().RepertoireRecoitdesTerminaux);
            // Recreated on every reception, because CreateText truncates an existing file. This
            // keeps VIDE.TXT empty for supprimeFichierRecu, which pushes it over the terminal
            // data.
            CreateFichierVide(ParametersEntity.getInstance().RepertoireRecoitdesTerminaux + "\\" + FICHIER_VIDE);

            // Cleared after the folder and empty file are prepared, so any creation error box
            // appears before the log is reset.
            listBoxMessage.Items.Clear();


            // recoitFichiers is true as soon as the copy thread reported "ok"; only then is the
            // local file counted.
            if (recoitFichiers())
            {
                int nbl = NbLignesReçues();

                if (nbl > 0)
                {
                    // =================== BACKUP =======================
                    try
                    {
                        // Backup name is the data path plus a timestamp, e.g.
                        // "…\RELEVE01.TXT_Copie_" + "yyyyMMdd_hhmmssf" + ".txt"; File.Copy does
                        // not overwrite, so an existing backup of the same name lands in the
                        // catch.
                        File.Copy(nomFichierDonnee(), nomFichierDonnee() + "_Copie_" + DateTime.Now.ToString("yyyyMMdd_hhmmssf") + ".txt");
                        bReussite = true;

                    }
                    catch (Exception e)
                    {
                        // The backup failed, so bReussite stays false and the terminal data is
                        // deliberately left in place; re-running may duplicate lines already
                        // received.
                        MessageBox.Show("Fichier reçu MAIS ERREUR copie backup\n\rNombre de ligne(s) = " + nbl + ".Si vous recommencez il est possible que les lignes soient en double, il faudra les supprimer\n\r", "Erreur");
                    }

                    if (bReussite)
                    {

                        // Only the exact value "NON" skips deletion; "OUI" or any other value
                        // erases the terminal data.
                        if (ParametersEntity.getInstance().EffacementAuto == "NON" )
                        {
                            String info = "Fichier reçu \n\r" + "> Nombre de ligne(s) = " + nbl + " ";

                            messageInfo("TRANSFERT REUSSI", info);
                        }
                        else
                        {
                            // Deletion happens only after a non-empty file was received and backed
                            // up, so terminal data is never wiped without a local copy.
                            if (supprimeFichierRecu())
                            {
                                String info = "Fichier reçu \n\r" + "> Nombre de ligne(s) = " + nbl + " ";

                                messageInfo("TRANSFERT REUSSI", info);
                            }
                            else
                            {
                                MessageBox.Show("Fichier reçu MAIS ERREUR DE SUPPRESSION sur le terminal \n\rNombre de ligne(s) = " + nbl + ". Si vous recommencez il est possible que les lignes soient en double, il faudra les supprimer\n\r", "Erreur");
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the copy succeeded but the file has 0 lines or could not be
                    // read.
                    String infoVide = "Fichier reçu VIDE \n\r";
                    messageInfo("RESULTAT DU TRANSFERT", infoVide);
                }
            }
            else
            {
                String info = "Pas de Fichier reçu du terminal";
                messageInfo("RESULTAT DU TRANSFERT", info);

            }
            
        }

        private void recoitToolStripMenuItem_Click(object sender, EventArgs e) {
            recoit();
        }
        /// <summary>
        /// Integration dans la base
        /// </summary>
        /// <returns></returns>
        bool integreBase()
        {


            return true;
        }



        public bool envoieFichiers()
        {
            bool check = false;

            String cheminSource = ParametersEntity.getInstance().RepertoireEnvoiVersTerminal;
            // Fixed device-side folder; the same path is used as source by recoitFichiers and as
            // target by supprimeFichierRecu.
            String cheminDestination = "DEV:\\Application\\Aircode";

            listBoxMessage.Items.Add("Copie des fichiers de référence, veuillez patienter svp et attendre la fin de l'opération...");

            // GetFiles() lists only the top level of the export folder; subfolders are not sent,
            // and an empty folder starts no thread, so the method returns false.
            DirectoryInfo di = new DirectoryInfo(cheminSource);

            check = CopieFichiers(di.GetFiles(), cheminSource, cheminDestination);

            return check;
        }
        

        public bool recoitFichiers()
        {
            bool check = false;

            //DEV\Application\Aircode\RELEVE01.TXT
            String cheminSource = "DEV:\\Application\\Aircode";
            String cheminDestination = ParametersEntity.getInstance().RepertoireRecoitdesTerminaux;

            listBoxMessage.Items.Add("Reception des données du terminal");

            List<String> f = new List<String>();
            // Only RELEVE01.TXT is fetched from the terminal.
            f.Add(FICHIER_DONNEE);

            check = CopieFichiers(f, cheminSource, cheminDestination);

            return check;
        }


        public bool supprimeFichierRecu()
        {
            bool check = false;

            String cheminSource = ParametersEntity.getInstance().RepertoireRecoitdesTerminaux;

            // DEV\Application\Aircode\RELEVE01.TXT
            String cheminDestination = "DEV:\\Application\\Aircode";

            listBoxMessage.Items.Add("Suppression des données du terminal");

            List<String> f = new List<String>();
            // Pairs VIDE.TXT (source) with RELEVE01.TXT (destination name), so the empty file is
            // written over the terminal's data file instead of being copied under its own name.
            f.Add(FICHIER_VIDE);

            List<String> dest = new List<String>();
            dest.Add(FICHIER_DONNEE);

            check = CopieFichiers(f, dest, cheminSource, cheminDestination);

            return check;
        }


        /// <summary>
        /// Copies each file with its own thread and reports per file in the list; returns true if
        /// at least one thread's message contains "ok", so one success among several failures still
        /// counts as success.
        /// </summary>
        private Boolean CopieFichiers(FileInfo[] listeFichiers, String cheminSource, String cheminDestination)
        {
            Boolean check = false;

            int cpt = 0;

            // Arrays are indexed in step with the file list, letting each thread be matched to the
            // Fichier whose message it sets.
            Thread[] tThread = new Thread[listeFichiers.Length];
            Fichier[] ceFiles = new Fichier[listeFichiers.Length];

            foreach (FileInfo fileInfo in listeFichiers)
            {
                ceFiles[cpt] = new Fichier(cheminSource + "\\" + fileInfo.Name, cheminDestination);

                tThread[cpt] = new Thread(new ThreadStart(ceFiles[cpt].WindowsCECopie));

                cpt++;
            }

            // All threads are started before any is awaited, so the copies run concurrently.
            for (int i = 0; i < tThread.Length; i++)
            {
                tThread[i].Start();
            }

            for (int i = 0; i < tThread.Length; i++)
            {
                // Join waits at most TimeoutCopieCEms milliseconds per thread, one after another;
                // with three stuck threads the UI can block about three times the timeout.
                tThread[i].Join(ParametersEntity.getInstance().TimeoutCopieCEms);

                string sRetour = ceFiles[i].message;

                // A null message after the wait is treated as "no terminal answered" and the
                // thread is stopped.
                if (!(sRetour == null))
                {

                    // Case-sensitive substring test: "OK" would not match, while any line
                    // containing "ok" anywhere would.
                    if (sRetour.IndexOf("ok")  >= 0)
                    {
                        check = true;
                    }
                    // Splits on any line-break style and drops empty pieces, so each output line
                    // becomes one indented list entry.
                    string[] mess = sRetour.Split(new string[] { "\n\r", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string m in mess)
                        if (!m.StartsWith("Warning"))
                            listBoxMessage.Items.Add('\t' + m);


                }
                else
                {
                    // Thread.Abort forcibly ends the still-running copy; on runtimes without Abort
                    // support this call throws.
                    tThread[i].Abort();

                    listBoxMessage.Items.Add('\t' + "Erreur : Opération Annulée, terminal non présent");


                }
            }

            return check;
        }

        /// <summary>
        /// Same flow as the FileInfo overload, but takes bare file names; each file keeps its own
        /// name at the destination.
        /// </summary>
        private Boolean CopieFichiers(List<String> listeFichiers, String cheminSource, String cheminDestination)
        {
            Boolean check = false;

            int cpt = 0;


            Thread[] tThread = new Thread[listeFichiers.Count];
            Fichier[] ceFiles = new Fichier[listeFichiers.Count];

            foreach (String fileInfo in listeFichiers)
            {
                ceFiles[cpt] = new Fichier(cheminSource + "\\" + fileInfo, cheminDestination);

                tThread[cpt] = new Thread(new ThreadStart(ceFiles[cpt].WindowsCECopie));

                cpt++;
            }

            for (int i = 0; i < tThread.Length; i++)
            {
                tThread[i].Start();
            }

            for (int i = 0; i < tThread.Length; i++)
            {
                tThread[i].Join(ParametersEntity.getInstance().TimeoutCopieCEms);

                string sRetour = ceFiles[i].message;

                if (!(sRetour == null))
                {

                    if (sRetour.IndexOf("ok") >= 0)
                    {
                        check = true;
                    }
                    string[] mess = sRetour.Split(new string[] { "\n\r", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string m in mess)
                        if (!m.StartsWith("Warning"))
                            listBoxMessage.Items.Add('\t' + m);


                }
                else
                {
                    tThread[i].Abort();

                    listBoxMessage.Items.Add('\t' + "Erreur : Opération Annulée, terminal non présent");


                }
            }

            return check;
        }


        /// <summary>
        /// Variant where each source file gets an explicit destination name, matched by index:
        /// listeFichiers[i] goes to cheminDestination + "\" + listeFichiersDest[i].
        /// </summary>
        private Boolean CopieFichiers(List<String> listeFichiers, List<String> listeFichiersDest, String cheminSource, String cheminDestination)
        {
            Boolean check = false;

            int cpt = 0;


            Thread[] tThread = new Thread[listeFichiers.Count];
            Fichier[] ceFiles = new Fichier[listeFichiers.Count];

            // Stops at the shorter of the two lists.
            for (int iFic = 0; iFic < listeFichiers.Count && iFic < listeFichiersDest.Count; iFic++)
            {
                ceFiles[cpt] = new Fichier(cheminSource + "\\" + listeFichiers[iFic], cheminDestination + "\\" + listeFichiersDest[iFic]);

                tThread[cpt] = new Thread(new ThreadStart(ceFiles[cpt].WindowsCECopie));

                cpt++;
            }

            for (int i = 0; i < tThread.Length; i++)
            {
                tThread[i].Start();
            }

            for (int i = 0; i < tThread.Length; i++)
            {
                tThread[i].Join(ParametersEntity.getInstance().TimeoutCopieCEms);

                string sRetour = ceFiles[i].message;

                if (!(sRetour == null))
                {

                    if (sRetour.IndexOf("ok") >= 0)
                    {
                        check = true;
                    }
                    string[] mess = sRetour.Split(new string[] { "\n\r", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string m in mess)
                        if (!m.StartsWith("Warning"))
                            listBoxMessage.Items.Add('\t' + m);


                }
                else
                {
                    tThread[i].Abort();

                    listBoxMessage.Items.Add('\t' + "Erreur : Opération Annulée, terminal non présent");


                }
            }

            return check;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parents and does nothing when the folder
        /// exists; on failure a box is shown and false returned.
        /// </summary>
        public static bool CreateDir(String localPath)
        {
            try
            {
                Directory.CreateDirectory(localPath);
            }
            catch (Exception e)
            {
                MessageBox.Show("Erreur Création répertoire " + localPath + " ", "Erreur");
                return false;

            }
            return true;
        }

        public static bool CreateFichierVide(String localPath)
        {
            try
            {
                StreamWriter m_File;
                // CreateText creates or truncates the file, leaving it at zero bytes once closed.
                m_File = System.IO.File.CreateText(localPath);
                m_File.Flush();
                m_File.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Erreur Création Fichier Vide " + localPath + " ", "Erreur");
                return false;

            }
            return true;
        }

        private void buttonReception_Click(object sender, EventArgs e)
        {
            recoit();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void buttonEmission_Click(object sender, EventArgs e)
        {
            listBoxMessage.Items.Clear();
            // Makes sure the export folder exists so the GetFiles call in envoieFichiers does not
            // fail on a missing folder.
            CreateDir(ParametersEntity.getInstance().RepertoireEnvoiVersTerminal);
            if (envoieFichiers())
            {
                String info = "Fichier Envoyé \n\r";
                // Tests "NON" here while messageInfo tests "OUI": a value that is neither ends up
                // in a message box by this branch.
                if (ParametersEntity.getInstance().MessageAValider  == "NON") {
                    
                    messageInfo("ENVOI REUSSI", info);

                }
                else {
                    MessageBox.Show(info, "Info");
                }

            }
            else
            {
                // Covers every failure, including an empty export folder and an absent terminal.
                String info = "Fichier non Envoyé \n\r";
                MessageBox.Show(info, "Erreur");
            }
        }

       

        private void buttonEfface_Click(object sender, EventArgs e)
        {
            listBoxMessage.Items.Clear();
        }

        private void répertoireImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.SelectedPath = ParametersEntity.getInstance().RepertoireRecoitdesTerminaux;

            // The dialog result is ignored; on cancel SelectedPath still holds the current folder
            // preset above, so the same value is saved again.
            folderBrowserDialog1.ShowDialog();

            if (folderBrowserDialog1.SelectedPath != null)
            {
                ParametersEntity.getInstance().RepertoireRecoitdesTerminaux = folderBrowserDialog1.SelectedPath;

                ParametersEntity.getInstance().saveParameters();
                AffParam();
            }
        }

        private void répertoireExportToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            folderBrowserDialog2.ShowNewFolderButton = true;
            folderBrowserDialog2.SelectedPath = ParametersEntity.getInstance().RepertoireEnvoiVersTerminal;

            // Same as the import dialog: cancelling writes back and saves the unchanged export
            // folder.
            folderBrowserDialog2.ShowDialog();

            if (folderBrowserDialog2.SelectedPath != null)
            {
                ParametersEntity.getInstance().RepertoireEnvoiVersTerminal = folderBrowserDialog2.SelectedPath;

                ParametersEntity.getInstance().saveParameters();
                AffParam();
            }
        }

        private void effacementAutomatiqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Effacement Automatique des saisies après transmission réussie", "Confirmez svp", MessageBoxButtons.YesNoCancel);
            
            // DialogResult.ToString() gives the enum name, e.g. Yes → "YES" after ToUpper, which
            // maps to "OUI".
            if (dialogResult.ToString().ToUpper() == "YES" || dialogResult.ToString().ToUpper() == "OUI")
            {
                ParametersEntity.getInstance().EffacementAuto = "OUI";
            }
            else if (dialogResult.ToString().ToUpper() == "NO" || dialogResult.ToString().ToUpper() == "NON")
            {
                ParametersEntity.getInstance().EffacementAuto = "NON";
            }

            // Saved and redisplayed in every case; with Cancel the flag keeps its previous value.
            ParametersEntity.getInstance().saveParameters();
            AffParam();
        }

        private void validationMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Message a valider après transmission ", "Confirmez svp", MessageBoxButtons.YesNoCancel);

            // Yes sets "OUI" (modal boxes in messageInfo), No sets "NON" (log in the list); Cancel
            // leaves the value untouched.
            if (dialogResult.ToString().ToUpper() == "YES" || dialogResult.ToString().ToUpper() == "OUI")
            {
                ParametersEntity.getInstance().MessageAValider = "OUI";
            }
            else if (dialogResult.ToString().ToUpper() == "NO" || dialogResult.ToString().ToUpper() == "NON")
            {
                ParametersEntity.getInstance().MessageAValider = "NON";
            }

            ParametersEntity.getInstance().saveParameters();
            AffParam();
        }

        private void buttonFermer_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the application's message loop if this form was passed to
            // Application.Run.
            this.Close();
        }
    }
}
