using System.Drawing;
using System.Windows.Forms;
using Dundas.Olap.WinClient;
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

        [Fact]
        public void StartBuildsLayoutWithMaximizeInToolbar()
        {
            OlapClient client;
            using (Form form = Host(out client))
            {
                Assert.True(client.OlapReportList.Visible);
                Assert.True(client.CubeSelector.Visible);
                Assert.True(client.CubeDimensionBrowser.Visible);
                Assert.True(client.AxisBuilderCategorical.Visible);
                Assert.True(client.AxisBuilderSeries.Visible);
                Assert.True(client.AxisBuilderSlicer.Visible);
                Assert.True(client.OlapChart.Visible);
                Assert.False(client.ShowGrid);
                Assert.Same(client.ToolbarSettings.Maximize, ((ToolStripItem)Assert.Single(client.OlapToolbar.Items)).Tag);
                Assert.Equal("Maximize", client.OlapToolbar.Items[0].Text);
            }
        }
    }
}
