/*
 * Edits one learning area: a header with a text box and a symbol combo box, next to a top-down
 * list of CtrlLerninhalt child controls. SetLernbereich loads a JSONLernbereich into these
 * controls and subscribes to each child's events, while GetLernbereich builds a new
 * JSONLernbereich from the current control state. Child Up, Down, Add and Delete events reorder,
 * insert or remove child controls, renumber them with RefreshNo and refit the layout. Each of
 * these edits, and any text or symbol change, raises Changed with this control's No.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Wochenplan
{
    public partial class CtrlLernbereich : UserControl
    {        
        /// <summary>
        /// Shared by all instances and handed to Tools.ImageChanged whenever a symbol is picked, so
        /// it has to be set before symbols change.
        /// </summary>
        public static Configuration Configuration = null;
        public static JSONWochenplan Wochenplan = null;
        /// <summary>
        /// Number of this control, sent as the argument of every Changed event, including those
        /// relayed from children.
        /// </summary>
        public int No { get; set; }
        public JSONLernbereich Lernbereich { get; set; } = null;

        public event EventHandler<int> Changed;

        public CtrlLernbereich()
        {
            InitializeComponent();

            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("-kein-", KnownImage.None));
            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Deutsch", KnownImage.Deutsch));
            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Englisch", KnownImage.Englisch));
            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Geografie", KnownImage.Geographie));
            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Mathe", KnownImage.Mathe));
            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Religion", KnownImage.Religion));
            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Hausaufgaben", KnownImage.Hausarbeit));
            cbbLernbereichSymbol.Items.Add(new KeyValuePair<string, KnownImage>("Zusatz", KnownImage.Zusatz));
            cbbLernbereichSymbol.ValueMember = "Value";
            cbbLernbereichSymbol.DisplayMember = "Key";
            // The combo box carries its picture box in Tag; the symbol handler passes the combo
            // box as sender to Tools.ImageChanged.
            cbbLernbereichSymbol.Tag = pbLernbereichSymbol;
        }
            
        public void SetLernbereich(JSONLernbereich Lernbereich)
        {
            this.Lernbereich = Lernbereich;

            // Setting the text and symbol can raise TextChanged or SelectedIndexChanged, so
            // loading also raises Changed.
            tbLernbereichText.Text = this.Lernbereich.Text;
            Tools.SelectKnownImage(cbbLernbereichSymbol, this.Lernbereich.Symbol1);

            flpBereichsLerninhalt.Controls.Clear();
            foreach (var s in Lernbereich.Inhalt)
            {
                var ctrl = new CtrlLerninhalt();
                // Each child is added to the panel before SetLerninhalt, and all children are
                // renumbered only after the loop has added every one of them.
                flpBereichsLerninhalt.Controls.Add(ctrl);
                ctrl.SetLerninhalt(s);
                
                ctrl.Up += CtrlLerninhalt_Up;
                ctrl.Down += CtrlLerninhalt_Down;
                ctrl.Delete += CtrlLerninhalt_Delete;
                ctrl.Add += CtrlLerninhalt_Add;
                ctrl.Changed += CtrlLerninhalt_Changed;
            }
            foreach (CtrlLerninhalt ctrl in flpBereichsLerninhalt.Controls)
                ctrl.RefreshNo();
            // Fits child widths and this control's height to the new list.
            flpBereichsLerninhalt_Resize(this, null);
        }

        /// <summary>
        /// Reads the symbol by unboxing SelectedItem, so an item must be selected. Entries follow
        /// the panel order, which Up and Down change without touching Lernbereich.Inhalt.
        /// </summary>
        public void GetLernbereich(out JSONLernbereich Lernbereich)
        {
            Lernbereich = new JSONLernbereich()
            {
                Text = tbLernbereichText.Text,
                Symbol1 = ((KeyValuePair<string,KnownImage>)cbbLernbereichSymbol.SelectedItem).Value
            };
            foreach (CtrlLerninhalt ctrl in flpBereichsLerninhalt.Controls)
            {
                ctrl.GetLerninhalt(out var lerninhalt);
                Lernbereich.Inhalt.Add(lerninhalt);
            }
        }

        private void CtrlLerninhalt_Changed(object sender, int e)
        {
            Changed?.Invoke(this, No);
        }

        private void CtrlLerninhalt_Add(object sender, int No)
        {
            var lerninhalt = new JSONLerninhalt();
            // No is the number sent by the child. The new entry goes to list index No, and the new
            // control to panel index No - 1, e.g. No = 2 gives list index 2 and panel index 1.
            Lernbereich.Inhalt.Insert(No, lerninhalt);

            var ctrl = new CtrlLerninhalt();
            flpBereichsLerninhalt.Controls.Add(ctrl);
            flpBereichsLerninhalt.Controls.SetChildIndex(ctrl, No - 1);
            ctrl.SetLerninhalt(lerninhalt);

            ctrl.Up += CtrlLerninhalt_Up;
            ctrl.Down += CtrlLerninhalt_Down;
            ctrl.Delete += CtrlLerninhalt_Delete;
            ctrl.Add += CtrlLerninhalt_Add;
            ctrl.Changed += CtrlLerninhalt_Changed;
            ctrl.CtrlLerninhalt_SizeChanged(this, null);
            foreach (CtrlLerninhalt item in flpBereichsLerninhalt.Controls)
                item.RefreshNo();

            flpBereichsLerninhalt_Resize(this, null);
            Changed?.Invoke(this, this.No);
        }

        private void CtrlLerninhalt_Delete(object sender, int No)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Soll dieser Lerninhalt gelöscht werden?", "Lerninhalt löschen?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Finds the model entry by the reference the child holds at panel index No - 1 and
                // removes that reference.
                Lernbereich.Inhalt.Remove(((CtrlLerninhalt)flpBereichsLerninhalt.Controls[No-1]).Lerninhalt);
                // Dispose also takes the control out of the panel.
                flpBereichsLerninhalt.Controls[No - 1].Dispose();
                foreach (CtrlLerninhalt ctrl in flpBereichsLerninhalt.Controls)
                    ctrl.RefreshNo();
            }

            flpBereichsLerninhalt_Resize(this, null);
            Changed?.Invoke(this, this.No);
        }

        private void CtrlLerninhalt_Down(object sender, int No)
        {
            // Only numbers from 1 to Count - 1 may move down, so the last child stays put.
            if (No < 1 || No >= flpBereichsLerninhalt.Controls.Count) return;

            // Example with Count = 3 and No = 2: the child at index 1 moves to index 2, the one
            // there shifts to index 1, and only these two are renumbered.
            flpBereichsLerninhalt.Controls.SetChildIndex(flpBereichsLerninhalt.Controls[No - 1], No);
            ((CtrlLerninhalt)flpBereichsLerninhalt.Controls[No - 1]).RefreshNo();
            ((CtrlLerninhalt)flpBereichsLerninhalt.Controls[No]).RefreshNo();
            Changed?.Invoke(this, this.No);
        }

        private void CtrlLerninhalt_Up(object sender, int No)
        {
            // Only numbers from 2 to Count may move up; No = 2 moves index 1 to index 0.
            if (No < 2 || No > flpBereichsLerninhalt.Controls.Count) return;

            flpBereichsLerninhalt.Controls.SetChildIndex(flpBereichsLerninhalt.Controls[No - 1], No - 2);
            ((CtrlLerninhalt)flpBereichsLerninhalt.Controls[No - 2]).RefreshNo();
            ((CtrlLerninhalt)flpBereichsLerninhalt.Controls[No-1]).RefreshNo();
            Changed?.Invoke(this, this.No);
        }

        private void tbLernbereichText_TextChanged(object sender, EventArgs e)
        {
            Changed?.Invoke(this, No);
        }

        private void cbbLernbereichSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            Tools.ImageChanged(sender, Configuration);
            Changed?.Invoke(this, No);
        }

        private void flpBereichsLerninhalt_Resize(object sender, EventArgs e)
        {
            SuspendLayout();
            for (int i = 0; i < flpBereichsLerninhalt.Controls.Count; i++)
            {
                flpBereichsLerninhalt.Controls[i].Width = flpBereichsLerninhalt.Width;
            }
            if (flpBereichsLerninhalt.Controls.Count > 0)
            {
                // Assumes every child is as tall as the first. Example: 3 children of height 30,
                // no padding, margins 3 and 3 give 3*30 + 0 + 4*6 = 114. With no children the
                // height is left as it is.
                Height = flpBereichsLerninhalt.Controls.Count * flpBereichsLerninhalt.Controls[0].Height
                    + flpBereichsLerninhalt.Padding.Top + flpBereichsLerninhalt.Padding.Bottom
                    + (flpBereichsLerninhalt.Controls.Count + 1) * (flpBereichsLerninhalt.Controls[0].Margin.Top
                      + flpBereichsLerninhalt.Controls[0].Margin.Bottom);
            }
            ResumeLayout();
        }
    }
}
