// Stand-in for the Sgry.Azuki editor control (Sgry.Azuki.WinForms.AzukiControl), written from
// its callers in UcDiary.cs and UcDiary.Designer.cs: only the members they use.
// It is a multiline, word-wrapping TextBox (so typing and IME input work as in any text box)
// with an undo/redo history of whole-text snapshots. Drawing options have no effect here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sgry.Azuki.WinForms
{
    public class AzukiControl : TextBox
    {
        // Text and caret position after each edit; historyIndex points at the current state.
        private readonly List<KeyValuePair<string, int>> history = new List<KeyValuePair<string, int>>();
        private int historyIndex;
        private bool restoring;
        private FontInfo fontInfo;

        public AzukiControl()
        {
            this.Multiline = true;
            this.WordWrap = true;
            this.AcceptsReturn = true;
            this.ScrollBars = ScrollBars.Vertical;
            this.MaxLength = 0;     // no limit of its own (a text box stops at 32,767)
            this.ClearHistory();
        }

        public new bool CanUndo
        {
            get { return this.historyIndex > 0; }
        }

        public bool CanRedo
        {
            get { return this.historyIndex < this.history.Count - 1; }
        }

        public bool CanCut
        {
            get { return !this.ReadOnly && this.SelectionLength > 0; }
        }

        public bool CanCopy
        {
            get { return this.SelectionLength > 0; }
        }

        public int GetSelectedTextLength()
        {
            return this.SelectionLength;
        }

        /// <summary>Removes the selected text.</summary>
        public void Delete()
        {
            this.SelectedText = "";
        }

        public new void Undo()
        {
            if (this.CanUndo)
            {
                this.restore(--this.historyIndex);
            }
        }

        public void Redo()
        {
            if (this.CanRedo)
            {
                this.restore(++this.historyIndex);
            }
        }

        /// <summary>Forgets every earlier state: the current text becomes the only one.</summary>
        public void ClearHistory()
        {
            this.history.Clear();
            this.history.Add(new KeyValuePair<string, int>(this.Text, this.SelectionStart));
            this.historyIndex = 0;
        }

        /// <summary>
        /// Text set from code leaves the caret at the start with nothing selected
        /// (a text box would select it all when it is then focused from code).
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Select(0, 0);
            }
        }

        public ColorScheme ColorScheme { get; set; }

        /// <summary>Shows the text in the described font.</summary>
        public FontInfo FontInfo
        {
            get { return this.fontInfo; }
            set
            {
                this.fontInfo = value;
                this.Font = new Font(value.Name, value.Size, value.Style);
            }
        }

        public int ViewWidth { get; set; }
        public ViewType ViewType { get; set; }
        public DrawingOption DrawingOption { get; set; }
        public bool DrawsEolCode { get; set; }
        public bool DrawsFullWidthSpace { get; set; }
        public bool DrawsTab { get; set; }
        public int FirstVisibleLine { get; set; }
        public bool HighlightsCurrentLine { get; set; }
        public int LeftMargin { get; set; }
        public int LinePadding { get; set; }
        public bool ShowsDirtBar { get; set; }
        public bool ShowsHScrollBar { get; set; }
        public bool ShowsLineNumber { get; set; }
        public int TopMargin { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!this.restoring && this.history.Count > 0 && this.Text != this.history[this.historyIndex].Key)
            {
                this.history.RemoveRange(this.historyIndex + 1, this.history.Count - this.historyIndex - 1);
                this.history.Add(new KeyValuePair<string, int>(this.Text, this.SelectionStart));
                this.historyIndex++;
            }
            base.OnTextChanged(e);
        }

        /// <summary>Ctrl+Z and Ctrl+Y go through this control's history, not the text box's own.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Z))
            {
                this.Undo();
                return true;
            }
            if (keyData == (Keys.Control | Keys.Y))
            {
                this.Redo();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The editor has no menu of its own: right-clicking it opens the menu of the panel it sits in.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.ContextMenuStrip == null && this.Parent != null)
            {
                this.ContextMenu = null;    // the text box's own menu (Mono sets one) would bypass this history
                this.ContextMenuStrip = this.Parent.ContextMenuStrip;
            }
        }

        private void restore(int index)
        {
            this.restoring = true;
            this.Text = this.history[index].Key;
            this.SelectionStart = Math.Min(this.history[index].Value, this.TextLength);
            this.restoring = false;
        }
    }
}
