/*
 * Shows the product, price and use count from a DataList. Its buttons open the website, open a
 * Registration window or close this window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Shown at every start of an unregistered copy: the product, its price and use count, and
    /// buttons to buy, to register and to continue.
    /// </summary>
    public class Welcome : Form
    {
        private DataList dataList;
        private IContainer components;
        private ToolTip toolTip;
        private Label infoLabel;
        public PictureBox buyButton;
        public PictureBox registerButton;
        public PictureBox continueButton;

        public Welcome(DataList dataList)
        {
            this.dataList = dataList;
            this.InitializeComponent();
        }

        private void buyButton_Click(object sender, EventArgs e)
        {
            OpenURL.openBrowser(Info.getWebsite());
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            // Each click opens a new Registration that is not modal, so several can be open at
            // once, and this window stays open behind them.
            new Registration(this.dataList, false).Show();
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
            this.infoLabel = new Label();
            this.buyButton = new PictureBox();
            this.registerButton = new PictureBox();
            this.continueButton = new PictureBox();
            this.infoLabel.Location = new Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new Size(300, 120);
            this.infoLabel.Text = "Welcome to " + this.dataList.getProgName() + " " + this.dataList.getProgVersion() + ".\n\nThis copy is unregistered. You have used it " + this.dataList.getNumUses() + " time(s).\n\nRegister it for " + this.dataList.getPrice() + " to support its development.";
            ButtonImages.attach(this.buyButton, this.dataList.getWelcomeButtonImageList(), 0);
            this.buyButton.Location = new Point(63, 140);
            this.buyButton.Name = "buyButton";
            this.toolTip.SetToolTip(this.buyButton, "Buy " + this.dataList.getProgName() + " for " + this.dataList.getPrice());
            this.buyButton.Click += new EventHandler(this.buyButton_Click);
            ButtonImages.attach(this.registerButton, this.dataList.getWelcomeButtonImageList(), 3);
            this.registerButton.Location = new Point(63, 170);
            this.registerButton.Name = "registerButton";
            this.toolTip.SetToolTip(this.registerButton, "Enter your name and registration key");
            this.registerButton.Click += new EventHandler(this.registerButton_Click);
            ButtonImages.attach(this.continueButton, this.dataList.getWelcomeButtonImageList(), 6);
            this.continueButton.Location = new Point(63, 200);
            this.continueButton.Name = "continueButton";
            this.toolTip.SetToolTip(this.continueButton, "Continue to " + this.dataList.getProgName());
            this.continueButton.Click += new EventHandler(this.continueButton_Click);
            this.BackColor = this.dataList.getBackColor();
            this.ForeColor = this.dataList.getForeColor();
            this.ClientSize = new Size(324, 236);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.buyButton);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.continueButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = this.dataList.getIcon();
            this.Name = "Welcome";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Welcome - " + this.dataList.getProgName();
        }
    }
}
