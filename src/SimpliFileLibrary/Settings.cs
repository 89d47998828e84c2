/*
 * Edits three true/false options in the config file under programDirectory. The constructor builds
 * the controls first and then sets each checkbox from the matching field in the file. The save
 * handler reads the file again and replaces the three values with Functions.setConfValue. It then
 * writes every line back through PrintFile and closes. The parent must be a Main, because the
 * constructor casts it and takes its image list, back colour and icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SimpliFileLibrary
{
    /// <summary>
    /// The options autoUpdate, showToolTips and logResults, read from and saved to the config file
    /// in programDirectory. Other lines of the file are kept.
    /// </summary>
    public class Settings : Form
    {
        private string configFile;
        private IContainer components;
        private ToolTip toolTip;
        private Label noteLabel;
        public CheckBox autoUpdateCheckbox;
        public CheckBox showToolTipsCheckbox;
        public CheckBox logResultsCheckbox;
        public PictureBox saveButton;
        public PictureBox closeButton;

        public Settings(Form parent, string programDirectory)
        {
            // This is plain concatenation, so programDirectory must end with a path separator.
            this.configFile = programDirectory + Info.getConfigFile();
            // This must come before the loop below, which sets checkboxes that InitializeComponent
            // creates.
            this.InitializeComponent((Main) parent);
            java.util.Vector conf = ReadFile.readFile(this.configFile);
            for (int i = 0; i < conf.size(); i++)
            {
                string field = Functions.getConfField(conf.elementAt(i).ToString());
                // Any value other than "true" unchecks the box. A field missing from the file
                // keeps its default from InitializeComponent, where only showToolTips starts
                // checked.
                bool value = Convert.stringToBoolean(Functions.getConfValue(conf.elementAt(i).ToString()));
                if (field == "autoUpdate")
                {
                    this.autoUpdateCheckbox.Checked = value;
                }
                else if (field == "showToolTips")
                {
                    this.showToolTipsCheckbox.Checked = value;
                }
                else if (field == "logResults")
                {
                    this.logResultsCheckbox.Checked = value;
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The file is read again at save time, so its current lines are the ones kept, not a
            // copy taken when the window opened.
            java.util.Vector conf = ReadFile.readFile(this.configFile);
            conf = Functions.setConfValue(conf, "autoUpdate", this.autoUpdateCheckbox.Checked ? "true" : "false");
            conf = Functions.setConfValue(conf, "showToolTips", this.showToolTipsCheckbox.Checked ? "true" : "false");
            conf = Functions.setConfValue(conf, "logResults", this.logResultsCheckbox.Checked ? "true" : "false");
            // makePrinter, the println calls and close run in this order, writing one line for
            // each Vector entry.
            PrintFile.makePrinter(this.configFile);
            for (int i = 0; i < conf.size(); i++)
            {
                PrintFile.println(conf.elementAt(i).ToString());
            }
            PrintFile.close();
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent(Main parent)
        {
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
            this.noteLabel = new Label();
            this.autoUpdateCheckbox = new CheckBox();
            this.showToolTipsCheckbox = new CheckBox();
            this.logResultsCheckbox = new CheckBox();
            this.saveButton = new PictureBox();
            this.closeButton = new PictureBox();
            this.autoUpdateCheckbox.Location = new Point(12, 12);
            this.autoUpdateCheckbox.Name = "autoUpdateCheckbox";
            this.autoUpdateCheckbox.Size = new Size(260, 20);
            this.autoUpdateCheckbox.Text = "Check for updates at start";
            this.showToolTipsCheckbox.Checked = true;
            this.showToolTipsCheckbox.Location = new Point(12, 36);
            this.showToolTipsCheckbox.Name = "showToolTipsCheckbox";
            this.showToolTipsCheckbox.Size = new Size(260, 20);
            this.showToolTipsCheckbox.Text = "Show tool tips";
            this.logResultsCheckbox.Location = new Point(12, 60);
            this.logResultsCheckbox.Name = "logResultsCheckbox";
            this.logResultsCheckbox.Size = new Size(260, 20);
            this.logResultsCheckbox.Text = "Log every merge and split";
            this.toolTip.SetToolTip(this.logResultsCheckbox, "Each result is added to " + Info.getLogFile() + " in the working folder");
            this.noteLabel.Location = new Point(12, 86);
            this.noteLabel.Size = new Size(263, 30);
            this.noteLabel.Text = "These options take effect at the next start of a registered copy.";
            ButtonImages.attach(this.saveButton, parent.childSmallButtonImageList, 3);
            this.saveButton.Location = new Point(65, 120);
            this.saveButton.Name = "saveButton";
            this.toolTip.SetToolTip(this.saveButton, "Save the settings");
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            ButtonImages.attach(this.closeButton, parent.childSmallButtonImageList, 0);
            this.closeButton.Location = new Point(175, 120);
            this.closeButton.Name = "closeButton";
            this.toolTip.SetToolTip(this.closeButton, "Close without saving");
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.BackColor = parent.mainPanel.BackColor;
            this.ClientSize = new Size(288, 153);
            this.Controls.Add(this.autoUpdateCheckbox);
            this.Controls.Add(this.showToolTipsCheckbox);
            this.Controls.Add(this.logResultsCheckbox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = parent.Icon;
            this.Name = "Settings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Settings - " + Info.getProgName();
        }
    }
}
