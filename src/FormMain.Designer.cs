namespace Transfert_MC2100.UI
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox listBoxMessage;
        private System.Windows.Forms.Button buttonReception;
        private System.Windows.Forms.Button buttonEmission;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonEfface;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem parametresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem répertoireImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem répertoireExportToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label labelRepImport;
        private System.Windows.Forms.Label labelRepExport;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.ToolStripMenuItem effacementAutomatiqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem validationMessageToolStripMenuItem;
        private System.Windows.Forms.Label labelEffacementAuto;
        private System.Windows.Forms.Label labelValidationMessageInfo;
        private System.Windows.Forms.Button buttonFermer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxMessage = new System.Windows.Forms.ListBox();
            this.buttonReception = new System.Windows.Forms.Button();
            this.buttonEmission = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonEfface = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.parametresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.répertoireImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.répertoireExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.effacementAutomatiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validationMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.labelRepImport = new System.Windows.Forms.Label();
            this.labelRepExport = new System.Windows.Forms.Label();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.labelEffacementAuto = new System.Windows.Forms.Label();
            this.labelValidationMessageInfo = new System.Windows.Forms.Label();
            this.buttonFermer = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxMessage
            // 
            this.listBoxMessage.FormattingEnabled = true;
            this.listBoxMessage.HorizontalScrollbar = true;
            this.listBoxMessage.ItemHeight = 16;
            this.listBoxMessage.Location = new System.Drawing.Point(12, 41);
            this.listBoxMessage.Name = "listBoxMessage";
            this.listBoxMessage.Size = new System.Drawing.Size(655, 260);
            this.listBoxMessage.TabIndex = 1;
            this.listBoxMessage.TabStop = false;
            // 
            // buttonReception
            // 
            this.buttonReception.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReception.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReception.Location = new System.Drawing.Point(517, 415);
            this.buttonReception.Name = "buttonReception";
            this.buttonReception.Size = new System.Drawing.Size(155, 87);
            this.buttonReception.TabIndex = 2;
            this.buttonReception.Text = "Recoit saisies du terminal";
            this.buttonReception.UseVisualStyleBackColor = true;
            this.buttonReception.Click += new System.EventHandler(this.buttonReception_Click);
            // 
            // buttonEmission
            // 
            this.buttonEmission.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEmission.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEmission.Location = new System.Drawing.Point(17, 415);
            this.buttonEmission.Name = "buttonEmission";
            this.buttonEmission.Size = new System.Drawing.Size(155, 87);
            this.buttonEmission.TabIndex = 3;
            this.buttonEmission.Text = "Envoie fichier référence";
            this.buttonEmission.UseVisualStyleBackColor = true;
            this.buttonEmission.Click += new System.EventHandler(this.buttonEmission_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(170, 320);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(343, 92);
            this.label1.TabIndex = 4;
            this.label1.Text = "Mettre un terminal dans le puits et attendre qu\'il soit connecté par ActiveSync, " +
    "puis cliquer sur le bouton. NE PAS RETIRER le TERMINAL avant l\'apparition du mess" +
    "age de fin de traitement. Merci";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // buttonEfface
            // 
            this.buttonEfface.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEfface.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEfface.Location = new System.Drawing.Point(178, 415);
            this.buttonEfface.Name = "buttonEfface";
            this.buttonEfface.Size = new System.Drawing.Size(155, 87);
            this.buttonEfface.TabIndex = 5;
            this.buttonEfface.Text = "Efface log";
            this.buttonEfface.UseVisualStyleBackColor = true;
            this.buttonEfface.Click += new System.EventHandler(this.buttonEfface_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parametresToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(707, 28);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // parametresToolStripMenuItem
            // 
            this.parametresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.répertoireImportToolStripMenuItem,
            this.répertoireExportToolStripMenuItem,
            this.effacementAutomatiqueToolStripMenuItem,
            this.validationMessageToolStripMenuItem});
            this.parametresToolStripMenuItem.Name = "parametresToolStripMenuItem";
            this.parametresToolStripMenuItem.Size = new System.Drawing.Size(95, 24);
            this.parametresToolStripMenuItem.Text = "Paramètres";
            // 
            // répertoireImportToolStripMenuItem
            // 
            this.répertoireImportToolStripMenuItem.Name = "répertoireImportToolStripMenuItem";
            this.répertoireImportToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.répertoireImportToolStripMenuItem.Text = "Répertoire import";
            this.répertoireImportToolStripMenuItem.Click += new System.EventHandler(this.répertoireImportToolStripMenuItem_Click);
            // 
            // répertoireExportToolStripMenuItem
            // 
            this.répertoireExportToolStripMenuItem.Name = "répertoireExportToolStripMenuItem";
            this.répertoireExportToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.répertoireExportToolStripMenuItem.Text = "Répertoire export";
            this.répertoireExportToolStripMenuItem.Click += new System.EventHandler(this.répertoireExportToolStripMenuItem_Click_1);
            // 
            // effacementAutomatiqueToolStripMenuItem
            // 
            this.effacementAutomatiqueToolStripMenuItem.Name = "effacementAutomatiqueToolStripMenuItem";
            this.effacementAutomatiqueToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.effacementAutomatiqueToolStripMenuItem.Text = "Effacement Automatique";
            this.effacementAutomatiqueToolStripMenuItem.Click += new System.EventHandler(this.effacementAutomatiqueToolStripMenuItem_Click);
            // 
            // validationMessageToolStripMenuItem
            // 
            this.validationMessageToolStripMenuItem.Name = "validationMessageToolStripMenuItem";
            this.validationMessageToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.validationMessageToolStripMenuItem.Text = "Validation Message ";
            this.validationMessageToolStripMenuItem.Click += new System.EventHandler(this.validationMessageToolStripMenuItem_Click);
            // 
            // labelRepImport
            // 
            this.labelRepImport.AutoSize = true;
            this.labelRepImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRepImport.Location = new System.Drawing.Point(14, 520);
            this.labelRepImport.Name = "labelRepImport";
            this.labelRepImport.Size = new System.Drawing.Size(101, 13);
            this.labelRepImport.TabIndex = 7;
            this.labelRepImport.Text = "Répertoire réception";
            // 
            // labelRepExport
            // 
            this.labelRepExport.AutoSize = true;
            this.labelRepExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRepExport.Location = new System.Drawing.Point(14, 551);
            this.labelRepExport.Name = "labelRepExport";
            this.labelRepExport.Size = new System.Drawing.Size(84, 13);
            this.labelRepExport.TabIndex = 8;
            this.labelRepExport.Text = "Répertoire envoi";
            // 
            // labelEffacementAuto
            // 
            this.labelEffacementAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEffacementAuto.Location = new System.Drawing.Point(517, 520);
            this.labelEffacementAuto.Name = "labelEffacementAuto";
            this.labelEffacementAuto.Size = new System.Drawing.Size(155, 44);
            this.labelEffacementAuto.TabIndex = 9;
            this.labelEffacementAuto.Text = "Effacement Automatique = non";
            // 
            // labelValidationMessageInfo
            // 
            this.labelValidationMessageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValidationMessageInfo.Location = new System.Drawing.Point(267, 520);
            this.labelValidationMessageInfo.Name = "labelValidationMessageInfo";
            this.labelValidationMessageInfo.Size = new System.Drawing.Size(155, 44);
            this.labelValidationMessageInfo.TabIndex = 10;
            this.labelValidationMessageInfo.Text = "Validation Message Info = non";
            // 
            // buttonFermer
            // 
            this.buttonFermer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFermer.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFermer.Location = new System.Drawing.Point(356, 415);
            this.buttonFermer.Name = "buttonFermer";
            this.buttonFermer.Size = new System.Drawing.Size(155, 87);
            this.buttonFermer.TabIndex = 11;
            this.buttonFermer.Text = "Fermer";
            this.buttonFermer.UseVisualStyleBackColor = true;
            this.buttonFermer.Click += new System.EventHandler(this.buttonFermer_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 577);
            this.Controls.Add(this.buttonFermer);
            this.Controls.Add(this.labelValidationMessageInfo);
            this.Controls.Add(this.labelEffacementAuto);
            this.Controls.Add(this.labelRepExport);
            this.Controls.Add(this.labelRepImport);
            this.Controls.Add(this.buttonEfface);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonEmission);
            this.Controls.Add(this.buttonReception);
            this.Controls.Add(this.listBoxMessage);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "TRANSMISSION MC2100 v2.0";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
