using System.ComponentModel;

namespace Syvevia.Framework.NavigationList
{
    /// <summary>
    /// Columndefinition.
    /// </summary>
    public class NavigationListColumn
    {
        #region Members

        /// <summary>
        /// Gets / Sets the name of the column.
        /// </summary>
        [Category("Syvevia.NavigationListColumn"), Description("Name of the Column")]
        public string Name { get; set; }

        /// <summary>
        /// Gets / Sets the header text of the column.
        /// </summary>
        [Category("Syvevia.NavigationListColumn"), Description("Header of the Column")]
        public string Header { get; set; }

        /// <summary>
        /// Gets / Sets the width of the column.
        /// </summary>
        [Category("Syvevia.NavigationListColumn"), Description("Width of the Column")]
        public int Width
        {
            get 
            { 
                return this.width; 
            }
            set 
            { 
                this.width = value; 
            }
        }

        /// <summary>
        /// Gets or sets AutosizeMode.
        /// </summary>
        [Category("Syvevia.NavigationListColumn"), Description("AutosizeMode of the Column")]
        public NavigationListColumnAutosizeMode AutosizeMode
        {
            get 
            { 
                return this.autoSizeMode; 
            }
            set 
            { 
                this.autoSizeMode = value; 
            }
        }

        /// <summary>
        /// Fixed is the default, so Width is used as set unless AutosizeMode is changed.
        /// </summary>
        private NavigationListColumnAutosizeMode autoSizeMode = NavigationListColumnAutosizeMode.Fixed;

        /// <summary>
        /// Only Fixed columns keep this value. For AllCell and Fill columns,
        /// NavigationList.CalcColumnWidth overwrites it on each recalculation.
        /// </summary>
        private int width = 60;

        #endregion
    }
}
