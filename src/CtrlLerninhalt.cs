/*
 * A WinForms row control for one learning item (Lerninhalt): three level checkboxes, symbol combo
 * boxes with picture previews, two text boxes, and icons to move, delete or add a row.
 * SetLerninhalt fills the widgets from a JSONLerninhalt with change reporting muted, and
 * GetLerninhalt builds a new JSONLerninhalt from the widgets. Edits raise Changed, and icon clicks
 * raise Up, Down, Delete or Add with the row's 1-based position; the subscriber does the actual
 * reordering. The static Configuration must be set before the first instance is built, because the
 * constructor loads icons from its IconPath.
 */
namespace Wochenplan
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using System.IO;

  /// <summary>
  /// Steuerung zum Anzeigen und Editieren eines Lerninhalts.
  /// </summary>
  public class CtrlLerninhalt : UserControl
  {
    /// <summary>
    /// Persistierte Konfiguration
    /// </summary>
    public static Configuration Configuration;
    public static JSONWochenplan Wochenplan;

    /// <summary>
    /// Gate for the Changed event: false while the code itself fills the widgets (constructor,
    /// SetLerninhalt), so the resulting CheckedChanged, SelectedIndexChanged and TextChanged events
    /// don't report user edits.
    /// </summary>
    private bool m_ReflectChanges;

    /// <summary>
    /// Liefert die Nummer des Lerninhalts (Position in der übergeordneten Steuerung, beginnend bei 1).
    /// </summary>
    public int No
    {
      // Only valid once the control sits in a parent; the third child of the parent gives 3. If
      // the control is not among the parent's children, IndexOf returns -1 and No becomes 0.
      get { return Parent.Controls.IndexOf(this) + 1; }
    }

    /// <summary>
    /// Holds the object handed to SetLerninhalt; edits in the widgets are not written back into it,
    /// only into the fresh object from GetLerninhalt.
    /// </summary>
    public JSONLerninhalt Lerninhalt { get; set; }

    /// <summary>
    /// Aktualisiert die Nummer des Lerninhalts und die Sichtbarkeit der Schiebe-Symbole.
    /// </summary>
    public void RefreshNo()
    {
      // Hides Up on the first row and Down on the last: with 4 children, row 1 shows only Down and
      // row 4 only Up. The count is taken over all children of the parent.
      pbInhaltUp.Visible = No > 1;
      pbInhaltDown.Visible = No < Parent.Controls.Count;
      // Keeps the stored item's Id equal to the current position after rows are moved; Lerninhalt
      // must already be set.
      Lerninhalt.Id = No;
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public CtrlLerninhalt()
    {
      InitializeComponent();

      // Muted so that filling the combo boxes below raises no Changed event.
      m_ReflectChanges = false;

      // Medium
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("-leer-", KnownImage.None));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Arbeitsblatt", KnownImage.Arbeitsblatt));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Arbeitsheft", KnownImage.Arbeitsheft));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Blaues Buch", KnownImage.BlauesBuch));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Erarbeiten", KnownImage.Erarbeiten));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Gelbes Buch", KnownImage.GelbesBuch));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Grünes Buch", KnownImage.GruenesBuch));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Heft", KnownImage.Heft));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Lila Buch", KnownImage.LilaBuch));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Rotes Buch", KnownImage.RotesBuch));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Tafel", KnownImage.Tafel));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Würfel", KnownImage.Wuerfel));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Tablet", KnownImage.Tablet));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Film", KnownImage.Film));
      cbbMediumSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Link", KnownImage.Link));
      // "Value" and "Key" name the KeyValuePair properties, so the list shows the German label
      // while the item carries the KnownImage.
      cbbMediumSymbol.ValueMember = "Value";
      cbbMediumSymbol.DisplayMember = "Key";
      // The Tag ties each combo box to its preview PictureBox; the combo box is passed on as
      // sender to Tools.ImageChanged.
      cbbMediumSymbol.Tag = pbMediumSymbol;

      // Aufgabe
      cbbAufgabeSymbol.Items.Add(new KeyValuePair<string, KnownImage>("-kein-", KnownImage.None));
      cbbAufgabeSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Platzhalter", KnownImage.Leerraum));
      cbbAufgabeSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Hausaufgaben", KnownImage.Hausarbeit));
      cbbAufgabeSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Schule", KnownImage.Schularbeit));
      cbbAufgabeSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Zusatz", KnownImage.Zusatz));
      cbbAufgabeSymbol.ValueMember = "Value";
      cbbAufgabeSymbol.DisplayMember = "Key";
      cbbAufgabeSymbol.Tag = pbAufgabeSymbol;

      // Sozialform
      cbbSozialformSymbol.Items.Add(new KeyValuePair<string, KnownImage>("-kein-", KnownImage.None));
      cbbSozialformSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Alleine", KnownImage.Alleine));
      cbbSozialformSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Partnerarbeit", KnownImage.Duo));
      cbbSozialformSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Gruppenarbeit", KnownImage.Gruppe));
      cbbSozialformSymbol.ValueMember = "Value";
      cbbSozialformSymbol.DisplayMember = "Key";
      cbbSozialformSymbol.Tag = pbSozialformSymbol;

      // Kontrolle
      cbbKontrolleSymbol1.Items.Add(new KeyValuePair<string, KnownImage>("-kein-", KnownImage.None));
      cbbKontrolleSymbol1.Items.Add(new KeyValuePair<string, KnownImage>("Platzhalter", KnownImage.Leerraum));
      cbbKontrolleSymbol1.Items.Add(new KeyValuePair<string, KnownImage>("Kästchen", KnownImage.Kaestchen));
      cbbKontrolleSymbol1.Items.Add(new KeyValuePair<string, KnownImage>("Kreis", KnownImage.Kreis));
      cbbKontrolleSymbol1.ValueMember = "Value";
      cbbKontrolleSymbol1.DisplayMember = "Key";
      cbbKontrolleSymbol1.Tag = pbKontrolleSymbol1;

      cbbKontrolleSymbol2.Items.Add(new KeyValuePair<string, KnownImage>("-kein-", KnownImage.None));
      cbbKontrolleSymbol2.Items.Add(new KeyValuePair<string, KnownImage>("Platzhalter", KnownImage.Leerraum));
      cbbKontrolleSymbol2.Items.Add(new KeyValuePair<string, KnownImage>("Kästchen", KnownImage.Kaestchen));
      cbbKontrolleSymbol2.Items.Add(new KeyValuePair<string, KnownImage>("Kreis", KnownImage.Kreis));
      cbbKontrolleSymbol2.ValueMember = "Value";
      cbbKontrolleSymbol2.DisplayMember = "Key";
      cbbKontrolleSymbol2.Tag = pbKontrolleSymbol2;

      // Throws if Configuration is null or an icon file is missing from IconPath; the loaded
      // images are released in Dispose.
      pbInhaltUp.Image = Image.FromFile(Path.Combine(Configuration.IconPath, "up_48x48.png"));
      pbInhaltDown.Image = Image.FromFile(Path.Combine(Configuration.IconPath, "down_48x48.png"));
      pbRecycle.Image = Image.FromFile(Path.Combine(Configuration.IconPath, "trash_48x48.png"));
      pbAdd.Image = Image.FromFile(Path.Combine(Configuration.IconPath, "add_48x48.png"));

      m_ReflectChanges = true;
    }

    /// <summary>
    /// Stores the reference and copies its values into the widgets. The events this raises still
    /// update the symbol previews through ImageChanged, but m_ReflectChanges keeps them from
    /// raising Changed.
    /// </summary>
    public void SetLerninhalt(JSONLerninhalt Lerninhalt)
    {
      m_ReflectChanges = false;

      this.Lerninhalt = Lerninhalt;
      cbInhaltNiveau1.Checked = this.Lerninhalt.IsNiveau1;
      cbInhaltNiveau2.Checked = this.Lerninhalt.IsNiveau2;
      cbInhaltNiveau3.Checked = this.Lerninhalt.IsNiveau3;

      Tools.SelectKnownImage(cbbMediumSymbol, this.Lerninhalt.Medium.Symbol1);
      Tools.SelectKnownImage(cbbAufgabeSymbol, this.Lerninhalt.Aufgabe.Symbol1);
      Tools.SelectKnownImage(cbbSozialformSymbol, this.Lerninhalt.Sozialform.Symbol1);
      Tools.SelectKnownImage(cbbKontrolleSymbol1, this.Lerninhalt.Kontrolle.Symbol1);
      Tools.SelectKnownImage(cbbKontrolleSymbol2, this.Lerninhalt.Kontrolle.Symbol2);
      tbAufgabeText.Text = this.Lerninhalt.Aufgabe.Text;
      tbExtraText.Text = this.Lerninhalt.Extra.Text;

      m_ReflectChanges = true;
    }

    /// <summary>
    /// Every field comes from the widgets, and Id is not set here. The casts need a selected item
    /// in each of the five combo boxes; a missing selection makes SelectedItem null and the
    /// unboxing cast throws.
    /// </summary>
    public void GetLerninhalt(out JSONLerninhalt Lerninhalt)
    {
      Lerninhalt = new JSONLerninhalt();

      Lerninhalt.IsNiveau1 = cbInhaltNiveau1.Checked;
      Lerninhalt.IsNiveau2 = cbInhaltNiveau2.Checked;
      Lerninhalt.IsNiveau3 = cbInhaltNiveau3.Checked;

      Lerninhalt.Medium.Symbol1 = ((KeyValuePair<string, KnownImage>)cbbMediumSymbol.SelectedItem).Value;
      Lerninhalt.Aufgabe.Symbol1 = ((KeyValuePair<string, KnownImage>)cbbAufgabeSymbol.SelectedItem).Value;
      Lerninhalt.Sozialform.Symbol1 = ((KeyValuePair<string, KnownImage>)cbbSozialformSymbol.SelectedItem).Value;
      Lerninhalt.Kontrolle.Symbol1 = ((KeyValuePair<string, KnownImage>)cbbKontrolleSymbol1.SelectedItem).Value;
      Lerninhalt.Kontrolle.Symbol2 = ((KeyValuePair<string, KnownImage>)cbbKontrolleSymbol2.SelectedItem).Value;

      Lerninhalt.Aufgabe.Text = tbAufgabeText.Text;
      Lerninhalt.Extra.Text = tbExtraText.Text;
    }

    /// <summary>
    /// Event für das Hochschieben.
    /// </summary>
    public event EventHandler<int> Up;

    private void pbInhaltUp_Click(object sender, EventArgs e)
    {
      // The row only reports its position; the subscriber moves it and is expected to call
      // RefreshNo afterwards so icons and Id match the new order.
      Up?.Invoke(this, No);
    }

    /// <summary>
    /// Event für das Runterschieben.
    /// </summary>
    public event EventHandler<int> Down;

    private void pbInhaltDown_Click(object sender, EventArgs e)
    {
      Down?.Invoke(this, No);
    }

    /// <summary>
    /// Event für das Löschen.
    /// </summary>
    public event EventHandler<int> Delete;

    private void pbRecycle_Click(object sender, EventArgs e)
    {
      Delete?.Invoke(this, No);
    }

    /// <summary>
    /// Event für das Hinzufügen.
    /// </summary>
    public event EventHandler<int> Add;

    private void pbAdd_Click(object sender, EventArgs e)
    {
      Add?.Invoke(this, No);
    }

    /// <summary>
    /// Raised for any edit of checkboxes, combo boxes or text; the int argument is always 0.
    /// </summary>
    public event EventHandler<int> Changed;

    private void ImageChanged(object sender, EventArgs e)
    {
      // The preview update runs even while changes are muted, so SetLerninhalt also refreshes the
      // pictures.
      Tools.ImageChanged(sender, Configuration);
      if (m_ReflectChanges) Changed?.Invoke(this, 0);
    }

    private void ContentChanged(object sender, EventArgs e)
    {
      if (m_ReflectChanges) Changed?.Invoke(this, 0);
    }

    public void CtrlLerninhalt_SizeChanged(object sender, EventArgs e)
    {
      // dW is 1 % of the flow panel width, and dX is one fifteenth of it. The panels get 1, 2, 2,
      // 4, 2, 2 and 2 units (15 in all), each capped at 65, 130 or 260 pixels.
      var dW = flpLerninhalt.Width / 100.0;
      var dX = dW * 6.66666666666666666666666666;
      SuspendLayout();
      // Casting to int truncates, so the widths may sum to slightly less than the panel width; the
      // recalculation of pnlAufgabe2 below absorbs this.
      pnlGroup.Width = (int)Math.Min(65, dX * 1);
      pnlMedium.Width = (int)Math.Min(130, dX * 2);
      pnlAufgabe1.Width = (int)Math.Min(130, dX * 2);
      pnlAufgabe2.Width = (int)Math.Min(260, dX * 4);
      pnlSozialform.Width = (int)Math.Min(130, dX * 2);
      pnlExtra.Width = (int)Math.Min(130, dX * 2);
      pnlKontrolle.Width = (int)Math.Min(130, dX * 2);
      // The text panel takes whatever width the six other panels leave, which overrides the value
      // just set. For width 976: dX is about 65.07, the others get 65 and 5 × 130, so 715, and
      // pnlAufgabe2 gets 261. For width 600: dX is 40, the others get 40 and 5 × 80, and
      // pnlAufgabe2 gets 160.
      pnlAufgabe2.Width = flpLerninhalt.Width - (pnlGroup.Width + pnlMedium.Width + pnlAufgabe1.Width + pnlSozialform.Width + pnlExtra.Width + pnlKontrolle.Width);
      ResumeLayout();
    }

    #region private void InitializeComponent()
    //=========================================

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // components stays null in InitializeComponent, so this branch does nothing unless
      // components are created elsewhere.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      if (disposing) {
        // The four icons keep their files open until they are disposed.
        pbInhaltUp.Image.Dispose();
        pbInhaltDown.Image.Dispose();
        pbRecycle.Image.Dispose();
        pbAdd.Image.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form Designer generierter Code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Panel pnlGroup;
    private CheckBox cbInhaltNiveau2;
    private CheckBox cbInhaltNiveau3;
    private CheckBox cbInhaltNiveau1;
    private Panel pnlMedium;
    private PictureBox pbMediumSymbol;
    private ComboBox cbbMediumSymbol;
    /// <summary>
    /// Lies outside flpLerninhalt and is anchored to the right, so the four action icons keep their
    /// place while the flow panel's width changes.
    /// </summary>
    private Panel pnlAktionen;
    private PictureBox pbAdd;
    private PictureBox pbRecycle;
    private PictureBox pbInhaltDown;
    private PictureBox pbInhaltUp;
    private Panel pnlAufgabe1;
    private PictureBox pbAufgabeSymbol;
    private ComboBox cbbAufgabeSymbol;
    private Panel pnlAufgabe2;
    private TextBox tbAufgabeText;
    private Panel pnlSozialform;
    private PictureBox pbSozialformSymbol;
    private ComboBox cbbSozialformSymbol;
    private Panel pnlExtra;
    private TextBox tbExtraText;
    private Panel pnlKontrolle;
    private ComboBox cbbKontrolleSymbol2;
    private PictureBox pbKontrolleSymbol2;
    private PictureBox pbKontrolleSymbol1;
    private ComboBox cbbKontrolleSymbol1;
    /// <summary>
    /// Public and anchored left and right, so its width follows the control and drives the column
    /// widths in CtrlLerninhalt_SizeChanged. It holds the seven column panels in display order.
    /// </summary>
    public FlowLayoutPanel flpLerninhalt;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      flpLerninhalt = new FlowLayoutPanel();
      pnlGroup = new Panel();
      cbInhaltNiveau2 = new CheckBox();
      cbInhaltNiveau3 = new CheckBox();
      cbInhaltNiveau1 = new CheckBox();
      pnlMedium = new Panel();
      pbMediumSymbol = new PictureBox();
      cbbMediumSymbol = new ComboBox();
      pnlAufgabe1 = new Panel();
      pbAufgabeSymbol = new PictureBox();
      cbbAufgabeSymbol = new ComboBox();
      pnlAufgabe2 = new Panel();
      tbAufgabeText = new TextBox();
      pnlSozialform = new Panel();
      pbSozialformSymbol = new PictureBox();
      cbbSozialformSymbol = new ComboBox();
      pnlExtra = new Panel();
      tbExtraText = new TextBox();
      pnlKontrolle = new Panel();
      cbbKontrolleSymbol2 = new ComboBox();
      pbKontrolleSymbol2 = new PictureBox();
      pbKontrolleSymbol1 = new PictureBox();
      cbbKontrolleSymbol1 = new ComboBox();
      pnlAktionen = new Panel();
      pbAdd = new PictureBox();
      pbRecycle = new PictureBox();
      pbInhaltDown = new PictureBox();
      pbInhaltUp = new PictureBox();
      flpLerninhalt.SuspendLayout();
      pnlGroup.SuspendLayout();
      pnlMedium.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbMediumSymbol).BeginInit();
      pnlAufgabe1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbAufgabeSymbol).BeginInit();
      pnlAufgabe2.SuspendLayout();
      pnlSozialform.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbSozialformSymbol).BeginInit();
      pnlExtra.SuspendLayout();
      pnlKontrolle.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbKontrolleSymbol2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pbKontrolleSymbol1).BeginInit();
      pnlAktionen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbAdd).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pbRecycle).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pbInhaltDown).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pbInhaltUp).BeginInit();
      SuspendLayout();
      // 
      // flpLerninhalt
      // 
      flpLerninhalt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      flpLerninhalt.Controls.Add(pnlGroup);
      flpLerninhalt.Controls.Add(pnlMedium);
      flpLerninhalt.Controls.Add(pnlAufgabe1);
      flpLerninhalt.Controls.Add(pnlAufgabe2);
      flpLerninhalt.Controls.Add(pnlSozialform);
      flpLerninhalt.Controls.Add(pnlExtra);
      flpLerninhalt.Controls.Add(pnlKontrolle);
      flpLerninhalt.Location = new System.Drawing.Point(0, 0);
      flpLerninhalt.Margin = new Padding(0);
      flpLerninhalt.Name = "flpLerninhalt";
      flpLerninhalt.Size = new System.Drawing.Size(976, 100);
      flpLerninhalt.TabIndex = 3;
      // 
      // pnlGroup
      // 
      pnlGroup.BorderStyle = BorderStyle.FixedSingle;
      pnlGroup.Controls.Add(cbInhaltNiveau2);
      pnlGroup.Controls.Add(cbInhaltNiveau3);
      pnlGroup.Controls.Add(cbInhaltNiveau1);
      pnlGroup.Location = new System.Drawing.Point(0, 0);
      pnlGroup.Margin = new Padding(0);
      pnlGroup.Name = "pnlGroup";
      pnlGroup.Size = new System.Drawing.Size(65, 100);
      pnlGroup.TabIndex = 0;
      // 
      // cbInhaltNiveau2
      // 
      cbInhaltNiveau2.AutoSize = true;
      cbInhaltNiveau2.Location = new System.Drawing.Point(24, 45);
      cbInhaltNiveau2.Name = "cbInhaltNiveau2";
      cbInhaltNiveau2.Size = new System.Drawing.Size(15, 14);
      cbInhaltNiveau2.TabIndex = 2;
      cbInhaltNiveau2.UseVisualStyleBackColor = true;
      cbInhaltNiveau2.CheckedChanged += ContentChanged;
      // 
      // cbInhaltNiveau3
      // 
      cbInhaltNiveau3.AutoSize = true;
      cbInhaltNiveau3.Location = new System.Drawing.Point(45, 45);
      cbInhaltNiveau3.Name = "cbInhaltNiveau3";
      cbInhaltNiveau3.Size = new System.Drawing.Size(15, 14);
      cbInhaltNiveau3.TabIndex = 1;
      cbInhaltNiveau3.UseVisualStyleBackColor = true;
      cbInhaltNiveau3.CheckedChanged += ContentChanged;
      // 
      // cbInhaltNiveau1
      // 
      cbInhaltNiveau1.AutoSize = true;
      cbInhaltNiveau1.Location = new System.Drawing.Point(3, 45);
      cbInhaltNiveau1.Name = "cbInhaltNiveau1";
      cbInhaltNiveau1.Size = new System.Drawing.Size(15, 14);
      cbInhaltNiveau1.TabIndex = 0;
      cbInhaltNiveau1.UseVisualStyleBackColor = true;
      cbInhaltNiveau1.CheckedChanged += ContentChanged;
      // 
      // pnlMedium
      // 
      pnlMedium.BorderStyle = BorderStyle.FixedSingle;
      pnlMedium.Controls.Add(pbMediumSymbol);
      pnlMedium.Controls.Add(cbbMediumSymbol);
      pnlMedium.Location = new System.Drawing.Point(65, 0);
      pnlMedium.Margin = new Padding(0);
      pnlMedium.Name = "pnlMedium";
      pnlMedium.Size = new System.Drawing.Size(130, 100);
      pnlMedium.TabIndex = 4;
      // 
      // pbMediumSymbol
      // 
      pbMediumSymbol.Location = new System.Drawing.Point(38, 5);
      pbMediumSymbol.Name = "pbMediumSymbol";
      pbMediumSymbol.Size = new System.Drawing.Size(60, 60);
      pbMediumSymbol.SizeMode = PictureBoxSizeMode.StretchImage;
      pbMediumSymbol.TabIndex = 2;
      pbMediumSymbol.TabStop = false;
      // 
      // cbbMediumSymbol
      // 
      cbbMediumSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
      cbbMediumSymbol.FormattingEnabled = true;
      cbbMediumSymbol.Location = new System.Drawing.Point(4, 74);
      cbbMediumSymbol.Name = "cbbMediumSymbol";
      cbbMediumSymbol.Size = new System.Drawing.Size(121, 21);
      cbbMediumSymbol.TabIndex = 1;
      cbbMediumSymbol.SelectedIndexChanged += ImageChanged;
      // 
      // pnlAufgabe1
      // 
      pnlAufgabe1.BorderStyle = BorderStyle.FixedSingle;
      pnlAufgabe1.Controls.Add(pbAufgabeSymbol);
      pnlAufgabe1.Controls.Add(cbbAufgabeSymbol);
      pnlAufgabe1.Location = new System.Drawing.Point(195, 0);
      pnlAufgabe1.Margin = new Padding(0);
      pnlAufgabe1.Name = "pnlAufgabe1";
      pnlAufgabe1.Size = new System.Drawing.Size(130, 100);
      pnlAufgabe1.TabIndex = 5;
      // 
      // pbAufgabeSymbol
      // 
      pbAufgabeSymbol.Location = new System.Drawing.Point(35, 5);
      pbAufgabeSymbol.Name = "pbAufgabeSymbol";
      pbAufgabeSymbol.Size = new System.Drawing.Size(60, 60);
      pbAufgabeSymbol.SizeMode = PictureBoxSizeMode.StretchImage;
      pbAufgabeSymbol.TabIndex = 2;
      pbAufgabeSymbol.TabStop = false;
      // 
      // cbbAufgabeSymbol
      // 
      cbbAufgabeSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
      cbbAufgabeSymbol.FormattingEnabled = true;
      cbbAufgabeSymbol.Location = new System.Drawing.Point(5, 74);
      cbbAufgabeSymbol.Name = "cbbAufgabeSymbol";
      cbbAufgabeSymbol.Size = new System.Drawing.Size(121, 21);
      cbbAufgabeSymbol.TabIndex = 1;
      cbbAufgabeSymbol.SelectedIndexChanged += ImageChanged;
      // 
      // pnlAufgabe2
      // 
      pnlAufgabe2.BorderStyle = BorderStyle.FixedSingle;
      pnlAufgabe2.Controls.Add(tbAufgabeText);
      pnlAufgabe2.Location = new System.Drawing.Point(325, 0);
      pnlAufgabe2.Margin = new Padding(0);
      pnlAufgabe2.Name = "pnlAufgabe2";
      pnlAufgabe2.Size = new System.Drawing.Size(260, 100);
      pnlAufgabe2.TabIndex = 6;
      // 
      // tbAufgabeText
      // 
      tbAufgabeText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      tbAufgabeText.Location = new System.Drawing.Point(3, 2);
      tbAufgabeText.Multiline = true;
      tbAufgabeText.Name = "tbAufgabeText";
      tbAufgabeText.Size = new System.Drawing.Size(252, 94);
      tbAufgabeText.TabIndex = 0;
      tbAufgabeText.TextChanged += ContentChanged;
      // 
      // pnlSozialform
      // 
      pnlSozialform.BorderStyle = BorderStyle.FixedSingle;
      pnlSozialform.Controls.Add(pbSozialformSymbol);
      pnlSozialform.Controls.Add(cbbSozialformSymbol);
      pnlSozialform.Location = new System.Drawing.Point(585, 0);
      pnlSozialform.Margin = new Padding(0);
      pnlSozialform.Name = "pnlSozialform";
      pnlSozialform.Size = new System.Drawing.Size(130, 100);
      pnlSozialform.TabIndex = 6;
      // 
      // pbSozialformSymbol
      // 
      pbSozialformSymbol.Location = new System.Drawing.Point(33, 4);
      pbSozialformSymbol.Name = "pbSozialformSymbol";
      pbSozialformSymbol.Size = new System.Drawing.Size(60, 60);
      pbSozialformSymbol.SizeMode = PictureBoxSizeMode.StretchImage;
      pbSozialformSymbol.TabIndex = 2;
      pbSozialformSymbol.TabStop = false;
      // 
      // cbbSozialformSymbol
      // 
      cbbSozialformSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
      cbbSozialformSymbol.FormattingEnabled = true;
      cbbSozialformSymbol.Location = new System.Drawing.Point(4, 74);
      cbbSozialformSymbol.Name = "cbbSozialformSymbol";
      cbbSozialformSymbol.Size = new System.Drawing.Size(121, 21);
      cbbSozialformSymbol.TabIndex = 1;
      cbbSozialformSymbol.SelectedIndexChanged += ImageChanged;
      // 
      // pnlExtra
      // 
      pnlExtra.BorderStyle = BorderStyle.FixedSingle;
      pnlExtra.Controls.Add(tbExtraText);
      pnlExtra.Location = new System.Drawing.Point(715, 0);
      pnlExtra.Margin = new Padding(0);
      pnlExtra.Name = "pnlExtra";
      pnlExtra.Size = new System.Drawing.Size(130, 100);
      pnlExtra.TabIndex = 7;
      // 
      // tbExtraText
      // 
      tbExtraText.Anchor = AnchorStyles.None;
      tbExtraText.Location = new System.Drawing.Point(3, 73);
      tbExtraText.Name = "tbExtraText";
      tbExtraText.Size = new System.Drawing.Size(122, 20);
      tbExtraText.TabIndex = 1;
      tbExtraText.TextChanged += ContentChanged;
      // 
      // pnlKontrolle
      // 
      pnlKontrolle.BorderStyle = BorderStyle.FixedSingle;
      pnlKontrolle.Controls.Add(cbbKontrolleSymbol2);
      pnlKontrolle.Controls.Add(pbKontrolleSymbol2);
      pnlKontrolle.Controls.Add(pbKontrolleSymbol1);
      pnlKontrolle.Controls.Add(cbbKontrolleSymbol1);
      pnlKontrolle.Location = new System.Drawing.Point(845, 0);
      pnlKontrolle.Margin = new Padding(0);
      pnlKontrolle.Name = "pnlKontrolle";
      pnlKontrolle.Size = new System.Drawing.Size(130, 100);
      pnlKontrolle.TabIndex = 7;
      // 
      // cbbKontrolleSymbol2
      // 
      cbbKontrolleSymbol2.DropDownStyle = ComboBoxStyle.DropDownList;
      cbbKontrolleSymbol2.FormattingEnabled = true;
      cbbKontrolleSymbol2.Location = new System.Drawing.Point(65, 70);
      cbbKontrolleSymbol2.Name = "cbbKontrolleSymbol2";
      cbbKontrolleSymbol2.Size = new System.Drawing.Size(60, 21);
      cbbKontrolleSymbol2.TabIndex = 4;
      cbbKontrolleSymbol2.SelectedIndexChanged += ImageChanged;
      // 
      // pbKontrolleSymbol2
      // 
      pbKontrolleSymbol2.Location = new System.Drawing.Point(79, 29);
      pbKontrolleSymbol2.Name = "pbKontrolleSymbol2";
      pbKontrolleSymbol2.Size = new System.Drawing.Size(30, 30);
      pbKontrolleSymbol2.SizeMode = PictureBoxSizeMode.StretchImage;
      pbKontrolleSymbol2.TabIndex = 3;
      pbKontrolleSymbol2.TabStop = false;
      // 
      // pbKontrolleSymbol1
      // 
      pbKontrolleSymbol1.Location = new System.Drawing.Point(16, 29);
      pbKontrolleSymbol1.Name = "pbKontrolleSymbol1";
      pbKontrolleSymbol1.Size = new System.Drawing.Size(30, 30);
      pbKontrolleSymbol1.SizeMode = PictureBoxSizeMode.StretchImage;
      pbKontrolleSymbol1.TabIndex = 2;
      pbKontrolleSymbol1.TabStop = false;
      // 
      // cbbKontrolleSymbol1
      // 
      cbbKontrolleSymbol1.DropDownStyle = ComboBoxStyle.DropDownList;
      cbbKontrolleSymbol1.FormattingEnabled = true;
      cbbKontrolleSymbol1.Location = new System.Drawing.Point(3, 70);
      cbbKontrolleSymbol1.Name = "cbbKontrolleSymbol1";
      cbbKontrolleSymbol1.Size = new System.Drawing.Size(60, 21);
      cbbKontrolleSymbol1.TabIndex = 1;
      cbbKontrolleSymbol1.SelectedIndexChanged += ImageChanged;
      // 
      // pnlAktionen
      // 
      pnlAktionen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      pnlAktionen.Controls.Add(pbAdd);
      pnlAktionen.Controls.Add(pbRecycle);
      pnlAktionen.Controls.Add(pbInhaltDown);
      pnlAktionen.Controls.Add(pbInhaltUp);
      pnlAktionen.Location = new System.Drawing.Point(979, 0);
      pnlAktionen.Margin = new Padding(0);
      pnlAktionen.Name = "pnlAktionen";
      pnlAktionen.Size = new System.Drawing.Size(85, 100);
      pnlAktionen.TabIndex = 15;
      // 
      // pbAdd
      // 
      pbAdd.Location = new System.Drawing.Point(46, 43);
      pbAdd.Name = "pbAdd";
      pbAdd.Padding = new Padding(3);
      pbAdd.Size = new System.Drawing.Size(30, 30);
      pbAdd.SizeMode = PictureBoxSizeMode.StretchImage;
      pbAdd.TabIndex = 15;
      pbAdd.TabStop = false;
      pbAdd.Click += pbAdd_Click;
      // 
      // pbRecycle
      // 
      pbRecycle.Location = new System.Drawing.Point(46, 8);
      pbRecycle.Name = "pbRecycle";
      pbRecycle.Padding = new Padding(3);
      pbRecycle.Size = new System.Drawing.Size(30, 30);
      pbRecycle.SizeMode = PictureBoxSizeMode.StretchImage;
      pbRecycle.TabIndex = 14;
      pbRecycle.TabStop = false;
      pbRecycle.Click += pbRecycle_Click;
      // 
      // pbInhaltDown
      // 
      pbInhaltDown.Location = new System.Drawing.Point(7, 43);
      pbInhaltDown.Name = "pbInhaltDown";
      pbInhaltDown.Padding = new Padding(3);
      pbInhaltDown.Size = new System.Drawing.Size(30, 30);
      pbInhaltDown.SizeMode = PictureBoxSizeMode.StretchImage;
      pbInhaltDown.TabIndex = 13;
      pbInhaltDown.TabStop = false;
      pbInhaltDown.Click += pbInhaltDown_Click;
      // 
      // pbInhaltUp
      // 
      pbInhaltUp.Location = new System.Drawing.Point(7, 8);
      pbInhaltUp.Name = "pbInhaltUp";
      pbInhaltUp.Padding = new Padding(3);
      pbInhaltUp.Size = new System.Drawing.Size(30, 30);
      pbInhaltUp.SizeMode = PictureBoxSizeMode.StretchImage;
      pbInhaltUp.TabIndex = 12;
      pbInhaltUp.TabStop = false;
      pbInhaltUp.Click += pbInhaltUp_Click;
      // 
      // CtrlLerninhalt
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = System.Drawing.Color.Transparent;
      BorderStyle = BorderStyle.FixedSingle;
      Controls.Add(pnlAktionen);
      Controls.Add(flpLerninhalt);
      Margin = new Padding(0);
      Name = "CtrlLerninhalt";
      Size = new System.Drawing.Size(1064, 100);
      SizeChanged += CtrlLerninhalt_SizeChanged;
      flpLerninhalt.ResumeLayout(false);
      pnlGroup.ResumeLayout(false);
      pnlGroup.PerformLayout();
      pnlMedium.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pbMediumSymbol).EndInit();
      pnlAufgabe1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pbAufgabeSymbol).EndInit();
      pnlAufgabe2.ResumeLayout(false);
      pnlAufgabe2.PerformLayout();
      pnlSozialform.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pbSozialformSymbol).EndInit();
      pnlExtra.ResumeLayout(false);
      pnlExtra.PerformLayout();
      pnlKontrolle.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pbKontrolleSymbol2).EndInit();
      ((System.ComponentModel.ISupportInitialize)pbKontrolleSymbol1).EndInit();
      pnlAktionen.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pbAdd).EndInit();
      ((System.ComponentModel.ISupportInitialize)pbRecycle).EndInit();
      ((System.ComponentModel.ISupportInitialize)pbInhaltDown).EndInit();
      ((System.ComponentModel.ISupportInitialize)pbInhaltUp).EndInit();
      ResumeLayout(false);

    }

    #endregion
    #endregion
  }
}
