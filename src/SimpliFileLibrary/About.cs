/*
 * Builds a fixed-size dialog. Its label joins the product name and version from a DataList, the
 * build year given by the caller and the website from Info. Its one button closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Name, version, copyright year and website of the product.
    /// </summary>
    public class About : Form
    {
        private DataList dataList;
        private string buildYear;
        private IContainer components;
        private ToolTip toolTip;
        public Label infoLabel;
        public PictureBox closeButton;

        /// <summary>
        /// dataList must already be filled by setAll, because InitializeComponent reads it at once.
        /// </summary>
        public About(DataList dataList, string buildYear)
        {
            this.dataList = dataList;
            this.buildYear = buildYear;
            this.InitializeComponent();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
            this.infoLabel = new Label();
            this.closeButton = new PictureBox();
            this.infoLabel.Location = new Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new Size(260, 80);
            this.infoLabel.Text = this.dataList.getProgName() + " " + this.dataList.getProgVersion() + "\n\nCopyright (c) " + this.buildYear + "\n" + Info.getWebsite();
            ButtonImages.attach(this.closeButton, this.dataList.getSmallButtonImageList(), 0);
            this.closeButton.Location = new Point(105, 100);
            this.closeButton.Name = "closeButton";
            this.toolTip.SetToolTip(this.closeButton, "Close");
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.BackColor = this.dataList.getBackColor();
            this.ForeColor = this.dataList.getForeColor();
            this.ClientSize = new Size(284, 132);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = this.dataList.getIcon();
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About - " + this.dataList.getProgName();
        }
    }
}
