/*
 * Fetches the newest version number for the product ID from the website, parses it as a Version
 * and compares it with the DataList version. When built from the menu (auto false), it checks at
 * once and reports either result in statusLabel. When built with auto true, it waits for
 * getVersion to be called and shows itself only if a newer version exists. A newer version also
 * reveals the download button, which opens the website.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Asks the product's website for its newest version and compares it with the running one.
    /// From the menu the window shows the answer; at start (auto) it shows only a newer version.
    /// </summary>
    public class Update : Form
    {
        private DataList dataList;
        private bool auto;
        private IContainer components;
        private ToolTip toolTip;
        public Label statusLabel;
        public PictureBox downloadButton;
        public PictureBox closeButton;

        public Update(DataList dataList, bool auto)
        {
            this.dataList = dataList;
            this.auto = auto;
            this.InitializeComponent();
            if (!auto)
            {
                this.getVersion();
            }
        }

        public void getVersion()
        {
            Version newest;
            try
            {
                // DownloadString blocks until the site answers. A network failure, or an answer
                // that is not a version string, ends in the catch below.
                string answer = new WebClient().DownloadString(Info.getWebsite() + "/catalog/version.php?product_id=" + this.dataList.getProgID());
                newest = new Version(answer.Trim());
            }
            catch (Exception)
            {
                this.statusLabel.Text = "The update site could not be reached. Please try again later.";
                return;
            }
            // Version compares part by part, so 1.10 counts as newer than 1.9 even though the text
            // sorts lower.
            if (newest > new Version(this.dataList.getProgVersion()))
            {
                this.statusLabel.Text = "A newer version, " + newest + ", is available. You have version " + this.dataList.getProgVersion() + ".";
                this.downloadButton.Visible = true;
                if (this.auto)
                {
                    this.Show();
                }
            }
            else
            {
                this.statusLabel.Text = "You have the newest version, " + this.dataList.getProgVersion() + ".";
            }
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            OpenURL.openBrowser(Info.getWebsite());
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
            this.statusLabel = new Label();
            this.downloadButton = new PictureBox();
            this.closeButton = new PictureBox();
            this.statusLabel.Location = new Point(12, 12);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(263, 50);
            this.statusLabel.Text = "Looking for a newer version...";
            ButtonImages.attach(this.downloadButton, this.dataList.getLargeButtonImageList(), 3);
            this.downloadButton.Location = new Point(65, 70);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Visible = false;
            this.toolTip.SetToolTip(this.downloadButton, "Get the newest version from " + Info.getWebsite());
            this.downloadButton.Click += new EventHandler(this.downloadButton_Click);
            ButtonImages.attach(this.closeButton, this.dataList.getSmallButtonImageList(), 0);
            this.closeButton.Location = new Point(175, 70);
            this.closeButton.Name = "closeButton";
            this.toolTip.SetToolTip(this.closeButton, "Close");
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.BackColor = this.dataList.getBackColor();
            this.ForeColor = this.dataList.getForeColor();
            this.ClientSize = new Size(288, 103);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = this.dataList.getIcon();
            this.Name = "Update";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Updates - " + this.dataList.getProgName();
        }
    }
}
