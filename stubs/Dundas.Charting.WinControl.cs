// Stand-in for the Dundas.Charting.WinControl assembly, which can't be had: a chart control that
// keeps the appearance settings given to it and shows its toolbar's commands as buttons. It draws
// no chart.
namespace Dundas.Charting.WinControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Border skin styles.</summary>
    public enum BorderSkinStyle
    {
        /// <summary>No border skin.</summary>
        None,
        /// <summary>An embossed border.</summary>
        Emboss
    }

    /// <summary>Chart color palettes.</summary>
    public enum ChartColorPalette
    {
        /// <summary>Semi-transparent colors.</summary>
        SemiTransparent
    }

    /// <summary>Line dash styles.</summary>
    public enum ChartDashStyle
    {
        /// <summary>A solid line.</summary>
        Solid
    }

    /// <summary>Background gradient types.</summary>
    public enum GradientType
    {
        /// <summary>A diagonal gradient from the left.</summary>
        DiagonalLeft
    }

    /// <summary>Where the chart's toolbar stands.</summary>
    public enum ToolbarPlacement
    {
        /// <summary>At the top of the chart.</summary>
        Top = (int)DockStyle.Top
    }

    /// <summary>
    /// Represents the method that handles the CommandFired event.
    /// </summary>
    public delegate void CommandFiredEventHandler(object sender, CommandFiredArgs e);

    /// <summary>
    /// Provides data for the CommandFired event.
    /// </summary>
    public class CommandFiredArgs : EventArgs
    {
        private Command command;

        /// <summary>
        /// Initializes a new instance of the CommandFiredArgs class.
        /// </summary>
        public CommandFiredArgs(Command command)
        {
            this.command = command;
        }

        /// <summary>Gets the fired command.</summary>
        public Command Command
        {
            get { return this.command; }
        }
    }

    /// <summary>
    /// A toggle command of the chart's toolbar, shown as a button.
    /// </summary>
    public class Command : ToolStripButton
    {
        private int commandID;

        /// <summary>
        /// Initializes a new instance of the Command class.
        /// </summary>
        public Command(int commandID, string text)
            : base(text)
        {
            this.commandID = commandID;
        }

        /// <summary>Gets the command identifier.</summary>
        public int CommandID
        {
            get { return this.commandID; }
        }

        /// <summary>Gets or sets a flag that indicates if the command is toggled on.</summary>
        public bool Toggled
        {
            get { return this.Checked; }
            set { this.Checked = value; }
        }
    }

    /// <summary>Grid lines of an axis.</summary>
    public class Grid
    {
        private Color lineColor;

        /// <summary>Gets or sets the line color.</summary>
        public Color LineColor
        {
            get { return this.lineColor; }
            set { this.lineColor = value; }
        }
    }

    /// <summary>An axis of a chart area.</summary>
    public class Axis
    {
        private Grid majorGrid = new Grid();
        private Grid minorGrid = new Grid();

        /// <summary>Gets the major grid lines.</summary>
        public Grid MajorGrid
        {
            get { return this.majorGrid; }
        }

        /// <summary>Gets the minor grid lines.</summary>
        public Grid MinorGrid
        {
            get { return this.minorGrid; }
        }
    }

    /// <summary>The appearance settings shared by chart areas and legends.</summary>
    public abstract class ChartElement
    {
        private Color backColor;
        private Color borderColor;
        private string name;
        private int shadowOffset;

        /// <summary>Gets or sets the background color.</summary>
        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }

        /// <summary>Gets or sets the border color.</summary>
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        /// <summary>Gets or sets the name.</summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>Gets or sets the shadow offset.</summary>
        public int ShadowOffset
        {
            get { return this.shadowOffset; }
            set { this.shadowOffset = value; }
        }
    }

    /// <summary>A chart area.</summary>
    public class ChartArea : ChartElement
    {
        private Axis axisX = new Axis();
        private Axis axisX2 = new Axis();
        private Axis axisY = new Axis();
        private Axis axisY2 = new Axis();
        private ChartDashStyle borderStyle;

        /// <summary>Gets the primary X axis.</summary>
        public Axis AxisX
        {
            get { return this.axisX; }
        }

        /// <summary>Gets the secondary X axis.</summary>
        public Axis AxisX2
        {
            get { return this.axisX2; }
        }

        /// <summary>Gets the primary Y axis.</summary>
        public Axis AxisY
        {
            get { return this.axisY; }
        }

        /// <summary>Gets the secondary Y axis.</summary>
        public Axis AxisY2
        {
            get { return this.axisY2; }
        }

        /// <summary>Gets or sets the border style.</summary>
        public ChartDashStyle BorderStyle
        {
            get { return this.borderStyle; }
            set { this.borderStyle = value; }
        }
    }

    /// <summary>A chart legend.</summary>
    public class Legend : ChartElement
    {
    }

    /// <summary>The skin drawn around a chart or its toolbar.</summary>
    public class BorderSkin
    {
        private Color frameBackColor;
        private Color frameBackGradientEndColor;
        private Color pageColor;
        private BorderSkinStyle skinStyle;

        /// <summary>Gets or sets the frame's background color.</summary>
        public Color FrameBackColor
        {
            get { return this.frameBackColor; }
            set { this.frameBackColor = value; }
        }

        /// <summary>Gets or sets the frame's gradient end color.</summary>
        public Color FrameBackGradientEndColor
        {
            get { return this.frameBackGradientEndColor; }
            set { this.frameBackGradientEndColor = value; }
        }

        /// <summary>Gets or sets the page color.</summary>
        public Color PageColor
        {
            get { return this.pageColor; }
            set { this.pageColor = value; }
        }

        /// <summary>Gets or sets the skin style.</summary>
        public BorderSkinStyle SkinStyle
        {
            get { return this.skinStyle; }
            set { this.skinStyle = value; }
        }
    }

    /// <summary>The chart's context menu settings.</summary>
    public class ChartContextMenu
    {
        private bool enabled;

        /// <summary>Gets or sets a flag that indicates if the context menu is shown.</summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }
    }

    /// <summary>The chart's toolbar; its items are the chart's commands.</summary>
    public class ChartToolbar : ToolStrip
    {
        private Color borderColor;
        private BorderSkin borderSkin = new BorderSkin();
        private ToolbarPlacement placement = ToolbarPlacement.Top;

        /// <summary>Gets or sets the border color.</summary>
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        /// <summary>Gets the border skin.</summary>
        public BorderSkin BorderSkin
        {
            get { return this.borderSkin; }
        }

        /// <summary>Gets or sets where the toolbar stands in the chart.</summary>
        public ToolbarPlacement Placement
        {
            get { return this.placement; }
            set
            {
                this.placement = value;
                this.Dock = (DockStyle)value;
            }
        }
    }

    /// <summary>The chart's user interface: context menu and toolbar.</summary>
    public class ChartUI
    {
        private ChartContextMenu contextMenu = new ChartContextMenu();
        private ChartToolbar toolbar = new ChartToolbar();

        /// <summary>Gets the context menu settings.</summary>
        public ChartContextMenu ContextMenu
        {
            get { return this.contextMenu; }
        }

        /// <summary>Gets the toolbar.</summary>
        public ChartToolbar Toolbar
        {
            get { return this.toolbar; }
        }
    }

    /// <summary>
    /// Stand-in chart control: keeps its settings and fires its toolbar's commands.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private bool alwaysRecreateHotregions;
        private Color backGradientEndColor;
        private GradientType backGradientType;
        private Color borderLineColor;
        private ChartDashStyle borderLineStyle;
        private BorderSkin borderSkin = new BorderSkin();
        private List<ChartArea> chartAreas = new List<ChartArea>();
        private List<Legend> legends = new List<Legend>();
        private ChartColorPalette palette;
        private ChartUI ui = new ChartUI();

        /// <summary>
        /// Occurs when a toolbar command is clicked, after its Toggled state has flipped.
        /// </summary>
        public event CommandFiredEventHandler CommandFired;

        /// <summary>
        /// Initializes a new instance of the Chart class.
        /// </summary>
        public Chart()
        {
            this.ui.Toolbar.ItemAdded += new ToolStripItemEventHandler(this.Toolbar_ItemAdded);
            this.Controls.Add(this.ui.Toolbar);
        }

        /// <summary>Gets or sets a flag that indicates if hot regions are built on each paint.</summary>
        public bool AlwaysRecreateHotregions
        {
            get { return this.alwaysRecreateHotregions; }
            set { this.alwaysRecreateHotregions = value; }
        }

        /// <summary>Gets or sets the background gradient's end color.</summary>
        public Color BackGradientEndColor
        {
            get { return this.backGradientEndColor; }
            set { this.backGradientEndColor = value; }
        }

        /// <summary>Gets or sets the background gradient type.</summary>
        public GradientType BackGradientType
        {
            get { return this.backGradientType; }
            set { this.backGradientType = value; }
        }

        /// <summary>Gets or sets the border line color.</summary>
        public Color BorderLineColor
        {
            get { return this.borderLineColor; }
            set { this.borderLineColor = value; }
        }

        /// <summary>Gets or sets the border line style.</summary>
        public ChartDashStyle BorderLineStyle
        {
            get { return this.borderLineStyle; }
            set { this.borderLineStyle = value; }
        }

        /// <summary>Gets the border skin.</summary>
        public BorderSkin BorderSkin
        {
            get { return this.borderSkin; }
        }

        /// <summary>Gets the chart areas.</summary>
        public IList<ChartArea> ChartAreas
        {
            get { return this.chartAreas; }
        }

        /// <summary>Gets the legends.</summary>
        public IList<Legend> Legends
        {
            get { return this.legends; }
        }

        /// <summary>Gets or sets the color palette.</summary>
        public ChartColorPalette Palette
        {
            get { return this.palette; }
            set { this.palette = value; }
        }

        /// <summary>Gets the user interface settings.</summary>
        public ChartUI UI
        {
            get { return this.ui; }
        }

        /// <summary>Signals that initialization starts.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Signals that initialization is complete.</summary>
        public void EndInit()
        {
        }

        private void Toolbar_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            e.Item.Click += new EventHandler(this.Command_Click);
        }

        private void Command_Click(object sender, EventArgs e)
        {
            Command command = (Command)sender;
            command.Toggled = !command.Toggled;
            if (this.CommandFired != null)
                this.CommandFired(this, new CommandFiredArgs(command));
        }
    }
}
