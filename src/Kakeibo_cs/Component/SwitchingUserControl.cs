/*
 * Double-buffered base control whose BeginUpdate/EndUpdate pair suspends drawing and then raises
 * EndUpdated, with empty virtual hooks for subclasses.
 */
using System;
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Component
{
	public class SwitchingUserControl : UserControl
	{
		protected bool isUpdating = false;
		protected event Action EndUpdated;

		public SwitchingUserControl()
		{
			this.DoubleBuffered = true;
		}

		public void BeginUpdate()
		{
			isUpdating = true;
			CommonLib.Drawing.BeginUpdate(this);
		}
		public void EndUpdate()
		{
			CommonLib.Drawing.EndUpdate(this);
			// The flag is cleared before EndUpdated fires, so handlers see the control as no
			// longer updating.
			isUpdating = false;
			if(EndUpdated != null)
				EndUpdated();
		}

		public virtual void EnableSwitch()
		{}
		public virtual void DisableSwitch()
		{}
		public virtual void SaveWhenLeave()
		{}
	}
}
