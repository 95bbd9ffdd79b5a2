namespace Dundas.Olap.WinClient.Example
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Dundas.Olap.Data;

    /// <summary>
    /// Hosts an OlapClient in a form and shows its data once the form is shown.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Form form = new Form();
            form.Text = "OlapClient";
            form.ClientSize = new Size(908, 552);
            OlapClient client = new OlapClient();
            client.Dock = DockStyle.Fill;
            client.DataProvider = new StandInDataProvider();
            form.Controls.Add(client);
            form.Shown += delegate { client.ShowData(); };
            Application.Run(form);
        }
    }
}
