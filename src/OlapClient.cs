/*
 * Assembles a composite OLAP client control from several child controls that all share one manager
 * object: a cube selector, a report list, a dimension browser, three axis builders, a chart and a
 * grid, with a toolbar on top. InitUI creates every child, gives each one the same manager and
 * docks them into left, top, bottom, right and center regions. The constructor then registers the
 * control as a toolbar client and listens for cell-set changes. The Show* properties keep the
 * user's chosen visibility in backing fields. ToggleMaximize and chart command 101 hide or restore
 * every panel under the isRestoringPanels flag, so those choices survive. Size handlers keep the
 * axis-builder host panels fitted to their builders, and a paint handler reloads captions from the
 * manager's localizable strings.
 */
namespace Dundas.Olap.WinClient
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dundas.Olap.Manager;
    using Dundas.Olap.WinUIControls;

    /// <summary>
    /// The toolbox bitmap is looked up by resource name next to the OlapClient type. The
    /// IToolbarClient members near the end of the class do no work of their own; each one forwards
    /// to toolbarSettings.
    /// </summary>
    [Description("Dundas OLAP Client UI control."), ToolboxBitmap(typeof(OlapClient), "OLAP-MainClient.ico")]
    public class OlapClient : UserControl, IToolbarClient
    {
        /// <summary>
        /// This is the one manager instance that every child control is pointed at in InitUI. It is
        /// constructed with the components container, so disposing that container disposes the
        /// manager too.
        /// </summary>
        private OlapManager olapManager;
        private CubeSelector cubeSelector;
        private OlapReportList olapReportList;
        private CubeDimensionBrowser cubeDimensionBrowser;
        /// <summary>
        /// All three axis builders are the same type. The slicer and series builders set AxisType
        /// explicitly, while the categorical builder keeps the default. Only the series builder is
        /// vertical.
        /// </summary>
        private AxisBuilder axisBuilderCategorical;
        private AxisBuilder axisBuilderSlicer;
        private AxisBuilder axisBuilderSeries;
        private OlapChart olapChart;
        /// <summary>
        /// While this is true, every Show* setter changes only the Visible state of its panels and
        /// leaves its backing field alone. A temporary hide or restore therefore never overwrites
        /// what the user or designer last chose.
        /// </summary>
        private bool isRestoringPanels;
        private GroupBox groupCubeSelector;
        /// <summary>
        /// Hosts the report list, its splitter, the cube selector and the dimension browser. The
        /// Show* setters hide it only when all three content panels are hidden.
        /// </summary>
        private Panel panelLeft;
        private Splitter splitterVertical;
        private GroupBox groupDimensionBrowser;
        private Panel panelCubeSelector;
        private Panel panelDimensionBrowser;
        private Panel panelSlicer;
        private GroupBox groupSlicer;
        private GroupBox groupCategorical;
        private Panel panelCategorical;
        private GroupBox groupSeries;
        private Panel panelSeries;
        /// <summary>
        /// Holds the chart/grid tab control and the series panel docked to its right.
        /// </summary>
        private Panel panelCenter;
        private Panel panelReportList;
        private Splitter splitterReportList;
        private GroupBox groupReportList;
        /// <summary>
        /// Shared with the tab control. Tab pages refer to images by index: 1 for the chart tab and
        /// 2 for the grid tab.
        /// </summary>
        internal ImageList imageList;
        /// <summary>
        /// Owns the manager and the image list. Both are disposed with it in Dispose when disposing
        /// is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private OlapToolbar olapToolbar;
        private TabControl tabControl;
        private TabPage chartTabPage;
        private TabPage gridTabPage;
        private OlapGrid olapGrid;
        /// <summary>
        /// Flipped only by ToggleMaximize. It decides whether the next call hides the panels or
        /// restores them.
        /// </summary>
        private bool isMaximized;
        /// <summary>
        /// Created once in the constructor and never replaced. Every IToolbarClient member reads
        /// through it, so it must exist before any of those members is used.
        /// </summary>
        private OlapClientToolbarSettings toolbarSettings;
        /// <summary>
        /// Backing fields for the Show* properties. All of them start true, matching their
        /// DefaultValue(true) attributes, and they are written only when isRestoringPanels is
        /// false.
        /// </summary>
        private bool showReportList = true;
        private bool showCubeSelector = true;
        private bool showDimensionBrowser = true;
        private bool showAxisBuilderCategorical = true;
        private bool showAxisBuilderSeries = true;
        private bool showAxisBuilderSlicer = true;

        /// <summary>
        /// The order of these steps matters, because later steps read what earlier ones set up.
        /// </summary>
        public OlapClient()
        {
            // InitUI must run first. The OlapManager property just returns the field that InitUI
            // creates, and both of the next two calls go through that property.
            InitUI();
            // Created before registration because the explicit IToolbarClient members forward to
            // toolbarSettings and would hit a null reference without it.
            toolbarSettings = new OlapClientToolbarSettings(this);
            OlapManager.RegisterToolbarClient(this);
            // This subscription is made here rather than in InitUI. Dispose removes it together
            // with the InitUI subscriptions.
            OlapManager.CellSetChanged += new OlapManager.CellSetChangedEventHandler(OlapManager_CellSetChanged);
        }

        /// <summary>
        /// Turns the toolbar on when a cell set arrives. InitUI creates the toolbar disabled, and
        /// no code in this class sets Enabled back to false after this.
        /// </summary>
        private void OlapManager_CellSetChanged(object sender, System.EventArgs e)
        {
            this.olapToolbar.Enabled = true;
        }

        /// <summary>
        /// Only command 101 is acted on, and only while a manager exists. Toggled on hides all six
        /// panel groups; toggled off reapplies the stored choices. Unlike ToggleMaximize, this path
        /// does not change isMaximized or the toolbar's Maximize command.
        /// </summary>
        private void OlapChart_CommandFired(object sender, Dundas.Charting.WinControl.CommandFiredArgs e)
        {
            if (OlapManager != null && e.Command.CommandID == 101)
            {
                // Layout is suspended so the six visibility changes cause a single layout pass at
                // ResumeLayout instead of one per setter.
                this.SuspendLayout();
                // With the flag set, the setters below touch only Visible, so hiding everything
                // here leaves the stored preferences intact for the later restore.
                this.isRestoringPanels = true;
                if (!e.Command.Toggled)
                {
                    // Each self-assignment reads the stored backing field and feeds it back to the
                    // setter. Because isRestoringPanels is true, the field stays unchanged and
                    // only the panel's Visible is reapplied from it.
                    ShowReportList = ShowReportList;
                    ShowCubeSelector = ShowCubeSelector;
                    ShowDimensionBrowser = ShowDimensionBrowser;
                    ShowAxisBuilderCategorical = ShowAxisBuilderCategorical;
                    ShowAxisBuilderSeries = ShowAxisBuilderSeries;
                    ShowAxisBuilderSlicer = ShowAxisBuilderSlicer;
                }
                else
                {
                    // The backing fields keep their values. For example, a cube selector that was
                    // set to false before hiding comes back false, not true, on restore.
                    ShowReportList = false;
                    ShowCubeSelector = false;
                    ShowDimensionBrowser = false;
                    ShowAxisBuilderCategorical = false;
                    ShowAxisBuilderSeries = false;
                    ShowAxisBuilderSlicer = false;
                }
                // The flag is cleared before layout resumes, so any Show* assignment made
                // afterwards is stored again as a real preference.
                this.isRestoringPanels = false;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Alternates between hiding every panel group and restoring the stored visibility. It also
        /// keeps the toolbar's Maximize command in step by updating its Toggled state and
        /// description.
        /// </summary>
        internal void ToggleMaximize()
        {
            this.SuspendLayout();
            this.isRestoringPanels = true;
            // isMaximized still holds the state from before this call. True means the panels are
            // currently hidden and must be restored from their backing fields.
            if (this.isMaximized)
            {
                ShowReportList = this.ShowReportList;
                ShowCubeSelector = this.ShowCubeSelector;
                ShowDimensionBrowser = this.ShowDimensionBrowser;
                ShowAxisBuilderCategorical = this.ShowAxisBuilderCategorical;
                ShowAxisBuilderSeries = this.ShowAxisBuilderSeries;
                ShowAxisBuilderSlicer = this.ShowAxisBuilderSlicer;
            }
            else
            {
                // Hiding works as it does in the command handler: with isRestoringPanels set, only
                // Visible changes and the stored preferences are untouched.
                ShowReportList = false;
                ShowCubeSelector = false;
                ShowDimensionBrowser = false;
                ShowAxisBuilderCategorical = false;
                ShowAxisBuilderSeries = false;
                ShowAxisBuilderSlicer = false;
            }
            // The flag is flipped only after the panels are changed. Starting from false, this
            // call hides everything, sets the flag to true and marks the Maximize command as
            // toggled.
            this.isMaximized = !this.isMaximized;
            ToolbarSettings.Maximize.Toggled = this.isMaximized;
            // One of two encoded descriptions is chosen according to the new state, and each is
            // passed through StringDecoder before use.
            ToolbarSettings.Maximize.Description = this.isMaximized ? StringDecoder.Decode("ᒪᓍᓟᓊᓗᓌᓎᓍᒉᒿᓒᓎᓠ") : StringDecoder.Decode("ᒼᓒᓖᓙᓕᓎᒉᒿᓒᓎᓠ");
            // Invalidating the settings lets the toolbar redraw the changed Toggled state and
            // description.
            ToolbarSettings.Invalidate();
            this.isRestoringPanels = false;
            this.ResumeLayout();
            // Repainting the whole control also raises OlapClient_Paint, which reloads localized
            // captions when localization is enabled.
            this.Invalidate();
        }

        private void AxisBuilderSeries_SizeChanged(object sender, System.EventArgs e)
        {
            // The series builder is vertical; its host panel is kept 16 pixels wider than it for
            // the padding and group-box frame, e.g. a 114-pixel builder gives a 130-pixel panel.
            panelSeries.Width = axisBuilderSeries.Width + 16;
        }

        /// <summary>
        /// The horizontal categorical builder's host panel is kept 36 pixels taller than the
        /// builder to make room for padding and the group-box frame. A 20-pixel builder gives the
        /// panel's 56-pixel initial height.
        /// </summary>
        private void AxisBuilderCategorical_SizeChanged(object sender, System.EventArgs e)
        {
            panelCategorical.Height = axisBuilderCategorical.Height + 36;
        }

        /// <summary>
        /// Uses the same 36-pixel allowance as the categorical panel: a 20-pixel slicer builder
        /// gives a 56-pixel panel.
        /// </summary>
        private void AxisBuilderSlicer_SizeChanged(object sender, System.EventArgs e)
        {
            panelSlicer.Height = axisBuilderSlicer.Height + 36;
        }

        /// <summary>
        /// Shows the exception's message in a modal error box owned by this control, with a decoded
        /// title. The event is then marked handled.
        /// </summary>
        private void OlapManager_ErrorDetected(object sender, ErrorDetectedEventArgs e)
        {
            MessageBox.Show(this, e.ErrorException.Message, StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒉᒬᓑᓊᓛᓝᒉᒸᒵᒪᒹᒉᒼᓎᓛᓟᓒᓌᓎᓜᒉᓏᓘᓛᒉᒗᒷᓎᓝ"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Handled = true;
        }

        /// <summary>
        /// The embossed border skins of the chart and its toolbar are dropped when either chart
        /// dimension falls below 100 pixels. For example, 150x80 gives None because the height is
        /// under 100, while 120x120 gives Emboss.
        /// </summary>
        private void OlapChart_Resize(object sender, System.EventArgs e)
        {
            if (olapChart.Width < 100 || olapChart.Height < 100)
            {
                this.olapChart.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.None;
                this.olapChart.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.None;
            }
            else
            {
                this.olapChart.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
                this.olapChart.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            }
        }

        /// <summary>
        /// Switching between the chart and grid tabs invalidates the toolbar through its
        /// IToolbarControl interface so that it repaints.
        /// </summary>
        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
            ((IToolbarControl)olapToolbar).Invalidate();
        }

        /// <summary>
        /// This accessor and the ones after it are read-only. They return the child instances built
        /// in InitUI and are hidden from the property grid and from designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Olap Manager."), DefaultValue(null), Browsable(false)]
        public OlapManager OlapManager
        {
            get { return this.olapManager; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Olap Report list control."), DefaultValue(null), Browsable(false)]
        public OlapReportList OlapReportList
        {
            get { return this.olapReportList; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Olap Cube selector control."), DefaultValue(null), Browsable(false)]
        public CubeSelector CubeSelector
        {
            get { return this.cubeSelector; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Olap cube dimensions browser tree control."), DefaultValue(null), Browsable(false)]
        public CubeDimensionBrowser CubeDimensionBrowser
        {
            get { return this.cubeDimensionBrowser; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Categorical Olap request axis builder control."), DefaultValue(null), Browsable(false)]
        public AxisBuilder AxisBuilderCategorical
        {
            get { return this.axisBuilderCategorical; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Slicer Olap request axis builder control."), DefaultValue(null), Browsable(false)]
        public AxisBuilder AxisBuilderSlicer
        {
            get { return this.axisBuilderSlicer; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Series Olap request axis builder control."), DefaultValue(null), Browsable(false)]
        public AxisBuilder AxisBuilderSeries
        {
            get { return this.axisBuilderSeries; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Series Olap request axis builder control."), DefaultValue(null), Browsable(false)]
        public OlapChart OlapChart
        {
            get { return this.olapChart; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Series Olap request axis builder control."), DefaultValue(null), Browsable(false)]
        public OlapGrid OlapGrid
        {
            get { return this.olapGrid; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets the Series Olap request axis builder control."), DefaultValue(null), Browsable(false)]
        public OlapToolbar OlapToolbar
        {
            get { return this.olapToolbar; }
        }

        /// <summary>
        /// Nothing is stored in this control; both get and set pass straight through to the shared
        /// manager's DataProvider.
        /// </summary>
        [DefaultValue(null), Description("Gets or sets Data Provider object.")]
        public Dundas.Olap.Data.IDataProvider DataProvider
        {
            get { return this.olapManager.DataProvider; }
            set { this.olapManager.DataProvider = value; }
        }

        /// <summary>
        /// The setter stores the value unless panels are being restored, then shows or hides the
        /// report list panel. The left panel is shown whenever any one of its three content panels
        /// is shown, and hidden only when this one and the other two are all hidden.
        /// </summary>
        [DefaultValue(true), Description("Gets or sets the flat that indicates if OlapReportList control is shown in the client.")]
        public bool ShowReportList
        {
            get { return showReportList; }
            set
            {
                if (!this.isRestoringPanels)
                    showReportList = value;
                panelReportList.Visible = value;
                // For example, setting false while the cube selector is still visible keeps
                // panelLeft visible and only hides the report list.
                if (value)
                    panelLeft.Visible = true;
                else if (!panelCubeSelector.Visible && !panelDimensionBrowser.Visible)
                    panelLeft.Visible = false;
                // This runs after every visibility change because the report list's dock style
                // depends on which of its siblings are visible.
                SizeTopPanel();
            }
        }

        /// <summary>
        /// Follows the same store-then-show pattern as ShowReportList, checking the dimension
        /// browser and report list before hiding the left panel.
        /// </summary>
        [DefaultValue(true), Description("Gets or sets the flat that indicates if CubeSelector control is shown in the client.")]
        public bool ShowCubeSelector
        {
            get { return showCubeSelector; }
            set
            {
                if (!this.isRestoringPanels)
                    showCubeSelector = value;
                panelCubeSelector.Visible = value;
                if (value)
                    panelLeft.Visible = true;
                else if (!panelDimensionBrowser.Visible && !panelReportList.Visible)
                    panelLeft.Visible = false;
                SizeTopPanel();
            }
        }

        /// <summary>
        /// Follows the same pattern as the other left-panel setters, but also brings the browser
        /// panel to the front when the change is stored.
        /// </summary>
        [DefaultValue(true), Description("Gets or sets the flat that indicates if CubeDimensionBrowser control is shown in the client.")]
        public bool ShowDimensionBrowser
        {
            get { return showDimensionBrowser; }
            set
            {
                if (!this.isRestoringPanels)
                {
                    showDimensionBrowser = value;
                    // WinForms docks controls from the back of the z-order to the front. Bringing
                    // this Fill-docked panel to the front makes it dock last, so it takes only the
                    // space left below the Top-docked panels.
                    panelDimensionBrowser.BringToFront();
                }
                panelDimensionBrowser.Visible = value;
                if (value)
                    panelLeft.Visible = true;
                else if (!panelCubeSelector.Visible && !panelReportList.Visible)
                    panelLeft.Visible = false;
                SizeTopPanel();
            }
        }

        /// <summary>
        /// Only panelCategorical is toggled. It sits outside panelLeft, so neither the left panel
        /// nor SizeTopPanel is involved.
        /// </summary>
        [DefaultValue(true), Description("Gets or sets the flat that indicates if categorical AxisBuilder control is shown in the client.")]
        public bool ShowAxisBuilderCategorical
        {
            get { return showAxisBuilderCategorical; }
            set
            {
                if (!this.isRestoringPanels)
                    showAxisBuilderCategorical = value;
                panelCategorical.Visible = value;
            }
        }

        /// <summary>
        /// Only panelSeries, which is docked right inside panelCenter, is toggled. The tab
        /// control's fill then widens into the freed space.
        /// </summary>
        [DefaultValue(true), Description("Gets or sets the flat that indicates if series AxisBuilder control is shown in the client.")]
        public bool ShowAxisBuilderSeries
        {
            get { return showAxisBuilderSeries; }
            set
            {
                if (!this.isRestoringPanels)
                    showAxisBuilderSeries = value;
                panelSeries.Visible = value;
            }
        }

        /// <summary>
        /// Both the group box and its host panel are toggled, so the slicer region disappears
        /// entirely rather than leaving an empty frame.
        /// </summary>
        [DefaultValue(true), Description("Gets or sets the flat that indicates if slicer AxisBuilder control is shown in the client.")]
        public bool ShowAxisBuilderSlicer
        {
            get { return showAxisBuilderSlicer; }
            set
            {
                if (!this.isRestoringPanels)
                    showAxisBuilderSlicer = value;
                groupSlicer.Visible = value;
                panelSlicer.Visible = value;
            }
        }

        /// <summary>
        /// No field backs this property. Reading it compares the selected tab with the grid page,
        /// and setting false selects the chart page.
        /// </summary>
        [DefaultValue(false), Description("Gets or sets a flag that indicates if OlapGrid control is shown.")]
        public bool ShowGrid
        {
            get { return this.tabControl.SelectedTab == this.gridTabPage; }
            set { this.tabControl.SelectedTab = value ? gridTabPage : chartTabPage; }
        }

        /// <summary>
        /// Forwards to the toolbar's ReportListPlacement. Nothing is kept in this control.
        /// </summary>
        [DefaultValue(OlapReportListPlacement.TopbarMinimized), Description("Gets or sets a flag that indicates if OlapReportList control is shown in the toolbar.")]
        public Dundas.Olap.WinUIControls.OlapReportListPlacement ShowReportListInToolbar
        {
            get { return this.olapToolbar.ReportListPlacement; }
            set { this.olapToolbar.ReportListPlacement = value; }
        }

        /// <summary>
        /// Content serialization makes the designer write the nested settings rather than a new
        /// instance; the object itself is fixed from construction.
        /// </summary>
        [NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Exposes olap toolbar serrings and commands.")]
        public OlapClientToolbarSettings ToolbarSettings
        {
            get { return toolbarSettings; }
        }

        /// <summary>
        /// Forwards the data refresh to the shared manager.
        /// </summary>
        [Description("Updates the data inside the Olap Client control.")]
        public void ShowData()
        {
            this.olapManager.ShowData();
        }

        /// <summary>
        /// When the report list is the only visible panel on the left, it fills the whole column;
        /// otherwise it stays docked at the top above the splitter. For example, hiding both the
        /// cube selector and the dimension browser switches it to Fill.
        /// </summary>
        private void SizeTopPanel()
        {
            if (panelReportList.Visible && !panelCubeSelector.Visible && !panelDimensionBrowser.Visible)
                panelReportList.Dock = System.Windows.Forms.DockStyle.Fill;
            else
                panelReportList.Dock = System.Windows.Forms.DockStyle.Top;
        }

        /// <summary>
        /// Returns immediately if already disposed, so the handlers are not detached twice.
        /// Otherwise it removes every handler added in InitUI and the constructor and clears the
        /// three axis-builder fields. Owned components are disposed only on the disposing path, and
        /// base.Dispose runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.IsDisposed)
                return;
            // Handlers are detached before base.Dispose, while every child and the manager still
            // exist.
            this.olapChart.CommandFired -= this.OlapChart_CommandFired;
            this.olapManager.ErrorDetected -= this.OlapManager_ErrorDetected;
            this.olapManager.CellSetChanged -= this.OlapManager_CellSetChanged;
            this.axisBuilderCategorical.SizeChanged -= this.AxisBuilderCategorical_SizeChanged;
            this.axisBuilderSlicer.SizeChanged -= this.AxisBuilderSlicer_SizeChanged;
            this.axisBuilderSeries.SizeChanged -= this.AxisBuilderSeries_SizeChanged;
            this.olapChart.Resize -= this.OlapChart_Resize;
            this.tabControl.Selected -= this.TabControl_Selected;
            this.Paint -= this.OlapClient_Paint;
            this.axisBuilderCategorical = null;
            this.axisBuilderSeries = null;
            this.axisBuilderSlicer = null;
            // Disposing the container also disposes the manager and the image list, because both
            // were constructed with it.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the whole control tree in a fixed sequence: create every object, suspend layout
        /// on all containers, configure each child and add it to its parent, then resume layout.
        /// BeginInit and EndInit bracket the property assignments on the chart, grid and toolbar.
        /// </summary>
        private void InitUI()
        {
            // The container has to exist first because the manager and the image list are both
            // constructed with it.
            this.components = new System.ComponentModel.Container();
            // The chart area and legend are local objects; they are configured further down and
            // then added to the chart's collections.
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OlapClient));
            this.olapManager = new OlapManager(this.components);
            this.cubeSelector = new CubeSelector();
            this.groupCubeSelector = new GroupBox();
            this.cubeDimensionBrowser = new CubeDimensionBrowser();
            this.groupDimensionBrowser = new GroupBox();
            this.panelLeft = new Panel();
            this.panelDimensionBrowser = new Panel();
            this.panelCubeSelector = new Panel();
            this.splitterReportList = new Splitter();
            this.panelReportList = new Panel();
            this.groupReportList = new GroupBox();
            this.olapReportList = new OlapReportList();
            this.splitterVertical = new Splitter();
            this.axisBuilderCategorical = new AxisBuilder();
            this.axisBuilderSlicer = new AxisBuilder();
            this.axisBuilderSeries = new AxisBuilder();
            this.groupSlicer = new GroupBox();
            this.panelSlicer = new Panel();
            this.groupCategorical = new GroupBox();
            this.panelCategorical = new Panel();
            this.panelSeries = new Panel();
            this.groupSeries = new GroupBox();
            this.olapChart = new Dundas.Olap.WinUIControls.OlapChart();
            this.panelCenter = new Panel();
            this.tabControl = new TabControl();
            this.chartTabPage = new TabPage();
            this.gridTabPage = new TabPage();
            this.olapGrid = new OlapGrid();
            this.imageList = new ImageList(this.components);
            this.olapToolbar = new OlapToolbar();
            // Layout is suspended on every container so the many size, dock and location
            // assignments do not each trigger a layout pass.
            this.groupCubeSelector.SuspendLayout();
            this.groupDimensionBrowser.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelDimensionBrowser.SuspendLayout();
            this.panelCubeSelector.SuspendLayout();
            this.panelReportList.SuspendLayout();
            this.groupReportList.SuspendLayout();
            this.groupSlicer.SuspendLayout();
            this.panelSlicer.SuspendLayout();
            this.groupCategorical.SuspendLayout();
            this.panelCategorical.SuspendLayout();
            this.panelSeries.SuspendLayout();
            this.groupSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olapChart)).BeginInit();
            this.panelCenter.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.chartTabPage.SuspendLayout();
            this.gridTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olapGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olapToolbar)).BeginInit();
            this.SuspendLayout();
            // Manager errors are routed to OlapManager_ErrorDetected for the whole lifetime of the
            // control; Dispose removes this subscription.
            this.olapManager.ErrorDetected += new Dundas.Olap.Manager.OlapManager.ErrorDetectedEventHandler(this.OlapManager_ErrorDetected);
            this.cubeSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.cubeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cubeSelector.Location = new System.Drawing.Point(8, 19);
            this.cubeSelector.Name = "cubeSelector";
            // Every child that gets an OlapManager assignment in this method receives this same
            // instance, so all of them operate on one shared manager.
            this.cubeSelector.OlapManager = this.olapManager;
            this.cubeSelector.Size = new System.Drawing.Size(194, 21);
            this.cubeSelector.TabIndex = 0;
            this.groupCubeSelector.Controls.Add(this.cubeSelector);
            this.groupCubeSelector.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupCubeSelector.Location = new System.Drawing.Point(5, 5);
            this.groupCubeSelector.Name = "groupCubeSelector";
            this.groupCubeSelector.Size = new System.Drawing.Size(210, 46);
            this.groupCubeSelector.TabIndex = 0;
            this.groupCubeSelector.TabStop = false;
            this.groupCubeSelector.Text = "Cube Selector";
            this.cubeDimensionBrowser.AllowDrop = true;
            this.cubeDimensionBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cubeDimensionBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cubeDimensionBrowser.ImageIndex = 0;
            this.cubeDimensionBrowser.Location = new System.Drawing.Point(8, 16);
            this.cubeDimensionBrowser.Name = "cubeDimensionBrowser";
            this.cubeDimensionBrowser.OlapManager = this.olapManager;
            this.cubeDimensionBrowser.SelectedImageIndex = 0;
            this.cubeDimensionBrowser.Size = new System.Drawing.Size(194, 271);
            this.cubeDimensionBrowser.TabIndex = 0;
            this.groupDimensionBrowser.Controls.Add(this.cubeDimensionBrowser);
            this.groupDimensionBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDimensionBrowser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupDimensionBrowser.Location = new System.Drawing.Point(5, 5);
            this.groupDimensionBrowser.Name = "groupCubeDimensionBrowser";
            this.groupDimensionBrowser.Size = new System.Drawing.Size(210, 295);
            this.groupDimensionBrowser.TabIndex = 0;
            this.groupDimensionBrowser.TabStop = false;
            this.groupDimensionBrowser.Text = "Cube Dimension Browser";
            // WinForms docks the last-added control first, so the left column stacks from the top:
            // report list at y 0 (158 high), splitter at 158 (3 high), cube selector at 161 (56
            // high). The dimension browser fills from y 217 down.
            this.panelLeft.Controls.Add(this.panelDimensionBrowser);
            this.panelLeft.Controls.Add(this.panelCubeSelector);
            this.panelLeft.Controls.Add(this.splitterReportList);
            this.panelLeft.Controls.Add(this.panelReportList);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 30);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(220, 522);
            this.panelLeft.TabIndex = 12;
            this.panelDimensionBrowser.Controls.Add(this.groupDimensionBrowser);
            this.panelDimensionBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDimensionBrowser.Location = new System.Drawing.Point(0, 217);
            this.panelDimensionBrowser.Name = "panelCubeDimensionBrowser";
            this.panelDimensionBrowser.Padding = new System.Windows.Forms.Padding(5);
            this.panelDimensionBrowser.Size = new System.Drawing.Size(220, 305);
            this.panelDimensionBrowser.TabIndex = 3;
            this.panelCubeSelector.Controls.Add(this.groupCubeSelector);
            this.panelCubeSelector.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCubeSelector.Location = new System.Drawing.Point(0, 161);
            this.panelCubeSelector.Name = "panelCubeSelector";
            this.panelCubeSelector.Padding = new System.Windows.Forms.Padding(5);
            this.panelCubeSelector.Size = new System.Drawing.Size(220, 56);
            this.panelCubeSelector.TabIndex = 2;
            // A Top-docked splitter just below the report list, so dragging it changes the report
            // list's height.
            this.splitterReportList.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterReportList.Location = new System.Drawing.Point(0, 158);
            this.splitterReportList.Name = StringDecoder.Decode("ᓜᓙᓕᓒᓝᓝᓎᓛᒻᓎᓙᓘᓛᓝᒵᓒᓜᓝ");
            this.splitterReportList.Size = new System.Drawing.Size(220, 3);
            this.splitterReportList.TabIndex = 1;
            this.splitterReportList.TabStop = false;
            this.panelReportList.Controls.Add(this.groupReportList);
            this.panelReportList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReportList.Location = new System.Drawing.Point(0, 0);
            this.panelReportList.Name = "panelReportsCatalog";
            this.panelReportList.Padding = new System.Windows.Forms.Padding(5);
            this.panelReportList.Size = new System.Drawing.Size(220, 158);
            this.panelReportList.TabIndex = 0;
            this.groupReportList.Controls.Add(this.olapReportList);
            this.groupReportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupReportList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupReportList.Location = new System.Drawing.Point(5, 5);
            this.groupReportList.Name = "groupReportCatalog";
            this.groupReportList.Size = new System.Drawing.Size(210, 148);
            this.groupReportList.TabIndex = 0;
            this.groupReportList.TabStop = false;
            this.groupReportList.Text = "Report List";
            this.olapReportList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olapReportList.Location = new System.Drawing.Point(6, 19);
            this.olapReportList.Name = "olapReportList";
            this.olapReportList.OlapManager = this.olapManager;
            this.olapReportList.Size = new System.Drawing.Size(194, 123);
            this.olapReportList.TabIndex = 0;
            // No Dock is set here, so the splitter keeps the Splitter default of Left. It sits at
            // x 220, right of the 220-wide left column and below the 30-pixel toolbar.
            this.splitterVertical.BackColor = System.Drawing.SystemColors.Control;
            this.splitterVertical.Location = new System.Drawing.Point(220, 30);
            this.splitterVertical.Name = "split";
            this.splitterVertical.Size = new System.Drawing.Size(3, 522);
            this.splitterVertical.TabIndex = 0;
            this.splitterVertical.TabStop = false;
            this.axisBuilderCategorical.AllowDrop = true;
            this.axisBuilderCategorical.BackColor = System.Drawing.SystemColors.Control;
            // All three axis builders share the same encoded empty-builder message, and each is
            // decoded through StringDecoder.
            this.axisBuilderCategorical.DefaultEmptyBuilderMessage = StringDecoder.Decode("ᒭᓛᓘᓙᒉᒌᒪᓁᒲᒼᒷᒪᒶᒮᒉᒯᓒᓎᓕᓍᓜᒉᒱᓎᓛᓎ");
            this.axisBuilderCategorical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisBuilderCategorical.Location = new System.Drawing.Point(6, 16);
            this.axisBuilderCategorical.Name = "categoryAxisBuilder";
            this.axisBuilderCategorical.OlapManager = this.olapManager;
            this.axisBuilderCategorical.Size = new System.Drawing.Size(663, 20);
            this.axisBuilderCategorical.TabIndex = 0;
            this.axisBuilderCategorical.SizeChanged += new System.EventHandler(this.AxisBuilderCategorical_SizeChanged);
            this.axisBuilderSlicer.AllowDrop = true;
            // Only the slicer and series builders set AxisType here; the categorical builder
            // relies on the AxisBuilder default.
            this.axisBuilderSlicer.AxisType = Dundas.Olap.Manager.DataAxisType.Slicer;
            this.axisBuilderSlicer.BackColor = System.Drawing.SystemColors.Control;
            this.axisBuilderSlicer.DefaultEmptyBuilderMessage = StringDecoder.Decode("ᒭᓛᓘᓙᒉᒌᒪᓁᒲᒼᒷᒪᒶᒮᒉᒯᓒᓎᓕᓍᓜᒉᒱᓎᓛᓎ");
            this.axisBuilderSlicer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisBuilderSlicer.Location = new System.Drawing.Point(3, 16);
            this.axisBuilderSlicer.Name = "serAxisBuilder";
            this.axisBuilderSlicer.OlapManager = this.olapManager;
            this.axisBuilderSlicer.Size = new System.Drawing.Size(669, 20);
            this.axisBuilderSlicer.TabIndex = 0;
            this.axisBuilderSlicer.SizeChanged += new System.EventHandler(this.AxisBuilderSlicer_SizeChanged);
            this.axisBuilderSeries.AllowDrop = true;
            this.axisBuilderSeries.AxisType = Dundas.Olap.Manager.DataAxisType.Series;
            this.axisBuilderSeries.BackColor = System.Drawing.SystemColors.Control;
            this.axisBuilderSeries.DefaultEmptyBuilderMessage = StringDecoder.Decode("ᒭᓛᓘᓙᒉᒌᒪᓁᒲᒼᒷᒪᒶᒮᒉᒯᓒᓎᓕᓍᓜᒉᒱᓎᓛᓎ");
            this.axisBuilderSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            // The vertical orientation is why its size handler adjusts panel width rather than
            // height.
            this.axisBuilderSeries.IsVertical = true;
            this.axisBuilderSeries.Location = new System.Drawing.Point(3, 16);
            this.axisBuilderSeries.Name = "valAxisBuilder";
            this.axisBuilderSeries.OlapManager = this.olapManager;
            this.axisBuilderSeries.Size = new System.Drawing.Size(114, 371);
            this.axisBuilderSeries.TabIndex = 0;
            this.axisBuilderSeries.SizeChanged += new System.EventHandler(this.AxisBuilderSeries_SizeChanged);
            this.groupSlicer.Controls.Add(this.axisBuilderSlicer);
            this.groupSlicer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSlicer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSlicer.Location = new System.Drawing.Point(5, 5);
            this.groupSlicer.Name = "groupSerAxisBuilder";
            this.groupSlicer.Size = new System.Drawing.Size(675, 56);
            this.groupSlicer.TabIndex = 0;
            this.groupSlicer.TabStop = false;
            this.groupSlicer.Text = "Series Axis Builder";
            this.panelSlicer.Controls.Add(this.groupSlicer);
            this.panelSlicer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSlicer.Location = new System.Drawing.Point(223, 30);
            this.panelSlicer.Name = "panelCatAxisBuilder";
            this.panelSlicer.Padding = new System.Windows.Forms.Padding(5);
            this.panelSlicer.Size = new System.Drawing.Size(685, 66);
            this.panelSlicer.TabIndex = 1;
            this.groupCategorical.Controls.Add(this.axisBuilderCategorical);
            this.groupCategorical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCategorical.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupCategorical.Location = new System.Drawing.Point(5, 5);
            this.groupCategorical.Name = "groupValAxisBuilder";
            this.groupCategorical.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupCategorical.Size = new System.Drawing.Size(675, 46);
            this.groupCategorical.TabIndex = 0;
            this.groupCategorical.TabStop = false;
            this.groupCategorical.Text = "Value(s)";
            this.panelCategorical.Controls.Add(this.groupCategorical);
            this.panelCategorical.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCategorical.Location = new System.Drawing.Point(223, 496);
            this.panelCategorical.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒪᓡᓒᓜᒫᓞᓒᓕᓍᓎᓛᒫᓘᓝᓝᓘᓖ");
            this.panelCategorical.Padding = new System.Windows.Forms.Padding(5);
            this.panelCategorical.Size = new System.Drawing.Size(685, 56);
            this.panelCategorical.TabIndex = 2;
            this.panelSeries.Controls.Add(this.groupSeries);
            // The series panel is docked right inside panelCenter: 555 for the tab control plus
            // 130 here gives panelCenter's 685 width.
            this.panelSeries.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSeries.Location = new System.Drawing.Point(555, 0);
            this.panelSeries.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒪᓡᓒᓜᒫᓞᓒᓕᓍᓎᓛᒻᓒᓐᓑᓝ");
            this.panelSeries.Padding = new System.Windows.Forms.Padding(5);
            this.panelSeries.Size = new System.Drawing.Size(130, 400);
            this.panelSeries.TabIndex = 0;
            this.groupSeries.Controls.Add(this.axisBuilderSeries);
            this.groupSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSeries.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSeries.Location = new System.Drawing.Point(5, 5);
            this.groupSeries.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒼᓎᓛᓒᓎᓜᒪᓡᓒᓜ");
            this.groupSeries.Size = new System.Drawing.Size(120, 390);
            this.groupSeries.TabIndex = 0;
            this.groupSeries.TabStop = false;
            this.groupSeries.Text = StringDecoder.Decode("ᒼᓎᓛᓒᓎᓜᒣ");
            this.olapChart.AllowDrop = true;
            this.olapChart.AlwaysRecreateHotregions = true;
            this.olapChart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olapChart.BackGradientEndColor = System.Drawing.Color.White;
            this.olapChart.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.olapChart.BorderLineColor = System.Drawing.Color.FromArgb(((System.Byte)(26)), ((System.Byte)(59)), ((System.Byte)(105)));
            this.olapChart.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.olapChart.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.olapChart.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.olapChart.BorderSkin.PageColor = System.Drawing.SystemColors.Window;
            this.olapChart.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // All eight axis grid lines share one color, and the area and legend use the same
            // border color as the chart itself.
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(26)), ((System.Byte)(59)), ((System.Byte)(105)));
            chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 2;
            this.olapChart.ChartAreas.Add(chartArea1);
            this.olapChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(26)), ((System.Byte)(59)), ((System.Byte)(105)));
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.olapChart.Legends.Add(legend1);
            this.olapChart.Location = new System.Drawing.Point(3, 3);
            this.olapChart.Name = "grandData";
            this.olapChart.OlapManager = this.olapManager;
            this.olapChart.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
            this.olapChart.Size = new System.Drawing.Size(541, 367);
            this.olapChart.TabIndex = 1;
            this.olapChart.UI.ContextMenu.Enabled = true;
            this.olapChart.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(26)), ((System.Byte)(59)), ((System.Byte)(105)));
            this.olapChart.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.olapChart.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            this.olapChart.UI.Toolbar.Placement = Dundas.Charting.WinControl.ToolbarPlacement.Top;
            // Resize and CommandFired are hooked here and unhooked in Dispose. CommandFired drives
            // the hide/restore path in OlapChart_CommandFired.
            this.olapChart.Resize += new System.EventHandler(this.OlapChart_Resize);
            this.olapChart.CommandFired += new Dundas.Charting.WinControl.CommandFiredEventHandler(this.OlapChart_CommandFired);
            // The tab control is added first and the series panel second, so the series panel
            // docks to the right first and the tab control fills what remains.
            this.panelCenter.Controls.Add(this.tabControl);
            this.panelCenter.Controls.Add(this.panelSeries);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(223, 96);
            this.panelCenter.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒬᓎᓗᓝᓎᓛ");
            this.panelCenter.Size = new System.Drawing.Size(685, 400);
            this.panelCenter.TabIndex = 26;
            // The chart page is added first and selected at index 0. ShowGrid switches between
            // exactly these two pages.
            this.tabControl.Controls.Add(this.chartTabPage);
            this.tabControl.Controls.Add(this.gridTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabReportView";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(555, 400);
            this.tabControl.TabIndex = 2;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);
            this.chartTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.chartTabPage.Controls.Add(this.olapChart);
            this.chartTabPage.ImageIndex = 1;
            this.chartTabPage.Location = new System.Drawing.Point(4, 23);
            this.chartTabPage.Name = "chartTabPage";
            this.chartTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.chartTabPage.Size = new System.Drawing.Size(547, 373);
            this.chartTabPage.TabIndex = 0;
            this.chartTabPage.Text = "Chart";
            this.chartTabPage.UseVisualStyleBackColor = true;
            this.gridTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.gridTabPage.Controls.Add(this.olapGrid);
            this.gridTabPage.ImageIndex = 2;
            this.gridTabPage.Location = new System.Drawing.Point(4, 23);
            this.gridTabPage.Name = "gridTabPage";
            this.gridTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.gridTabPage.Size = new System.Drawing.Size(547, 373);
            this.gridTabPage.TabIndex = 1;
            this.gridTabPage.Text = "Grid";
            this.gridTabPage.UseVisualStyleBackColor = true;
            this.olapGrid.AddContextMenu = false;
            this.olapGrid.AllowDrop = true;
            this.olapGrid.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.olapGrid.ColumnHeaderPart = 30;
            this.olapGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olapGrid.Location = new System.Drawing.Point(3, 3);
            this.olapGrid.Name = "olapGrid1";
            this.olapGrid.OlapManager = this.olapManager;
            this.olapGrid.RowHeaderPart = 30;
            this.olapGrid.Size = new System.Drawing.Size(541, 367);
            this.olapGrid.TabIndex = 0;
            this.olapGrid.TitleBackColor = System.Drawing.Color.Empty;
            this.olapGrid.TitleColor = System.Drawing.Color.Empty;
            this.olapGrid.TitleFont = null;
            this.olapGrid.TitleText = "olapGrid";
            // The image strip is loaded from the control's resources, with red treated as
            // transparent. Key names are assigned to indices 0 to 2, and the tab pages use indices
            // 1 and 2.
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Red;
            this.imageList.Images.SetKeyName(0, "OlapDimension.gif");
            this.imageList.Images.SetKeyName(1, "ChartImage.gif");
            this.imageList.Images.SetKeyName(2, "GridIcon.gif");
            this.olapToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            // The toolbar starts disabled; a new cell set enables it.
            this.olapToolbar.Enabled = false;
            this.olapToolbar.Location = new System.Drawing.Point(0, 0);
            this.olapToolbar.Name = "olapToolbar1";
            this.olapToolbar.OlapManager = this.olapManager;
            this.olapToolbar.Size = new System.Drawing.Size(908, 30);
            this.olapToolbar.TabIndex = 27;
            this.olapToolbar.Text = "olapToolbar1";
            // Docking runs from the last-added control to the first: toolbar at the top (30 high),
            // left column, splitter, slicer at (223,30) and 66 high, categorical at the bottom
            // from y 496. The center fills (223,96) at 685x400, since 96 + 400 = 496 and 908 - 223
            // = 685.
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelCategorical);
            this.Controls.Add(this.panelSlicer);
            this.Controls.Add(this.splitterVertical);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.olapToolbar);
            this.Name = "OlapClient";
            this.Size = new System.Drawing.Size(908, 552);
            // Paint is used to reload localized captions; it is detached again in Dispose.
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OlapClient_Paint);
            // Containers resume without forcing layout. The final ResumeLayout(false) on the
            // control itself leaves layout to the first real layout pass.
            this.groupCubeSelector.ResumeLayout(false);
            this.groupDimensionBrowser.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelDimensionBrowser.ResumeLayout(false);
            this.panelCubeSelector.ResumeLayout(false);
            this.panelReportList.ResumeLayout(false);
            this.groupReportList.ResumeLayout(false);
            this.groupSlicer.ResumeLayout(false);
            this.panelSlicer.ResumeLayout(false);
            this.groupCategorical.ResumeLayout(false);
            this.panelCategorical.ResumeLayout(false);
            this.panelSeries.ResumeLayout(false);
            this.groupSeries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olapChart)).EndInit();
            this.panelCenter.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.chartTabPage.ResumeLayout(false);
            this.gridTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olapGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olapToolbar)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The explicit IToolbarClient members hold no state of their own; each one forwards to
        /// ToolbarSettings.
        /// </summary>
        string IToolbarClient.ToolbarClientID
        {
            get { return ((IToolbarClient)ToolbarSettings).ToolbarClientID; }
        }

        System.Collections.Generic.IEnumerable<ICommand> IToolbarClient.Commands
        {
            get { return ((IToolbarClient)ToolbarSettings).Commands; }
        }

        int IToolbarClient.GroupOrderBase
        {
            get { return ((IToolbarClient)ToolbarSettings).GroupOrderBase; }
        }

        /// <summary>
        /// Both reading and writing the changed flag go to ToolbarSettings, so the control and its
        /// settings always report the same value.
        /// </summary>
        bool IToolbarClient.IsChanged
        {
            get { return ((IToolbarClient)ToolbarSettings).IsChanged; }
            set { ((IToolbarClient)ToolbarSettings).IsChanged = value; }
        }

        /// <summary>
        /// Runs on every paint, but only while localization is enabled. The three axis group titles
        /// come from one AxisTitle template filled in for each axis type.
        /// </summary>
        private void OlapClient_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.OlapManager.LocalizationManager.Enabled)
            {
                groupCategorical.Text = OlapManager.ReplaceLocalizationKeywords(OlapManager.LocalizableStrings.AxisTitle, Dundas.Olap.Manager.DataAxisType.Categorical);
                groupDimensionBrowser.Text = OlapManager.LocalizableStrings.CubeDimensionBrowserTitle;
                groupCubeSelector.Text = this.olapManager.LocalizableStrings.CubeSelectorTitle;
                groupSeries.Text = OlapManager.ReplaceLocalizationKeywords(OlapManager.LocalizableStrings.AxisTitle, Dundas.Olap.Manager.DataAxisType.Series);
                groupSlicer.Text = OlapManager.ReplaceLocalizationKeywords(OlapManager.LocalizableStrings.AxisTitle, Dundas.Olap.Manager.DataAxisType.Slicer);
                // The report list group's caption is copied from the report list control's own
                // Text instead of from the localizable strings.
                groupReportList.Text = olapReportList.Text;
                chartTabPage.Text = OlapManager.LocalizableStrings.ChartCaption;
                gridTabPage.Text = OlapManager.LocalizableStrings.GridCaption;
            }
        }
    }
}
