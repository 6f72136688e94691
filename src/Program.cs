/*
 * Enables visual styles and the text rendering default, which must precede creating any window,
 * then runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;
using Synovik;

namespace Synovik
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
