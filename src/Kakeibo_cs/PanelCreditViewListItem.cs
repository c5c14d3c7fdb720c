/*
 * Declares a Windows Forms Panel subclass whose empty constructor adds nothing beyond Panel's
 * defaults.
 */
using System.Windows.Forms;
namespace Kakeibo_cs
{
    class PanelCreditViewListItem : Panel
    {
        public PanelCreditViewListItem()
        {
        }
    }
}
