/*
 * Lets a user enter a name and a key. The register handler trims both and rejects an empty one. It
 * then checks the pair with KeyCheck.isValid for this product and only after that saves it with
 * Reg.writeData. Every outcome is reported in statusLabel, and the window stays open until it is
 * closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Asks for a name and a registration key and hands them to the licence check; only a key
    /// that the check accepts is stored.
    /// </summary>
    public class Registration : Form
    {
        private DataList dataList;
        private IContainer components;
        private ToolTip toolTip;
        private Label nameLabel;
        private Label keyLabel;
        public TextBox nameTextBox;
        public TextBox keyTextBox;
        public Label statusLabel;
        public PictureBox registerButton;
        public PictureBox closeButton;

        public Registration(DataList dataList, bool flag)
        {
            this.dataList = dataList;
            this.InitializeComponent();
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            // Trimming makes a field of spaces count as empty and keeps stray spaces out of both
            // the check and the saved data.
            string name = this.nameTextBox.Text.Trim();
            string key = this.keyTextBox.Text.Trim();
            if (name == "" || key == "")
            {
                this.statusLabel.Text = "Please enter both your name and your registration key.";
            }
            else if (!KeyCheck.isValid(this.dataList.getProgName(), name, key))
            {
                this.statusLabel.Text = "The registration key is not valid for this name.";
            }
            else
            {
                // Only the saved data changes here; DataList and the open windows stay as they
                // were, which is why the message asks for a restart.
                Reg.writeData(this.dataList.getProgName(), name, key);
                this.statusLabel.Text = "Thank you for registering. Please restart the program.";
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
            this.nameLabel = new Label();
            this.keyLabel = new Label();
            this.nameTextBox = new TextBox();
            this.keyTextBox = new TextBox();
            this.statusLabel = new Label();
            this.registerButton = new PictureBox();
            this.closeButton = new PictureBox();
            this.nameLabel.Location = new Point(12, 15);
            this.nameLabel.Size = new Size(50, 20);
            this.nameLabel.Text = "Name:";
            this.keyLabel.Location = new Point(12, 45);
            this.keyLabel.Size = new Size(50, 20);
            this.keyLabel.Text = "Key:";
            this.nameTextBox.Location = new Point(65, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(210, 20);
            this.keyTextBox.Location = new Point(65, 42);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new Size(210, 20);
            this.statusLabel.Location = new Point(12, 72);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(263, 32);
            this.statusLabel.Text = "Enter the name and key you received with your purchase.";
            ButtonImages.attach(this.registerButton, this.dataList.getLargeButtonImageList(), 0);
            this.registerButton.Location = new Point(65, 110);
            this.registerButton.Name = "registerButton";
            this.toolTip.SetToolTip(this.registerButton, "Register");
            this.registerButton.Click += new EventHandler(this.registerButton_Click);
            ButtonImages.attach(this.closeButton, this.dataList.getSmallButtonImageList(), 0);
            this.closeButton.Location = new Point(175, 110);
            this.closeButton.Name = "closeButton";
            this.toolTip.SetToolTip(this.closeButton, "Close");
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.BackColor = this.dataList.getBackColor();
            this.ForeColor = this.dataList.getForeColor();
            this.ClientSize = new Size(288, 143);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = this.dataList.getIcon();
            this.Name = "Registration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registration - " + this.dataList.getProgName();
        }
    }
}
