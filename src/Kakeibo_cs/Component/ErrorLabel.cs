/*
 * A crimson error label that grows its form by its own height plus bottom margin when it gets
 * text, shrinks the form back when the text is cleared, and can place itself below another
 * control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
  class ErrorLabel : Label
  {

    public ErrorLabel()
    {
      this.ForeColor = Color.Crimson;
      this.Margin = new Padding(5);
      this.AutoSize = true;
    }

    /*------------------------------ Overrides ------------------------------*/

    private bool isAdded = false;

    protected override void OnTextChanged(System.EventArgs e) {
      base.OnTextChanged(e);

      // Only a switch between empty and non-empty text resizes the form; isAdded records whether
      // the form currently includes the label's height.
      if (this.Text == null || this.Text.Length == 0)
      {
        if (!this.isAdded) return;
      }
      else if (this.isAdded)
      {
        return;
      }

      var form = this.FindForm();
      // Without a form the flag stays unchanged, so a later text change retries the resize.
      if (form == null) return;

      this.isAdded = !this.isAdded;
      var heightAdded = this.Height + this.Margin.Bottom;
      form.Height += (isAdded ? 1 : -1) * heightAdded;
    }

    /*--------------------------------- API ---------------------------------*/

    public void PositionUnder(Control control)
    {
      var x = 10;
      var y = 0;
      // Sums Y offsets up the parent chain. For example, a control at Y 20 inside a panel at Y 30
      // with height 23 gives y = 50 + 23 + 8 = 81.
      for (var c = control; c.Parent != null && !(c is Form); c = c.Parent)
      {
        y += c.Location.Y;
      }
      y += control.Height + 8;

      this.Location = new Point(x, y);
    }

  }
}
