namespace Wochenplan
{
    partial class CtrlLernbereich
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbbLernbereichSymbol = new System.Windows.Forms.ComboBox();
            this.pbLernbereichSymbol = new System.Windows.Forms.PictureBox();
            this.pnlKopf = new System.Windows.Forms.Panel();
            this.tbLernbereichText = new System.Windows.Forms.TextBox();
            this.flpBereichsLerninhalt = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbLernbereichSymbol)).BeginInit();
            this.pnlKopf.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbbLernbereichSymbol
            // 
            this.cbbLernbereichSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLernbereichSymbol.FormattingEnabled = true;
            this.cbbLernbereichSymbol.Location = new System.Drawing.Point(59, 2);
            this.cbbLernbereichSymbol.Name = "cbbLernbereichSymbol";
            this.cbbLernbereichSymbol.Size = new System.Drawing.Size(121, 21);
            this.cbbLernbereichSymbol.TabIndex = 1;
            this.cbbLernbereichSymbol.SelectedIndexChanged += new System.EventHandler(this.cbbLernbereichSymbol_SelectedIndexChanged);
            // 
            // pbLernbereichSymbol
            // 
            this.pbLernbereichSymbol.Location = new System.Drawing.Point(3, 3);
            this.pbLernbereichSymbol.Name = "pbLernbereichSymbol";
            this.pbLernbereichSymbol.Size = new System.Drawing.Size(50, 50);
            this.pbLernbereichSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLernbereichSymbol.TabIndex = 2;
            this.pbLernbereichSymbol.TabStop = false;
            // 
            // pnlKopf
            // 
            this.pnlKopf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlKopf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKopf.Controls.Add(this.tbLernbereichText);
            this.pnlKopf.Controls.Add(this.pbLernbereichSymbol);
            this.pnlKopf.Controls.Add(this.cbbLernbereichSymbol);
            this.pnlKopf.Location = new System.Drawing.Point(0, 0);
            this.pnlKopf.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKopf.Name = "pnlKopf";
            this.pnlKopf.Size = new System.Drawing.Size(185, 100);
            this.pnlKopf.TabIndex = 0;
            // 
            // tbLernbereichText
            // 
            this.tbLernbereichText.Location = new System.Drawing.Point(59, 27);
            this.tbLernbereichText.Name = "tbLernbereichText";
            this.tbLernbereichText.Size = new System.Drawing.Size(121, 20);
            this.tbLernbereichText.TabIndex = 3;
            this.tbLernbereichText.TextChanged += new System.EventHandler(this.tbLernbereichText_TextChanged);
            // 
            // flpBereichsLerninhalt
            // 
            this.flpBereichsLerninhalt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpBereichsLerninhalt.AutoScroll = true;
            this.flpBereichsLerninhalt.BackColor = System.Drawing.Color.Transparent;
            this.flpBereichsLerninhalt.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpBereichsLerninhalt.Location = new System.Drawing.Point(185, 0);
            this.flpBereichsLerninhalt.Margin = new System.Windows.Forms.Padding(0);
            this.flpBereichsLerninhalt.Name = "flpBereichsLerninhalt";
            this.flpBereichsLerninhalt.Size = new System.Drawing.Size(773, 100);
            this.flpBereichsLerninhalt.TabIndex = 11;
            this.flpBereichsLerninhalt.WrapContents = false;
            this.flpBereichsLerninhalt.Resize += new System.EventHandler(this.flpBereichsLerninhalt_Resize);
            // 
            // CtrlLernbereich
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlKopf);
            this.Controls.Add(this.flpBereichsLerninhalt);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlLernbereich";
            this.Size = new System.Drawing.Size(957, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pbLernbereichSymbol)).EndInit();
            this.pnlKopf.ResumeLayout(false);
            this.pnlKopf.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbbLernbereichSymbol;
        private System.Windows.Forms.PictureBox pbLernbereichSymbol;
        public System.Windows.Forms.Panel pnlKopf;
        private System.Windows.Forms.TextBox tbLernbereichText;
        public System.Windows.Forms.FlowLayoutPanel flpBereichsLerninhalt;
    }
}
