using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// A floating tool window of the main window (MainForm.FlagStore) that nothing in the program
	/// creates; it exists so the window's shared slots compile. It follows one input (CurrentId):
	/// the main window moves it to another id when that input is removed and asks it to refresh
	/// its list when the inputs change.
	/// </summary>
	public class ComponentType16 : Form
	{
		public uint CurrentId;

		public void SelectItem(uint id)
		{
			this.CurrentId = id;
			this.RefreshList();
		}

		public void RefreshList()
		{
			this.Refresh();
		}
	}
}
