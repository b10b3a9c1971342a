using System;

namespace TimeManager
{
	/// <summary>
	/// Entry point; the app is initialised before its form runs.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The main thread joins the COM multithreaded apartment.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// Create an instance of your application
			AppClass app = new AppClass();
			// Initialise your application to set default values like Path to application, compact database....
			app.InitApp();
			// Run the MainForm
			System.Windows.Forms.Application.Run(app.formMainChoose);
		}
	}
}
