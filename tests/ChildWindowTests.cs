/*
 * Drives the program's secondary windows (welcome, about, registration, update check and settings)
 * through their private button and menu handlers. It checks the text those windows show, the
 * addresses they ask to open and the files they leave behind. Every test calls start on the
 * AppTest base first, which supplies main and the click, get and set helpers; windows opened from
 * the menu are fetched through child. The update tests must call startSite before the window opens
 * and stopSite after it. Settings carry over from one start to the next through the .conf file
 * that closing writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SimpliFileLibrary;
using Xunit;

public class ChildWindowTests : AppTest
{
    /// <summary>
    /// Clicks the named menu handler, checks that the click hid the menu panel, then reads the main
    /// form's "child" member and casts it; a wrong T throws InvalidCastException rather than
    /// failing an assertion.
    /// </summary>
    private T child<T>(string menuHandler) where T : Form
    {
        click(this.main, menuHandler);
        Assert.False(this.main.menuPanel.Visible);
        return (T) get<Form>(this.main, "child");
    }

    [Fact]
    public void welcomeAtStartBuysRegistersAndContinues()
    {
        this.start();
        // Single fails the test unless exactly one welcome window is owned by the main form.
        Welcome welcome = this.main.OwnedForms.OfType<Welcome>().Single();
        Assert.True(welcome.Visible);
        // All label texts are joined, so each Contains check passes whichever label holds the
        // phrase.
        string text = string.Join(" ", welcome.Controls.OfType<Label>().Select(label => label.Text));
        Assert.Contains("unregistered", text);
        Assert.Contains("Split and Merge 1.6.0", text);
        Assert.Contains("$14.95", text);
        // A fresh start counts as the first use, as startCreatesConfigAndCountsUses also shows.
        Assert.Contains("used it 1 time(s)", text);
        click(welcome, "buyButton_Click");
        Assert.Equal(new[] { "http://www.filetools.example" }, this.openedUrls());
        click(welcome, "registerButton_Click");
        // The registration window is not owned by the welcome window, so it is found among the
        // application's open forms.
        Assert.True(Application.OpenForms.OfType<Registration>().Single().Visible);
        click(welcome, "continueButton_Click");
        // Continue disposes the welcome window rather than only hiding it.
        Assert.True(welcome.IsDisposed);
    }

    [Fact]
    public void aboutShowsProductAndCloses()
    {
        this.start();
        About about = this.child<About>("aboutMenuButton_Click");
        // Lines are separated by \n, with a blank line after the product line.
        Assert.Equal("Split and Merge 1.6.0\n\nCopyright (c) 2004\nhttp://www.filetools.example", about.infoLabel.Text);
        click(about, "closeButton_Click");
        Assert.True(about.IsDisposed);
    }

    [Fact]
    public void registrationRefusesEveryKeyAndStoresNothing()
    {
        this.start();
        Registration registration = this.child<Registration>("registrationMenuButton_Click");
        registration.nameTextBox.Text = "A. User";
        click(registration, "registerButton_Click");
        // With the key field empty, the status asks for both fields before any key is checked.
        Assert.StartsWith("Please enter both", registration.statusLabel.Text);
        registration.keyTextBox.Text = "1234-5678-9ABC";
        click(registration, "registerButton_Click");
        Assert.Equal("The registration key is not valid for this name.", registration.statusLabel.Text);
        // A refused key writes no .reg file and leaves Reg.getRegistered false for the program's
        // name.
        Assert.False(File.Exists(this.path("Split and Merge.reg")));
        Assert.False(Reg.getRegistered(Info.getProgName()));
    }

    [Fact]
    public void updatesFromMenuAskTheSite()
    {
        this.start();
        // The window compares the version served by the site with the running 1.6.0 and shows the
        // download button only when the site's version is newer.
        this.startSite("1.7.0");
        Update update = this.child<Update>("updatesMenuButton_Click");
        Assert.Equal("A newer version, 1.7.0, is available. You have version 1.6.0.", update.statusLabel.Text);
        Assert.True(update.downloadButton.Visible);
        click(update, "downloadButton_Click");
        Assert.Equal(new[] { "http://www.filetools.example" }, this.openedUrls());
        this.stopSite();
        this.startSite("1.6.0");
        // Each menu click opens a new Update window, which reads whatever the site serves at that
        // moment.
        update = this.child<Update>("updatesMenuButton_Click");
        Assert.Equal("You have the newest version, 1.6.0.", update.statusLabel.Text);
        Assert.False(update.downloadButton.Visible);
        this.stopSite();
        // No site is running here, so the status reports that the site could not be reached.
        update = this.child<Update>("updatesMenuButton_Click");
        Assert.StartsWith("The update site could not be reached.", update.statusLabel.Text);
    }

    [Fact]
    public void settingsAreSavedAndSurviveClose()
    {
        this.start();
        Settings settings = this.child<Settings>("settingsMenuButton_Click");
        Assert.True(settings.showToolTipsCheckbox.Checked);
        settings.autoUpdateCheckbox.Checked = true;
        settings.showToolTipsCheckbox.Checked = false;
        settings.logResultsCheckbox.Checked = true;
        click(settings, "saveButton_Click");
        // Closing the main window writes each setting as a name=true or name=false line.
        click(this.main, "closeButton_Click");
        string[] conf = File.ReadAllLines(this.path("Simpli-File Split and Merge.conf"));
        Assert.Contains("autoUpdate=true", conf);
        Assert.Contains("showToolTips=false", conf);
        Assert.Contains("logResults=true", conf);
        this.start();
        settings = this.child<Settings>("settingsMenuButton_Click");
        Assert.True(settings.autoUpdateCheckbox.Checked);
        Assert.False(settings.showToolTipsCheckbox.Checked);
        // Only registered copies honour them.
        Assert.False(get<bool>(this.main, "logResults"));
    }

    [Fact]
    public void helpPurchaseAndSuggestionsOpenTheirAddresses()
    {
        this.start();
        click(this.main, "helpMenuButton_Click");
        click(this.main, "purchaseMenuButton_Click");
        click(this.main, "suggestionsMenuButton_Click");
        // The three addresses are sorted before the comparison, so the check does not depend on
        // the order in which they were recorded.
        string[] urls = this.openedUrls(3);
        Array.Sort(urls);
        Assert.Equal(new[] { "http://www.filetools.example", "http://www.filetools.example/catalog/contact_us.php?product_id=1", "http://www.filetools.example/catalog/help.php" }, urls);
    }

    [Fact]
    public void autoUpdateShowsOnlyANewerVersion()
    {
        this.start();
        DataList dataList = get<DataList>(this.main, "dataList");
        this.startSite("1.6.0");
        // The window is built directly with the main form's data list; a matching version leaves
        // it hidden.
        Update update = new Update(dataList, true);
        update.getVersion();
        Assert.False(update.Visible);
        this.stopSite();
        // 1.10.0 must rank above 1.6.0, so versions are compared part by part as numbers; a plain
        // text comparison would put "1.10.0" first.
        this.startSite("1.10.0");
        update.getVersion();
        Assert.True(update.Visible);
    }

    [Fact]
    public void registeredOptionsLogResultsAndToolTips()
    {
        this.write("a.txt", "1\n2\n");
        this.write("b.txt", "3\n");
        this.start();
        set(this.main, "logResults", true);
        this.addFolder(this.input);
        this.chooseOutput(this.path("out.txt"));
        // The default mode merges, and the second click splits once the split radio is checked;
        // each run appends one line to the .logs file.
        click(this.main, "processButton_Click");
        this.main.splitRadio.Checked = true;
        click(this.main, "processButton_Click");
        string[] log = File.ReadAllLines(this.path("Simpli-File Split and Merge.logs"));
        Assert.Equal(2, log.Length);
        Assert.Contains(": Created \"" + this.path("out.txt") + "\" by merging 2 file(s): ", log[0]);
        // A split is logged with the out*.txt pattern and the number of files it created.
        Assert.Contains(": Created \"" + this.path("out*.txt") + "\" (2 new file(s)) by splitting 2 file(s): ", log[1]);
        set(this.main, "enableToolTips", false);
        this.main.toolTip.Active = false;
        // With enableToolTips false, the timer tick leaves the inactive tool tip inactive.
        click(this.main, "toolTipTimer_Tick");
        Assert.False(this.main.toolTip.Active);
    }
}
