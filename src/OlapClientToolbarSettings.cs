using System.Collections.Generic;
using System.Drawing.Design;
using Dundas.Olap.Manager;
using System.ComponentModel;

namespace Dundas.Olap.WinClient
{
    /// <summary>
    /// Represents the OlapClient's toolbar customization. Allow to control the visibility of the defaults commands plus the adding and removal of new commands.
    /// </summary>
    public class OlapClientToolbarSettings : OlapToolbarSettings
    {
        #region Private fields
        private OlapToolbarCommand _maximizeCommand;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the OlapClientToolbarSettings class.
        /// </summary>
        /// <param name="owner">Owner of the OlapClientToolbarSettings instance.</param>
        public OlapClientToolbarSettings(OlapClient owner)
            : base(owner)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets integer representing the default command order value.
        /// </summary>
        /// <returns></returns>
        protected override int GetDefaultOrderBase()
        {
            return 400;
        }

        /// <summary>
        /// Gets the list of Olap embeded commands without any pre or post custom commands (id maximize, set chart type ...).
        /// </summary>
        /// <returns></returns>
        protected override IList<ICommand> GetEmbededCommands()
        {
            // A new list is built on each call, but it always holds the same cached Maximize
            // instance.
            List<ICommand> embeded = new List<ICommand>();

            embeded.Add(Maximize);

            return embeded;
        }

        #endregion

        #region Properties
        private OlapClient GetOwnerClient()
        {
            // Returns null if the owner is not an OlapClient, which would fail at the image lookup
            // and in the toggle.
            return Owner as OlapClient;
        }
        /// <summary>
        /// Gets the maximize command which appears into OlapToolbar.
        /// </summary>
        [NotifyParentProperty(true)]
        [Category("Olap Toolbar"), Description("Gets or sets the maximize command which appears into OlapToolbar.")]
        public OlapToolbarCommand Maximize
        {
            get
            {
                // Created on first read and cached, so every read and the embedded command list
                // share one instance; the owner must already have an image list holding at least
                // one image by then.
                if (_maximizeCommand == null)
                {
                    _maximizeCommand = new OlapToolbarCommand(OlapToolbarCommand_ExecuteMaximizeCommand,
                        "MaximizeCommand", GetOwnerClient().imageList.Images[0], "Maximize", "Maximize_Desc");
                    // Parenting to the owner ties the command to this client rather than to the
                    // settings object.
                    _maximizeCommand.Parent = Owner;
                }

                return _maximizeCommand;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The command name passed in is ignored; every execution only toggles the owner between
        /// normal and maximized size.
        /// </summary>
        private void OlapToolbarCommand_ExecuteMaximizeCommand(string name)
        {
            GetOwnerClient().ToggleMaximize();
        }

        #endregion
    }
}
