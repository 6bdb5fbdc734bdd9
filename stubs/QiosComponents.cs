// Stand-in for the docking-window component suite (namespace Qios.DevSuite.Components), not the
// real one: plain controls with the members that src/Tasks.cs sets, and no docking logic.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Qios.DevSuite.Components {

public class QDockingWindow : ScrollableControl {
	public Guid PersistGuid { get; set; }
	public bool CreateNew { get; set; }
	public Icon Icon { get; set; }
}

public class QPanel : Panel {
	public QAppearance Appearance { get; } = new QAppearance();
	public Size MinimumClientSize { get; set; }
}

public class QAppearance {
	public QColorStyle BackgroundStyle { get; set; }
}

public enum QColorStyle {
	Empty,
}

}
