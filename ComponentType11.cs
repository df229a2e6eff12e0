using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// A floating tool window of the main window (MainForm.FlagStore) that nothing in the program
	/// creates; it exists so the window's shared slots compile.
	/// </summary>
	public class ComponentType11 : Form
	{
	}
}
