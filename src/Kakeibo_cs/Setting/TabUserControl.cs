using System.Windows.Forms;

namespace Kakeibo_cs.Setting
{
  public class TabUserControl : UserControl
  {
    // Called when this tab is selected
    internal virtual void SelectedTab()
    {
      // Throws if the tab has no child controls.
      this.Controls[0].Focus();
    }

    // Called when OK pressed, the tab of this UserControl is about to be
    // changed
    internal virtual bool DeselectingTab()
    {
      // Returning false keeps the current tab selected.
      return true;
    }

    // Called when OK pressed, and DeselectingTab was successful for all
    // tabs
    internal virtual bool Submiting()
    {
      return true;
    }

    // Called when Apply pressed, all data in this UserControl should NOT
    // change
    internal virtual void UpdateData()
    {
    }
  }
}
