// Stand-in for the Dundas.Olap.Manager assembly, which can't be had: the manager with its events
// and localizable strings, and the toolbar command types. It runs no queries: ShowData reports
// either a missing data provider or a new cell set that holds nothing.
namespace Dundas.Olap.Manager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Dundas.Olap.Data;

    /// <summary>
    /// The axes of an OLAP request.
    /// </summary>
    public enum DataAxisType
    {
        /// <summary>The categorical axis.</summary>
        Categorical,
        /// <summary>The series axis.</summary>
        Series,
        /// <summary>The slicer axis.</summary>
        Slicer
    }

    /// <summary>
    /// A command that a toolbar shows as a button.
    /// </summary>
    public interface ICommand
    {
        /// <summary>Gets the button text.</summary>
        string Text { get; }

        /// <summary>Gets the button image.</summary>
        Image Image { get; }

        /// <summary>Gets a flag that indicates if the command is toggled on.</summary>
        bool Toggled { get; }

        /// <summary>Gets the command description.</summary>
        string Description { get; }

        /// <summary>Executes the command.</summary>
        void Execute();
    }

    /// <summary>
    /// An object whose commands appear in the manager's toolbar.
    /// </summary>
    public interface IToolbarClient
    {
        /// <summary>Gets the client identifier.</summary>
        string ToolbarClientID { get; }

        /// <summary>Gets the client's commands.</summary>
        IEnumerable<ICommand> Commands { get; }

        /// <summary>Gets the order of the client's command group in the toolbar.</summary>
        int GroupOrderBase { get; }

        /// <summary>Gets or sets a flag that indicates if the toolbar must show the commands anew.</summary>
        bool IsChanged { get; set; }
    }

    /// <summary>
    /// A toolbar that shows the commands of toolbar clients.
    /// </summary>
    public interface IToolbarControl
    {
        /// <summary>Shows the clients' commands anew.</summary>
        void Invalidate();
    }

    /// <summary>
    /// Base of a toolbar client's settings: gives the client's commands and group order.
    /// </summary>
    public abstract class OlapToolbarSettings : IToolbarClient
    {
        private object owner;
        private bool isChanged;

        /// <summary>
        /// Initializes a new instance of the OlapToolbarSettings class.
        /// </summary>
        /// <param name="owner">Owner of the settings.</param>
        protected OlapToolbarSettings(object owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Gets the owner of the settings.
        /// </summary>
        public object Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Marks the settings changed, so that the toolbar shows the commands anew.
        /// </summary>
        public void Invalidate()
        {
            this.isChanged = true;
        }

        /// <summary>
        /// Gets the order of the command group in the toolbar.
        /// </summary>
        protected abstract int GetDefaultOrderBase();

        /// <summary>
        /// Gets the commands of the client.
        /// </summary>
        protected abstract IList<ICommand> GetEmbededCommands();

        string IToolbarClient.ToolbarClientID
        {
            get { return this.GetType().FullName; }
        }

        IEnumerable<ICommand> IToolbarClient.Commands
        {
            get { return this.GetEmbededCommands(); }
        }

        int IToolbarClient.GroupOrderBase
        {
            get { return this.GetDefaultOrderBase(); }
        }

        bool IToolbarClient.IsChanged
        {
            get { return this.isChanged; }
            set { this.isChanged = value; }
        }
    }

    /// <summary>
    /// A toolbar command that calls a handler with its name when executed.
    /// </summary>
    public class OlapToolbarCommand : ICommand
    {
        /// <summary>
        /// Represents the method that executes a command by its name.
        /// </summary>
        public delegate void ExecuteCommandHandler(string name);

        private ExecuteCommandHandler handler;
        private string name;
        private Image image;
        private string text;
        private string description;
        private object parent;
        private bool toggled;

        /// <summary>
        /// Initializes a new instance of the OlapToolbarCommand class.
        /// </summary>
        public OlapToolbarCommand(ExecuteCommandHandler handler, string name, Image image, string text, string description)
        {
            this.handler = handler;
            this.name = name;
            this.image = image;
            this.text = text;
            this.description = description;
        }

        /// <summary>Gets the button image.</summary>
        public Image Image
        {
            get { return this.image; }
        }

        /// <summary>Gets the button text.</summary>
        public string Text
        {
            get { return this.text; }
        }

        /// <summary>Gets or sets the command description.</summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>Gets or sets the object the command belongs to.</summary>
        public object Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        /// <summary>Gets or sets a flag that indicates if the command is toggled on.</summary>
        public bool Toggled
        {
            get { return this.toggled; }
            set { this.toggled = value; }
        }

        /// <summary>
        /// Calls the command's handler with the command's name.
        /// </summary>
        public void Execute()
        {
            this.handler(this.name);
        }
    }

    /// <summary>
    /// Provides data for the ErrorDetected event.
    /// </summary>
    public class ErrorDetectedEventArgs : EventArgs
    {
        private Exception errorException;
        private bool handled;

        /// <summary>
        /// Initializes a new instance of the ErrorDetectedEventArgs class.
        /// </summary>
        public ErrorDetectedEventArgs(Exception errorException)
        {
            this.errorException = errorException;
        }

        /// <summary>Gets the error.</summary>
        public Exception ErrorException
        {
            get { return this.errorException; }
        }

        /// <summary>Gets or sets a flag that indicates if the error has been reported.</summary>
        public bool Handled
        {
            get { return this.handled; }
            set { this.handled = value; }
        }
    }

    /// <summary>
    /// Switches the localization of the manager's controls.
    /// </summary>
    public class LocalizationManager
    {
        private bool enabled;

        /// <summary>Gets or sets a flag that indicates if localization is on.</summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }
    }

    /// <summary>
    /// The texts that the manager's controls show when localization is on.
    /// </summary>
    public class LocalizableStrings
    {
        private string axisTitle = OlapManager.AxisTypeKeyword + " Axis";
        private string cubeDimensionBrowserTitle = "Cube Dimension Browser";
        private string cubeSelectorTitle = "Cube Selector";
        private string chartCaption = "Chart";
        private string gridCaption = "Grid";

        /// <summary>Gets or sets the title of an axis builder; it may hold the axis type keyword.</summary>
        public string AxisTitle
        {
            get { return this.axisTitle; }
            set { this.axisTitle = value; }
        }

        /// <summary>Gets or sets the title of the dimension browser.</summary>
        public string CubeDimensionBrowserTitle
        {
            get { return this.cubeDimensionBrowserTitle; }
            set { this.cubeDimensionBrowserTitle = value; }
        }

        /// <summary>Gets or sets the title of the cube selector.</summary>
        public string CubeSelectorTitle
        {
            get { return this.cubeSelectorTitle; }
            set { this.cubeSelectorTitle = value; }
        }

        /// <summary>Gets or sets the caption of the chart view.</summary>
        public string ChartCaption
        {
            get { return this.chartCaption; }
            set { this.chartCaption = value; }
        }

        /// <summary>Gets or sets the caption of the grid view.</summary>
        public string GridCaption
        {
            get { return this.gridCaption; }
            set { this.gridCaption = value; }
        }
    }

    /// <summary>
    /// Stand-in OLAP manager: holds the data provider, the toolbar clients and the localization
    /// settings, and reports new cell sets and errors.
    /// </summary>
    public class OlapManager : Component
    {
        /// <summary>
        /// The keyword that ReplaceLocalizationKeywords replaces with the axis type's name.
        /// </summary>
        public const string AxisTypeKeyword = "#AXISTYPE";

        private IDataProvider dataProvider;
        private List<IToolbarClient> toolbarClients = new List<IToolbarClient>();
        private LocalizationManager localizationManager = new LocalizationManager();
        private LocalizableStrings localizableStrings = new LocalizableStrings();

        /// <summary>
        /// Represents the method that handles the CellSetChanged event.
        /// </summary>
        public delegate void CellSetChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Represents the method that handles the ErrorDetected event.
        /// </summary>
        public delegate void ErrorDetectedEventHandler(object sender, ErrorDetectedEventArgs e);

        /// <summary>
        /// Occurs when a new cell set has been retrieved.
        /// </summary>
        public event CellSetChangedEventHandler CellSetChanged;

        /// <summary>
        /// Occurs when an error is detected.
        /// </summary>
        public event ErrorDetectedEventHandler ErrorDetected;

        /// <summary>
        /// Initializes a new instance of the OlapManager class and adds it to the container.
        /// </summary>
        public OlapManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Gets or sets the data provider.</summary>
        public IDataProvider DataProvider
        {
            get { return this.dataProvider; }
            set { this.dataProvider = value; }
        }

        /// <summary>Gets the localization settings.</summary>
        public LocalizationManager LocalizationManager
        {
            get { return this.localizationManager; }
        }

        /// <summary>Gets the localizable strings.</summary>
        public LocalizableStrings LocalizableStrings
        {
            get { return this.localizableStrings; }
        }

        internal IList<IToolbarClient> ToolbarClients
        {
            get { return this.toolbarClients; }
        }

        /// <summary>
        /// Adds a client whose commands the toolbar shows, marked changed so the toolbar takes it up.
        /// </summary>
        public void RegisterToolbarClient(IToolbarClient client)
        {
            this.toolbarClients.Add(client);
            client.IsChanged = true;
        }

        /// <summary>
        /// Puts the axis type's name in place of the axis type keyword in the text.
        /// </summary>
        public string ReplaceLocalizationKeywords(string text, DataAxisType axisType)
        {
            return text.Replace(AxisTypeKeyword, axisType.ToString());
        }

        /// <summary>
        /// Retrieves the data: reports an error without a data provider, else a new cell set.
        /// </summary>
        public void ShowData()
        {
            if (this.dataProvider == null)
            {
                if (this.ErrorDetected != null)
                    this.ErrorDetected(this, new ErrorDetectedEventArgs(new InvalidOperationException("No data provider is set.")));
            }
            else if (this.CellSetChanged != null)
            {
                this.CellSetChanged(this, EventArgs.Empty);
            }
        }
    }
}
