/*
 * A dockable window that shows tasks in a two-column details list of description and location.
 * When the user activates a row whose location holds a file and a line, it raises TaskSelected
 * with them. The constructor builds the controls in InitializeComponent and gives the window a new
 * PersistGuid. When nil checks and asserts are both enabled, it throws an AssertException for any
 * control field left null. AddTask and ClearTasks fill and empty the list, and List_Clicked, wired
 * to ItemActivate, reads the second column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Lang;
using System.Collections.Generic;
using Qios.DevSuite.Components;

public class Tasks : QDockingWindow {
	
	/// <summary>
	/// Receives the file name and line number parsed from a task's location text.
	/// </summary>
	public delegate void LocationHandler(string fileName, int lineNumber);
	public event LocationHandler TaskSelected;
	
	public ListView ListView1;
	public QPanel QPanel1;
	public ColumnHeader ChTaskName;
	public ColumnHeader ChTaskLocation;
	public ImageList ImageList1;
	public IContainer Components;
	
	public Tasks() {
		// Required for Windows Form Designer support
		InitializeComponent();
		
		this.PersistGuid = Guid.NewGuid();

		// These checks run only after InitializeComponent has assigned every field, and only when
		// both nil checks and asserts are enabled.
		if (CobraCore._willCheckNil) {
			if (CobraCore._willCheckAssert && this.ListView1 == null) {
				throw new AssertException(new Cobra.Lang.SourceSite("C:\\Users\\developer\\Desktop\\Cobra\\IDE\\Tasks.cobra", 30, "Tasks", "cue.init", this), new List<object>{0, ".listView1 is not nil", !(this.ListView1 == null), ".listView1", this.ListView1, 1, -1}, this, null);
			}
			if (CobraCore._willCheckAssert && this.QPanel1 == null) {
				throw new AssertException(new Cobra.Lang.SourceSite("C:\\Users\\developer\\Desktop\\Cobra\\IDE\\Tasks.cobra", 30, "Tasks", "cue.init", this), new List<object>{0, ".qPanel1 is not nil", !(this.QPanel1 == null), ".qPanel1", this.QPanel1, 1, -1}, this, null);
			}
			if (CobraCore._willCheckAssert && this.ChTaskName == null) {
				throw new AssertException(new Cobra.Lang.SourceSite("C:\\Users\\developer\\Desktop\\Cobra\\IDE\\Tasks.cobra", 30, "Tasks", "cue.init", this), new List<object>{0, ".chTaskName is not nil", !(this.ChTaskName == null), ".chTaskName", this.ChTaskName, 1, -1}, this, null);
			}
			if (CobraCore._willCheckAssert && this.ChTaskLocation == null) {
				throw new AssertException(new Cobra.Lang.SourceSite("C:\\Users\\developer\\Desktop\\Cobra\\IDE\\Tasks.cobra", 30, "Tasks", "cue.init", this), new List<object>{0, ".chTaskLocation is not nil", !(this.ChTaskLocation == null), ".chTaskLocation", this.ChTaskLocation, 1, -1}, this, null);
			}
			if (CobraCore._willCheckAssert && this.ImageList1 == null) {
				throw new AssertException(new Cobra.Lang.SourceSite("C:\\Users\\developer\\Desktop\\Cobra\\IDE\\Tasks.cobra", 30, "Tasks", "cue.init", this), new List<object>{0, ".imageList1 is not nil", !(this.ImageList1 == null), ".imageList1", this.ImageList1, 1, -1}, this, null);
			}
			if (CobraCore._willCheckAssert && this.Components == null) {
				throw new AssertException(new Cobra.Lang.SourceSite("C:\\Users\\developer\\Desktop\\Cobra\\IDE\\Tasks.cobra", 30, "Tasks", "cue.init", this), new List<object>{0, ".components is not nil", !(this.Components == null), ".components", this.Components, 1, -1}, this, null);
			}
		}
	}
	protected override void Dispose(bool disposing) {
		if ( disposing ) {
			// Components owns ImageList1, which is created with it, so disposing the container
			// also releases the image list.
			this.Components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	public virtual void ClearTasks() {
		this.ListView1.Items.Clear();
	}
	public virtual void AddTask(string task, string location) {
		if (CobraCore._willCheckNil && task == null) {
			throw new ArgumentNullException("task");
		}
		if (CobraCore._willCheckNil && location == null) {
			throw new ArgumentNullException("location");
		}
		ListViewItem item = null;

		// Image index 0 is the single icon added in InitializeComponent. The location becomes the
		// second subitem, which List_Clicked reads.
		item = new ListViewItem(task, 0);
		item.SubItems.Add(location);
		this.ListView1.Items.Add(item);
	}
	public virtual void AddTask(string task) {
		if (CobraCore._willCheckNil && task == null) {
			throw new ArgumentNullException("task");
		}
		// A row added without a location has only one subitem, so List_Clicked ignores it.
		this.ListView1.Items.Add(new ListViewItem(task, 0));
	}
	public virtual void List_Clicked(object sender,EventArgs e) {
		if (CobraCore._willCheckNil && e == null) {
			throw new ArgumentNullException("e");
		}
		string location = null;
		string[] values = null;
		string file = null;
		int @line = 0;

		// Nothing is raised when no row is selected or the row has no location column.
		if (this.ListView1.SelectedItems.Count == 0 || this.ListView1.SelectedItems[0].SubItems.Count < 2) {
			return;
		}
		location = this.ListView1.SelectedItems[0].SubItems[1].Text;
		if (!location.Contains(",")) {
			return;
		}
		// The line follows the last comma, so a file name may itself contain commas.
		values = location.Split(new char[]{','});
		file = string.Join(",", values, 0, values.Length - 1).Replace("File:", "");
		// A line part that is not a plain number raises nothing.
		if (!int.TryParse(values[values.Length - 1].Replace("Line:", ""), out @line)) {
			return;
		}
		// The handler is copied to a local first, so the null check and the call both use the same
		// delegate.
		LocationHandler eventHandler = this.TaskSelected;
		if (eventHandler != null) {
			eventHandler(file, @line);
		}
	}

	/// <summary>
	/// Builds the list inside a QPanel that fills the window. Layout is suspended while the
	/// controls are set up and resumed at the end. Both icons are loaded from the relative path
	/// "Tasks.ico", which resolves against the process working directory.
	/// </summary>
	private void InitializeComponent() {
		this.Components = new System.ComponentModel.Container();
		// 
		// listView1
		// 
		this.ListView1 = new System.Windows.Forms.ListView();
		this.ChTaskName = new System.Windows.Forms.ColumnHeader();
    	this.ChTaskLocation = new System.Windows.Forms.ColumnHeader();
		this.ImageList1 = new System.Windows.Forms.ImageList(this.Components);
		this.QPanel1 = new Qios.DevSuite.Components.QPanel();
		this.QPanel1.SuspendLayout();
		this.SuspendLayout();
		this.ListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.ListView1.CheckBoxes = true;
		this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.ChTaskName, this.ChTaskLocation});
		this.ListView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ListView1.FullRowSelect = true;
		this.ListView1.GridLines = true;
		this.ListView1.Location = new System.Drawing.Point(0, 0);
		this.ListView1.Name = "listView1";
		this.ListView1.Size = new System.Drawing.Size(572, 82);
		this.ListView1.SmallImageList = this.ImageList1;
		this.ListView1.TabIndex = 0;
		this.ListView1.View = System.Windows.Forms.View.Details;
		this.ListView1.ItemActivate += new System.EventHandler(this.List_Clicked);
		// 
		// ChTaskName
		// 
		this.ChTaskName.Text = "Description";
		this.ChTaskName.Width = 628;
		// 
		// ChTaskLocation
		// 
		this.ChTaskLocation.Text = "Location";
		// 
		// ImageList1
		// 
		this.ImageList1.ImageSize = new System.Drawing.Size(16, 16);
		this.ImageList1.Images.Add(new System.Drawing.Icon("Tasks.ico"));
		this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.ChTaskLocation.Width = 800;
		// 
		// qPanel1
		// 
			this.QPanel1.Appearance.BackgroundStyle = Qios.DevSuite.Components.QColorStyle.Empty;
			this.QPanel1.Controls.Add(this.ListView1);
		this.QPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.QPanel1.Location = new System.Drawing.Point(5, 5);
		this.QPanel1.MinimumClientSize = new System.Drawing.Size(20, 20);
		this.QPanel1.Name = "qPanel1";
		this.QPanel1.Size = new System.Drawing.Size(574, 84);
		this.QPanel1.TabIndex = 1;
		this.QPanel1.Text = "qPanel1";
		// 
		// Tasks
		// 
		this.AutoScroll = true;
		this.Controls.Add(this.QPanel1);
		this.DockPadding.All = 5;
		
		this.Icon = new System.Drawing.Icon("Tasks.ico");
		
		this.Name = "Tasks";
		this.Size = new System.Drawing.Size(584, 112);
		this.Text = "Tasks";
		this.CreateNew = true;
		this.QPanel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
