/*
 * Exercises OlapClient end to end by hosting it docked in a shown form, then checking the
 * visibility of its panels, toolbar state, tab selection, layout sizes, titles and disposal
 * through its public members. Each test builds its own form through Host and disposes it at the
 * end of a using block, so no state carries over between tests. Parent chains such as
 * CubeSelector.Parent.Parent.Parent reach the container panels that the client wraps its controls
 * in, and the assertions rely on that nesting depth. MessageBoxesShownBy counts and closes any
 * modal dialog raised during a call, so a test can run code that shows a message box without
 * blocking.
 */
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Olap.Data;
using Dundas.Olap.Manager;
using Xunit;

// WinForms wants one UI thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dundas.Olap.WinClient.Tests
{
    /// <summary>
    /// Each job of OlapClient, run through the control hosted in a shown form as the example hosts it.
    /// </summary>
    public class OlapClientTests
    {
        /// <summary>
        /// Shows the form and pumps pending messages before returning, so handles exist and layout
        /// and painting have run before a test reads sizes, visibility or titles. A child's Visible
        /// reads true only while its parents are shown. The client size matches the size that the
        /// layout test later restores.
        /// </summary>
        private static Form Host(out OlapClient client)
        {
            Form form = new Form();
            form.ClientSize = new Size(908, 552);
            client = new OlapClient();
            client.Dock = DockStyle.Fill;
            form.Controls.Add(client);
            form.Show();
            form.Refresh();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The six side panels that Maximize and chart command 101 are expected to hide together;
        /// OlapChart is left out because it stays shown.
        /// </summary>
        private static Control[] Panels(OlapClient client)
        {
            return new Control[] { client.OlapReportList, client.CubeSelector, client.CubeDimensionBrowser, client.AxisBuilderCategorical, client.AxisBuilderSeries, client.AxisBuilderSlicer };
        }

        /// <summary>
        /// Passes each control's Name as the assertion message, so a failure names the control
        /// whose Visible did not match.
        /// </summary>
        private static void AssertShown(bool shown, params Control[] controls)
        {
            foreach (Control control in controls)
                Assert.True(shown == control.Visible, control.Name);
        }

        /// <summary>
        /// Runs the action while a timer closes each modal form that opens, and counts them.
        /// </summary>
        private static int MessageBoxesShownBy(MethodInvoker action)
        {
            // The timer is the WinForms one, so Tick runs on the UI thread inside the modal loop
            // that a dialog starts. Every 100 ms it closes each modal form, which lets the blocked
            // call return. A call that shows no dialog returns 0.
            int shown = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // Copies OpenForms into an array first, because closing a form removes it from
                    // OpenForms and changing the collection during the loop would throw.
                    Form[] forms = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                    foreach (Form form in forms)
                    {
                        // Only modal forms are counted and closed, so the host form built by Host
                        // stays open.
                        if (form.Modal)
                        {
                            shown++;
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // Runs synchronously. A dialog it opens blocks here until a tick closes it, so
                // shown is complete when action returns.
                action();
            }
            return shown;
        }

        /// <summary>
        /// Right after the form is shown, all six panels and the chart are visible, the chart
        /// rather than the grid is the view, and the toolbar holds exactly one item, tagged with
        /// the Maximize command and labelled Maximize.
        /// </summary>
        [Fact]
        public void StartBuildsLayoutWithMaximizeInToolbar()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                AssertShown(true, Panels(client));
                Assert.True(client.OlapChart.Visible);
                Assert.False(client.ShowGrid);
                Assert.Same(client.ToolbarSettings.Maximize, ((ToolStripItem)Assert.Single(client.OlapToolbar.Items)).Tag);
                Assert.Equal("Maximize", client.OlapToolbar.Items[0].Text);
            }
        }

        /// <summary>
        /// Setting DataProvider passes the same instance through to OlapManager, and the toolbar
        /// stays disabled until ShowData runs with a provider set.
        /// </summary>
        [Fact]
        public void ShowDataWithProviderEnablesToolbar()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                IDataProvider provider = new StandInDataProvider();
                client.DataProvider = provider;
                Assert.Same(provider, client.OlapManager.DataProvider);
                Assert.False(client.OlapToolbar.Enabled);
                client.ShowData();
                Assert.True(client.OlapToolbar.Enabled);
            }
        }

        /// <summary>
        /// With no provider, ShowData is expected to show exactly one modal message. The handler
        /// captures the event args so the test can check that the error ends up marked handled.
        /// </summary>
        [Fact]
        public void ShowDataWithoutProviderShowsErrorAndMarksItHandled()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                ErrorDetectedEventArgs args = null;
                client.OlapManager.ErrorDetected += delegate(object sender, ErrorDetectedEventArgs e) { args = e; };
                Assert.Equal(1, MessageBoxesShownBy(delegate { client.ShowData(); }));
                Assert.True(args.Handled);
            }
        }

        /// <summary>
        /// The left panel follows its three contents: it stays shown while any of the report list,
        /// cube selector or dimension browser is on, and hides once all three are off. The report
        /// list panel fills the left panel when it is shown alone and docks to the top once the
        /// cube selector returns.
        /// </summary>
        [Fact]
        public void ShowFlagsHideAndShowPanelsAndLeftPanelFollowsItsThree()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                // Three Parent steps up from the cube selector reach the left panel; two steps up
                // from the report list reach the report list's own panel.
                Control panelLeft = client.CubeSelector.Parent.Parent.Parent;
                Control panelReportList = client.OlapReportList.Parent.Parent;
                client.ShowAxisBuilderCategorical = false;
                client.ShowAxisBuilderSeries = false;
                client.ShowAxisBuilderSlicer = false;
                AssertShown(false, client.AxisBuilderCategorical, client.AxisBuilderSeries, client.AxisBuilderSlicer);
                client.ShowAxisBuilderCategorical = true;
                client.ShowAxisBuilderSeries = true;
                client.ShowAxisBuilderSlicer = true;
                AssertShown(true, client.AxisBuilderCategorical, client.AxisBuilderSeries, client.AxisBuilderSlicer);

                client.ShowCubeSelector = false;
                client.ShowDimensionBrowser = false;
                AssertShown(true, panelLeft, client.OlapReportList);
                AssertShown(false, client.CubeSelector, client.CubeDimensionBrowser);
                Assert.Equal(DockStyle.Fill, panelReportList.Dock);
                client.ShowReportList = false;
                Assert.False(panelLeft.Visible);
                Assert.False(client.ShowReportList);

                // Each of the other two alone brings the left panel back, and switching it off
                // again hides the panel.
                client.ShowDimensionBrowser = true;
                AssertShown(true, panelLeft, client.CubeDimensionBrowser);
                client.ShowDimensionBrowser = false;
                Assert.False(panelLeft.Visible);
                client.ShowCubeSelector = true;
                AssertShown(true, panelLeft, client.CubeSelector);
                client.ShowCubeSelector = false;
                Assert.False(panelLeft.Visible);
                client.ShowReportList = true;
                AssertShown(true, panelLeft, client.OlapReportList);
                Assert.Equal(DockStyle.Fill, panelReportList.Dock);
                client.ShowCubeSelector = true;
                Assert.Equal(DockStyle.Top, panelReportList.Dock);
            }
        }

        /// <summary>
        /// Maximize hides all six panels, toggles the command and changes its description. A second
        /// click restores only the panels that the user left on, so the cube selector hidden before
        /// maximizing stays hidden.
        /// </summary>
        [Fact]
        public void MaximizeButtonHidesPanelsAndRestoresUsersChoice()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                // The toolbar is disabled until ShowData runs with a provider, so data is shown
                // before the clicks on its item.
                client.DataProvider = new StandInDataProvider();
                client.ShowData();
                client.ShowCubeSelector = false;
                OlapToolbarCommand maximize = client.ToolbarSettings.Maximize;
                string description = maximize.Description;

                client.OlapToolbar.Items[0].PerformClick();
                AssertShown(false, Panels(client));
                Assert.True(maximize.Toggled);
                Assert.NotEqual(description, maximize.Description);
                description = maximize.Description;

                form.Refresh();
                client.OlapToolbar.Items[0].PerformClick();
                AssertShown(true, client.OlapReportList, client.CubeDimensionBrowser, client.AxisBuilderCategorical, client.AxisBuilderSeries, client.AxisBuilderSlicer);
                Assert.False(client.CubeSelector.Visible);
                Assert.False(maximize.Toggled);
                Assert.NotEqual(description, maximize.Description);
            }
        }

        /// <summary>
        /// The chart toolbar's first item is the one treated as command 101. A click on the added
        /// command with id 102 must leave the panels alone, while 101 toggles them like Maximize
        /// and keeps the slicer hidden as the user chose.
        /// </summary>
        [Fact]
        public void ChartCommand101HidesPanelsAndRestoresUsersChoice()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                ToolStripItem command101 = client.OlapChart.UI.Toolbar.Items[0];
                Command other = new Command(102, "Other");
                client.OlapChart.UI.Toolbar.Items.Add(other);
                client.ShowAxisBuilderSlicer = false;

                other.PerformClick();
                AssertShown(true, client.OlapReportList, client.CubeSelector, client.CubeDimensionBrowser, client.AxisBuilderCategorical, client.AxisBuilderSeries);
                command101.PerformClick();
                AssertShown(false, Panels(client));
                command101.PerformClick();
                AssertShown(true, client.OlapReportList, client.CubeSelector, client.CubeDimensionBrowser, client.AxisBuilderCategorical, client.AxisBuilderSeries);
                Assert.False(client.AxisBuilderSlicer.Visible);
            }
        }

        /// <summary>
        /// The grid and the chart each sit on a tab page two Parent steps below the TabControl.
        /// ShowGrid picks which page is selected.
        /// </summary>
        [Fact]
        public void ShowGridSelectsGridOrChartTab()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                TabControl tabs = (TabControl)client.OlapGrid.Parent.Parent;
                client.ShowGrid = true;
                Assert.Same(client.OlapGrid.Parent, tabs.SelectedTab);
                client.ShowGrid = false;
                Assert.Same(client.OlapChart.Parent, tabs.SelectedTab);
            }
        }

        /// <summary>
        /// The series wrapper is expected to be 16 pixels wider than its builder (width 100 gives
        /// 116). The categorical and slicer wrappers are expected to be 36 pixels taller than
        /// theirs (30 gives 66, 40 gives 76).
        /// </summary>
        [Fact]
        public void PanelsFollowAxisBuilderSizesAndChartSkinFollowsChartSize()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                client.AxisBuilderSeries.Width = 100;
                Assert.Equal(116, client.AxisBuilderSeries.Parent.Parent.Width);
                client.AxisBuilderCategorical.Height = 30;
                Assert.Equal(66, client.AxisBuilderCategorical.Parent.Parent.Height);
                client.AxisBuilderSlicer.Height = 40;
                Assert.Equal(76, client.AxisBuilderSlicer.Parent.Parent.Height);

                // At a client width of 400 the chart is squeezed below 100 pixels wide, and both
                // border skins are expected to be None. Restoring 908 brings back Emboss.
                form.ClientSize = new Size(400, 552);
                Assert.True(client.OlapChart.Width < 100);
                Assert.Equal(BorderSkinStyle.None, client.OlapChart.BorderSkin.SkinStyle);
                Assert.Equal(BorderSkinStyle.None, client.OlapChart.UI.Toolbar.BorderSkin.SkinStyle);
                form.ClientSize = new Size(908, 552);
                Assert.Equal(BorderSkinStyle.Emboss, client.OlapChart.BorderSkin.SkinStyle);
                Assert.Equal(BorderSkinStyle.Emboss, client.OlapChart.UI.Toolbar.BorderSkin.SkinStyle);
            }
        }

        /// <summary>
        /// Titles come from LocalizableStrings only after LocalizationManager is enabled; until
        /// then the captions keep their defaults. Refresh forces the paint in which the titles are
        /// applied.
        /// </summary>
        [Fact]
        public void PaintLocalizesTitlesOnlyWhenLocalizationIsEnabled()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                LocalizableStrings strings = client.OlapManager.LocalizableStrings;
                // The AxisTypeKeyword placeholder is replaced by each axis type, so this one
                // string yields Categorical axis, Series axis and Slicer axis.
                strings.AxisTitle = OlapManager.AxisTypeKeyword + " axis";
                strings.CubeDimensionBrowserTitle = "Dimensions";
                strings.CubeSelectorTitle = "Cubes";
                strings.ChartCaption = "Graph";
                strings.GridCaption = "Table";
                // The report list's caption is taken from its own Text rather than from
                // LocalizableStrings.
                client.OlapReportList.Text = "Reports";
                client.Refresh();
                Assert.Equal("Cube Selector", client.CubeSelector.Parent.Text);
                Assert.Equal("Chart", client.OlapChart.Parent.Text);

                client.OlapManager.LocalizationManager.Enabled = true;
                client.Refresh();
                Assert.Equal("Categorical axis", client.AxisBuilderCategorical.Parent.Text);
                Assert.Equal("Series axis", client.AxisBuilderSeries.Parent.Text);
                Assert.Equal("Slicer axis", client.AxisBuilderSlicer.Parent.Text);
                Assert.Equal("Dimensions", client.CubeDimensionBrowser.Parent.Text);
                Assert.Equal("Cubes", client.CubeSelector.Parent.Text);
                Assert.Equal("Reports", client.OlapReportList.Parent.Text);
                Assert.Equal("Graph", client.OlapChart.Parent.Text);
                Assert.Equal("Table", client.OlapGrid.Parent.Text);
            }
        }

        /// <summary>
        /// After Dispose the manager is disposed and no longer answered by the client. ShowData on
        /// it still raises ErrorDetected, but no dialog appears and the error stays unhandled.
        /// </summary>
        [Fact]
        public void DisposeDetachesFromManagerAndDisposesIt()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                OlapManager manager = client.OlapManager;
                bool disposed = false;
                manager.Disposed += delegate { disposed = true; };
                ErrorDetectedEventArgs args = null;
                manager.ErrorDetected += delegate(object sender, ErrorDetectedEventArgs e) { args = e; };
                client.Dispose();
                Assert.True(disposed);
                Assert.Equal(0, MessageBoxesShownBy(delegate { manager.ShowData(); }));
                Assert.False(args.Handled);
                // A second Dispose must not throw, and the form's own disposal at the end of the
                // using block reaches the client again.
                client.Dispose();
            }
        }
    }
}
