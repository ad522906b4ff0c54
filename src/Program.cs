/*
 * Runs FormPrincipal's message loop on the STA thread that Windows Forms needs.
 */
using System;
using System.Windows.Forms;

namespace Sydalix
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FormPrincipal());
		}
	}
}
