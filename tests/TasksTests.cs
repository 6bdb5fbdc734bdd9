/*
 * Fills a Tasks control on a shown form with five tasks, then checks row contents, clearing, and
 * which clicked rows raise TaskSelected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class TasksTests : IDisposable {
	private Form _form;
	private Tasks _tasks;
	
	public TasksTests() {
		_tasks = new Tasks();
		_tasks.Dock = DockStyle.Fill;
		_form = new Form();
		_form.Controls.Add(_tasks);
		_form.Show();
		// The locations cover a full one, none, no line, a comma inside the file name, and a
		// non-numeric line.
		_tasks.AddTask("Fix parser", "File:Main.cs,Line:12");
		_tasks.AddTask("Write docs");
		_tasks.AddTask("Check build", "File:Build.cs");
		_tasks.AddTask("Fix comma", "File:My,Docs.cs,Line:3");
		_tasks.AddTask("Bad line", "File:Main.cs,Line:x");
	}
	public void Dispose() {
		_form.Dispose();
	}
	
	[Fact]
	public void AddsAndClearsTasks() {
		ListView.ListViewItemCollection items = _tasks.ListView1.Items;
		Assert.Equal(5, items.Count);
		Assert.Equal("Fix parser", items[0].Text);
		Assert.Equal("File:Main.cs,Line:12", items[0].SubItems[1].Text);
		Assert.Equal("Write docs", items[1].Text);
		// A task added without a location has no second column.
		Assert.Single(items[1].SubItems);
		_tasks.ClearTasks();
		Assert.Empty(items);
	}
	
	[Fact]
	public void ActivatingRowWithLocationRaisesTaskSelected() {
		List<string> selected = new List<string>();
		_tasks.TaskSelected += delegate (string fileName, int lineNumber) {
			selected.Add(fileName + "@" + lineNumber);
		};
		for (int i = 0; i < 5; i++) {
			_tasks.ListView1.SelectedItems.Clear();
			_tasks.ListView1.Items[i].Selected = true;
			_tasks.List_Clicked(_tasks.ListView1, EventArgs.Empty);
		}
		Assert.Equal(new string[]{"Main.cs@12", "My,Docs.cs@3"}, selected);
	}
}
