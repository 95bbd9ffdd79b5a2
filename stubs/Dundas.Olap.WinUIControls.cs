// Stand-in for the Dundas.Olap.WinUIControls assembly, which can't be had: the manager's controls
// as plain WinForms controls that keep their manager and settings, and a toolbar that shows the
// commands of the manager's toolbar clients. They show no cube data.
namespace Dundas.Olap.WinUIControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dundas.Charting.WinControl;
    using Dundas.Olap.Manager;

    /// <summary>Where the toolbar shows the report list.</summary>
    public enum OlapReportListPlacement
    {
        /// <summary>Minimized in the toolbar.</summary>
        TopbarMinimized,
        /// <summary>Not in the toolbar.</summary>
        Hidden
    }

    /// <summary>Stand-in cube selector.</summary>
    public class CubeSelector : ComboBox
    {
        private OlapManager olapManager;

        /// <summary>Gets or sets the OLAP manager.</summary>
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
            set { this.olapManager = value; }
        }
    }

    /// <summary>Stand-in report list.</summary>
    public class OlapReportList : ListBox
    {
        private OlapManager olapManager;

        /// <summary>Gets or sets the OLAP manager.</summary>
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
            set { this.olapManager = value; }
        }
    }

    /// <summary>Stand-in cube dimension browser.</summary>
    public class CubeDimensionBrowser : TreeView
    {
        private OlapManager olapManager;

        /// <summary>Gets or sets the OLAP manager.</summary>
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
            set { this.olapManager = value; }
        }
    }

    /// <summary>Stand-in builder of one axis of an OLAP request.</summary>
    public class AxisBuilder : Control
    {
        private OlapManager olapManager;
        private DataAxisType axisType;
        private string defaultEmptyBuilderMessage;
        private bool isVertical;

        /// <summary>Gets or sets the OLAP manager.</summary>
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
            set { this.olapManager = value; }
        }

        /// <summary>Gets or sets the axis that the builder builds.</summary>
        public DataAxisType AxisType
        {
            get { return this.axisType; }
            set { this.axisType = value; }
        }

        /// <summary>Gets or sets the message shown while the builder is empty.</summary>
        public string DefaultEmptyBuilderMessage
        {
            get { return this.defaultEmptyBuilderMessage; }
            set { this.defaultEmptyBuilderMessage = value; }
        }

        /// <summary>Gets or sets a flag that indicates if the builder stacks its items vertically.</summary>
        public bool IsVertical
        {
            get { return this.isVertical; }
            set { this.isVertical = value; }
        }

        /// <summary>
        /// Keeps the size its caller gives across the axis: docking stretches the builder only
        /// along its axis, as its items would size it.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (this.isVertical && (specified & BoundsSpecified.Width) == 0)
                width = this.Width;
            if (!this.isVertical && (specified & BoundsSpecified.Height) == 0)
                height = this.Height;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    /// <summary>Stand-in OLAP grid.</summary>
    public class OlapGrid : Control, ISupportInitialize
    {
        private OlapManager olapManager;
        private bool addContextMenu;
        private int columnHeaderPart;
        private int rowHeaderPart;
        private Color titleBackColor;
        private Color titleColor;
        private Font titleFont;
        private string titleText;

        /// <summary>Gets or sets the OLAP manager.</summary>
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
            set { this.olapManager = value; }
        }

        /// <summary>Gets or sets a flag that indicates if the grid has a context menu.</summary>
        public bool AddContextMenu
        {
            get { return this.addContextMenu; }
            set { this.addContextMenu = value; }
        }

        /// <summary>Gets or sets the column header's share of the grid, in percent.</summary>
        public int ColumnHeaderPart
        {
            get { return this.columnHeaderPart; }
            set { this.columnHeaderPart = value; }
        }

        /// <summary>Gets or sets the row header's share of the grid, in percent.</summary>
        public int RowHeaderPart
        {
            get { return this.rowHeaderPart; }
            set { this.rowHeaderPart = value; }
        }

        /// <summary>Gets or sets the title's background color.</summary>
        public Color TitleBackColor
        {
            get { return this.titleBackColor; }
            set { this.titleBackColor = value; }
        }

        /// <summary>Gets or sets the title's color.</summary>
        public Color TitleColor
        {
            get { return this.titleColor; }
            set { this.titleColor = value; }
        }

        /// <summary>Gets or sets the title's font.</summary>
        public Font TitleFont
        {
            get { return this.titleFont; }
            set { this.titleFont = value; }
        }

        /// <summary>Gets or sets the title's text.</summary>
        public string TitleText
        {
            get { return this.titleText; }
            set { this.titleText = value; }
        }

        /// <summary>Signals that initialization starts.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Signals that initialization is complete.</summary>
        public void EndInit()
        {
        }
    }

    /// <summary>Stand-in OLAP chart: a chart whose toolbar carries the maximize toggle, command 101.</summary>
    public class OlapChart : Chart
    {
        private OlapManager olapManager;

        /// <summary>
        /// Initializes a new instance of the OlapChart class.
        /// </summary>
        public OlapChart()
        {
            this.UI.Toolbar.Items.Add(new Command(101, "Maximize Chart"));
        }

        /// <summary>Gets or sets the OLAP manager.</summary>
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
            set { this.olapManager = value; }
        }
    }

    /// <summary>
    /// Stand-in OLAP toolbar: a button for each command of the manager's toolbar clients, in the
    /// order of the clients' GroupOrderBase.
    /// </summary>
    public class OlapToolbar : ToolStrip, ISupportInitialize, IToolbarControl
    {
        private OlapManager olapManager;
        private OlapReportListPlacement reportListPlacement = OlapReportListPlacement.TopbarMinimized;

        /// <summary>Gets or sets the OLAP manager whose toolbar clients are shown.</summary>
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
            set
            {
                this.olapManager = value;
                this.ShowCommands();
            }
        }

        /// <summary>Gets or sets where the toolbar shows the report list.</summary>
        public OlapReportListPlacement ReportListPlacement
        {
            get { return this.reportListPlacement; }
            set { this.reportListPlacement = value; }
        }

        /// <summary>Signals that initialization starts.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Signals that initialization is complete.</summary>
        public void EndInit()
        {
        }

        void IToolbarControl.Invalidate()
        {
            this.ShowCommands();
        }

        /// <summary>
        /// Shows the commands anew first when a client has been registered or changed since.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.olapManager != null)
            {
                foreach (IToolbarClient client in this.olapManager.ToolbarClients)
                {
                    if (client.IsChanged)
                    {
                        this.ShowCommands();
                        break;
                    }
                }
            }
            base.OnPaint(e);
        }

        private void ShowCommands()
        {
            this.Items.Clear();
            if (this.olapManager == null)
                return;
            List<IToolbarClient> clients = new List<IToolbarClient>(this.olapManager.ToolbarClients);
            clients.Sort(delegate(IToolbarClient a, IToolbarClient b) { return a.GroupOrderBase.CompareTo(b.GroupOrderBase); });
            foreach (IToolbarClient client in clients)
            {
                client.IsChanged = false;
                foreach (ICommand command in client.Commands)
                {
                    ToolStripButton button = new ToolStripButton(command.Text, command.Image, new EventHandler(this.Button_Click));
                    button.Tag = command;
                    button.Checked = command.Toggled;
                    button.ToolTipText = command.Description;
                    this.Items.Add(button);
                }
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            ICommand command = (ICommand)button.Tag;
            command.Execute();
            button.Checked = command.Toggled;
            button.ToolTipText = command.Description;
        }
    }
}
