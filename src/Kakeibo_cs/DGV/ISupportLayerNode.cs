/*
 * Lets a grid node react to being selected, left and clicked.
 */
using System.Windows.Forms;

namespace Kakeibo_cs.DGV
{
	public interface ISupportLayerNode
	{
		void SelectNode();

		void LeaveNode();

		void ClickNode();
	}
}
