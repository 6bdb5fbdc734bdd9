using System;
using System.Windows.Forms;

/// <summary>
/// Does the host program's part: prints a type's members, then shows the Tasks window.
/// </summary>
public class Program {
	
	[STAThread]
	public static void Main() {
		Extend_Type_AutoComplete.PrintCobraReflection(typeof(BackEnd));
		Tasks tasks = new Tasks();
		tasks.Dock = DockStyle.Fill;
		tasks.AddTask("Fix the parser", "File:Parser.cobra,Line:42");
		tasks.AddTask("Check the compiler flags", "File:Compiler.cobra,Line:7");
		tasks.AddTask("Write the release notes");
		tasks.TaskSelected += delegate (string fileName, int lineNumber) {
			Console.WriteLine("File: " + fileName + ", line: " + lineNumber);
		};
		Form form = new Form();
		form.Text = tasks.Text;
		form.Icon = tasks.Icon;
		form.Width = 800;
		form.Controls.Add(tasks);
		Application.Run(form);
	}
}
