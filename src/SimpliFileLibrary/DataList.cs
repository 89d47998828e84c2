/*
 * Holds the product details, use count, colours, icon and three button image lists that the child
 * windows read through its getters. setAll fills everything in one call. It must run before any
 * About, Registration, Update or Welcome is built, because their InitializeComponent reads these
 * values straight away. Afterwards only the use count can change, through setNumUses.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SimpliFileLibrary
{
    /// <summary>
    /// What the main window hands over to its child windows: product details, the use count,
    /// colours, icon and button image lists.
    /// </summary>
    public class DataList
    {
        private string progName;
        private string progID;
        private string progVersion;
        private string price;
        /// <summary>
        /// Welcome reads this only while building its label, so a later setNumUses does not change
        /// a Welcome that is already open.
        /// </summary>
        private int numUses;
        private Color foreColor;
        private Color backColor;
        private Icon icon;
        /// <summary>
        /// About, Registration and Update pass index 0 of this list to ButtonImages.attach for
        /// their close buttons.
        /// </summary>
        private ImageList smallButtonImageList;
        private ImageList welcomeButtonImageList;
        private ImageList largeButtonImageList;

        public void setAll(Form form, string progName, string progID, string progVersion, string price, int numUses, Color foreColor, Color backColor, Icon icon, ImageList smallButtonImageList, ImageList welcomeButtonImageList, ImageList largeButtonImageList)
        {
            this.progName = progName;
            this.progID = progID;
            this.progVersion = progVersion;
            this.price = price;
            this.numUses = numUses;
            this.foreColor = foreColor;
            this.backColor = backColor;
            this.icon = icon;
            // The image lists are stored as references, so every window built from this DataList
            // shares the same ImageList objects.
            this.smallButtonImageList = smallButtonImageList;
            this.welcomeButtonImageList = welcomeButtonImageList;
            this.largeButtonImageList = largeButtonImageList;
        }

        public string getProgName() { return this.progName; }
        public string getProgID() { return this.progID; }
        public string getProgVersion() { return this.progVersion; }
        public string getPrice() { return this.price; }
        public int getNumUses() { return this.numUses; }
        public void setNumUses(int numUses) { this.numUses = numUses; }
        public Color getForeColor() { return this.foreColor; }
        public Color getBackColor() { return this.backColor; }
        public Icon getIcon() { return this.icon; }
        public ImageList getSmallButtonImageList() { return this.smallButtonImageList; }
        public ImageList getWelcomeButtonImageList() { return this.welcomeButtonImageList; }
        public ImageList getLargeButtonImageList() { return this.largeButtonImageList; }
    }
}
