using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace CSharpFunctionFinder.Properties
{
    /// <summary>
    /// User settings, saved to user.config and loaded again on the next run
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        #region Attributes

        #region General

        private static readonly Settings _default = (Settings)Synchronized(new Settings());

        #endregion General

        #endregion Attributes

        #region Properties

        #region Accessors

        #region Read-Only

        /// <summary>
        /// Gets the settings shared by the whole program.
        /// </summary>
        public static Settings Default
        {
            get { return _default; }
        }

        #endregion Read-Only

        #region Read-Write

        /// <summary>
        /// Gets or sets the folders that are scanned; null until a folder is first saved.
        /// </summary>
        [UserScopedSetting]
        public StringCollection Repos
        {
            get { return (StringCollection)this["Repos"]; }
            set { this["Repos"] = value; }
        }

        /// <summary>
        /// Gets or sets the search delay in milliseconds.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("300")]
        public int UpdateDelay
        {
            get { return (int)this["UpdateDelay"]; }
            set { this["UpdateDelay"] = value; }
        }

        /// <summary>
        /// Gets or sets the search box's auto complete mode.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("SuggestAppend")]
        public AutoCompleteMode TextBoxAutoCompleteMode
        {
            get { return (AutoCompleteMode)this["TextBoxAutoCompleteMode"]; }
            set { this["TextBoxAutoCompleteMode"] = value; }
        }

        /// <summary>
        /// Gets or sets the code box's font.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Consolas, 12.75pt")]
        public Font CodeBoxFont
        {
            get { return (Font)this["CodeBoxFont"]; }
            set { this["CodeBoxFont"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether event handlers are left out.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ExcludeEvents
        {
            get { return (bool)this["ExcludeEvents"]; }
            set { this["ExcludeEvents"] = value; }
        }

        /// <summary>
        /// Gets or sets the last search term.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string LastSearchTerm
        {
            get { return (string)this["LastSearchTerm"]; }
            set { this["LastSearchTerm"] = value; }
        }

        /// <summary>
        /// Gets or sets the main window's size; empty until one is saved.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Size FormSize
        {
            get { return (Size)this["FormSize"]; }
            set { this["FormSize"] = value; }
        }

        /// <summary>
        /// Gets or sets which repeats the scan drops: 0 none, 1 name, 2 code, 3 name and parameters.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int FunctionFilterIndex
        {
            get { return (int)this["FunctionFilterIndex"]; }
            set { this["FunctionFilterIndex"] = value; }
        }

        /// <summary>
        /// Gets or sets how many methods a search shows at most.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("100")]
        public int MaxDisplayedResults
        {
            get { return (int)this["MaxDisplayedResults"]; }
            set { this["MaxDisplayedResults"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a method's /// comment lines are part of its code.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IncudeComments
        {
            get { return (bool)this["IncudeComments"]; }
            set { this["IncudeComments"] = value; }
        }

        #endregion Read-Write

        #endregion Accessors

        #endregion Properties
    }
}
