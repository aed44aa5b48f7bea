namespace Wochenplan
{
    partial class FrmWochenplan
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.msMenue = new System.Windows.Forms.MenuStrip();
            this.miDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.miOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.miLernbereich = new System.Windows.Forms.ToolStripMenuItem();
            this.miPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.miDrucken = new System.Windows.Forms.ToolStripMenuItem();
            this.miBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlKopf = new System.Windows.Forms.Panel();
            this.lblTitel = new System.Windows.Forms.Label();
            this.tbTitel = new System.Windows.Forms.TextBox();
            this.lblNameOrFreetext = new System.Windows.Forms.Label();
            this.tbNameOrFreetext = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTill = new System.Windows.Forms.Label();
            this.dtpTill = new System.Windows.Forms.DateTimePicker();
            this.lblText = new System.Windows.Forms.Label();
            this.tbText = new System.Windows.Forms.TextBox();
            this.flpLernbereiche = new System.Windows.Forms.FlowLayoutPanel();
            this.msMenue.SuspendLayout();
            this.pnlKopf.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMenue
            // 
            this.msMenue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miDatei });
            this.msMenue.Name = "msMenue";
            // 
            // miDatei
            // 
            this.miDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOeffnen, this.miSpeichern, this.miLernbereich, this.miPdf, this.miDrucken, this.miBeenden});
            this.miDatei.Name = "miDatei";
            this.miDatei.Text = "Datei";
            // 
            // miOeffnen
            // 
            this.miOeffnen.Name = "miOeffnen";
            this.miOeffnen.Text = "Öffnen…";
            this.miOeffnen.Click += new System.EventHandler(this.miOeffnen_Click);
            // 
            // miSpeichern
            // 
            this.miSpeichern.Name = "miSpeichern";
            this.miSpeichern.Text = "Speichern…";
            this.miSpeichern.Click += new System.EventHandler(this.miSpeichern_Click);
            // 
            // miLernbereich
            // 
            this.miLernbereich.Name = "miLernbereich";
            this.miLernbereich.Text = "Lernbereich hinzufügen";
            this.miLernbereich.Click += new System.EventHandler(this.miLernbereich_Click);
            // 
            // miPdf
            // 
            this.miPdf.Name = "miPdf";
            this.miPdf.Text = "PDF erstellen";
            this.miPdf.Click += new System.EventHandler(this.miPdf_Click);
            // 
            // miDrucken
            // 
            this.miDrucken.Name = "miDrucken";
            this.miDrucken.Text = "Drucken";
            this.miDrucken.Click += new System.EventHandler(this.miDrucken_Click);
            // 
            // miBeenden
            // 
            this.miBeenden.Name = "miBeenden";
            this.miBeenden.Text = "Beenden";
            this.miBeenden.Click += new System.EventHandler(this.miBeenden_Click);
            // 
            // pnlKopf
            // 
            this.pnlKopf.Controls.Add(this.lblTitel);
            this.pnlKopf.Controls.Add(this.tbTitel);
            this.pnlKopf.Controls.Add(this.lblNameOrFreetext);
            this.pnlKopf.Controls.Add(this.tbNameOrFreetext);
            this.pnlKopf.Controls.Add(this.lblFrom);
            this.pnlKopf.Controls.Add(this.dtpFrom);
            this.pnlKopf.Controls.Add(this.lblTill);
            this.pnlKopf.Controls.Add(this.dtpTill);
            this.pnlKopf.Controls.Add(this.lblText);
            this.pnlKopf.Controls.Add(this.tbText);
            this.pnlKopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKopf.Name = "pnlKopf";
            this.pnlKopf.Size = new System.Drawing.Size(1100, 84);
            // 
            // lblTitel
            // 
            this.lblTitel.Location = new System.Drawing.Point(3, 6);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(50, 20);
            this.lblTitel.Text = "Titel:";
            // 
            // tbTitel
            // 
            this.tbTitel.Location = new System.Drawing.Point(56, 3);
            this.tbTitel.Name = "tbTitel";
            this.tbTitel.Size = new System.Drawing.Size(300, 20);
            this.tbTitel.TabIndex = 0;
            this.tbTitel.TextChanged += new System.EventHandler(this.Geaendert);
            // 
            // lblNameOrFreetext
            // 
            this.lblNameOrFreetext.Location = new System.Drawing.Point(3, 32);
            this.lblNameOrFreetext.Name = "lblNameOrFreetext";
            this.lblNameOrFreetext.Size = new System.Drawing.Size(50, 20);
            this.lblNameOrFreetext.Text = "Name:";
            // 
            // tbNameOrFreetext
            // 
            this.tbNameOrFreetext.Location = new System.Drawing.Point(56, 29);
            this.tbNameOrFreetext.Name = "tbNameOrFreetext";
            this.tbNameOrFreetext.Size = new System.Drawing.Size(300, 20);
            this.tbNameOrFreetext.TabIndex = 1;
            this.tbNameOrFreetext.TextChanged += new System.EventHandler(this.Geaendert);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(3, 58);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(50, 20);
            this.lblFrom.Text = "vom:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(56, 55);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowCheckBox = true;
            this.dtpFrom.Size = new System.Drawing.Size(130, 20);
            this.dtpFrom.TabIndex = 2;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.Geaendert);
            // 
            // lblTill
            // 
            this.lblTill.Location = new System.Drawing.Point(192, 58);
            this.lblTill.Name = "lblTill";
            this.lblTill.Size = new System.Drawing.Size(30, 20);
            this.lblTill.Text = "bis:";
            // 
            // dtpTill
            // 
            this.dtpTill.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTill.Location = new System.Drawing.Point(226, 55);
            this.dtpTill.Name = "dtpTill";
            this.dtpTill.ShowCheckBox = true;
            this.dtpTill.Size = new System.Drawing.Size(130, 20);
            this.dtpTill.TabIndex = 3;
            this.dtpTill.ValueChanged += new System.EventHandler(this.Geaendert);
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(370, 6);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(40, 20);
            this.lblText.Text = "Text:";
            // 
            // tbText
            // 
            this.tbText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbText.Location = new System.Drawing.Point(412, 3);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(680, 72);
            this.tbText.TabIndex = 4;
            this.tbText.TextChanged += new System.EventHandler(this.Geaendert);
            // 
            // flpLernbereiche
            // 
            this.flpLernbereiche.AutoScroll = true;
            this.flpLernbereiche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpLernbereiche.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpLernbereiche.Name = "flpLernbereiche";
            this.flpLernbereiche.WrapContents = false;
            this.flpLernbereiche.Resize += new System.EventHandler(this.flpLernbereiche_Resize);
            // 
            // FrmWochenplan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.flpLernbereiche);
            this.Controls.Add(this.pnlKopf);
            this.Controls.Add(this.msMenue);
            this.MainMenuStrip = this.msMenue;
            this.Name = "FrmWochenplan";
            this.Text = "Wochenplan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWochenplan_FormClosing);
            this.msMenue.ResumeLayout(false);
            this.msMenue.PerformLayout();
            this.pnlKopf.ResumeLayout(false);
            this.pnlKopf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip msMenue;
        private System.Windows.Forms.ToolStripMenuItem miDatei;
        private System.Windows.Forms.ToolStripMenuItem miOeffnen;
        private System.Windows.Forms.ToolStripMenuItem miSpeichern;
        private System.Windows.Forms.ToolStripMenuItem miLernbereich;
        private System.Windows.Forms.ToolStripMenuItem miPdf;
        private System.Windows.Forms.ToolStripMenuItem miDrucken;
        private System.Windows.Forms.ToolStripMenuItem miBeenden;
        private System.Windows.Forms.Panel pnlKopf;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.TextBox tbTitel;
        private System.Windows.Forms.Label lblNameOrFreetext;
        private System.Windows.Forms.TextBox tbNameOrFreetext;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTill;
        private System.Windows.Forms.DateTimePicker dtpTill;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox tbText;
        public System.Windows.Forms.FlowLayoutPanel flpLernbereiche;
    }
}
