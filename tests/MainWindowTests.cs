/*
 * Drives the main window through loading folders, selecting and deleting entries, sorting,
 * merging, splitting, enabling of the process button and restoring options after a restart. Each
 * test writes input files with write and calls start. It then uses addFolder, chooseOutput and
 * process, and checks names, status and the output files. Private members are read and set through
 * get and set and private handlers are called through click, while mouse calls Control's protected
 * event raisers. Tests that restart expect the config written by closeButton_Click to be read back
 * by the next start.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests : AppTest
{
    [Fact]
    public void startCreatesConfigAndCountsUses()
    {
        this.start();
        Assert.Equal("Simpli-File Split and Merge", this.main.Text);
        Assert.True(File.Exists(this.path("Simpli-File Split and Merge.conf")));
        // The count is 1 after the first start and 2 after a close and restart, so it is kept in
        // the config between runs.
        Assert.Equal(1, get<SimpliFileLibrary.DataList>(this.main, "dataList").getNumUses());
        click(this.main, "closeButton_Click");
        this.start();
        Assert.Equal(2, get<SimpliFileLibrary.DataList>(this.main, "dataList").getNumUses());
    }

    [Fact]
    public void addFolderListsFilesRecursivelyOrNot()
    {
        this.write("a.txt", "12345");
        this.write("sub/b.txt", "1234567");
        this.start();
        this.addFolder(this.input, false);
        Assert.Equal(new[] { "a.txt" }, this.names);
        // The status gives the file count, five spaces, then the total size of the loaded files in
        // parentheses.
        Assert.Equal("1 file(s) successfully loaded to list.     (5 B)", this.status);
        this.addFolder(this.input, true);
        // A second load adds to the list. The first a.txt stays at the front, followed by a.txt
        // and sub/b.txt in either order; the status counts only the new load: 2 files, 5 + 7 = 12
        // B.
        Assert.Equal(new[] { "a.txt", "a.txt", "b.txt" }, this.names.Take(1).Concat(this.names.Skip(1).OrderBy(name => name)).ToArray());
        Assert.Equal("2 file(s) successfully loaded to list.     (12 B)", this.status);
    }

    [Fact]
    public void selectDeleteAndClear()
    {
        string a = this.write("a.txt", "x");
        this.write("b.txt", "yy");
        this.write("c.txt", "zzz");
        this.start();
        this.addFolder(this.input);
        ListBox list = get<ListBox>(this.main, "directoryList");
        list.SelectedIndex = Array.IndexOf(this.names, "a.txt");
        // A single selection shows the full path and size, and also puts the path in the progress
        // label's tool tip.
        Assert.Equal(a + "     (1 B)", this.status);
        Assert.Equal(a, this.main.toolTip.GetToolTip(get<Label>(this.main, "progressText")));
        list.SetSelected(Array.IndexOf(this.names, "c.txt"), true);
        Assert.Equal("2 file(s) selected.", this.status);
        // Selecting a second file switches the status to a count and clears the tool tip.
        Assert.Equal("", this.main.toolTip.GetToolTip(get<Label>(this.main, "progressText")));
        // Delete removes every selected entry at once.
        click(this.main, "directoryList_KeyDown", new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "b.txt" }, this.names);
        Assert.Equal("1 file(s) in list.", this.status);
        click(this.main, "clearButton_Click");
        Assert.Empty(this.names);
        // Clearing empties both the shown names and the vector of paths behind them.
        Assert.Equal(0, get<java.util.Vector>(this.main, "dirList").size());
    }

    [Fact]
    public void chosenOutputLeavesTheList()
    {
        this.write("a.txt", "x");
        string b = this.write("b.txt", "y");
        this.start();
        this.addFolder(this.input);
        // An output file that is also in the list is taken out of it, so a merge never reads its
        // own output.
        this.chooseOutput(b);
        Assert.Equal(new[] { "a.txt" }, this.names);
        Assert.Equal(b, this.main.newFileTextBox.Text);
    }

    [Fact]
    public void sortsByNamePathExtensionAndSize()
    {
        this.write("b.txt", "333");
        this.write("z/a.log", "1");
        this.write("y/c.dat", "22");
        this.start();
        this.addFolder(this.input);
        ComboBox sort = get<ComboBox>(this.main, "sortDropDown");
        // Dropdown index 2i+1 sorts ascending and 2i+2 descending, by name, path, extension and
        // size in turn. By path, b.txt in the root sorts before y/c.dat and z/a.log. By extension
        // the order is dat, log, txt, and by size it is 1, 2, 3 bytes: a, c, b.
        string[][] expected = { new[] { "a.log", "b.txt", "c.dat" }, new[] { "b.txt", "c.dat", "a.log" }, new[] { "c.dat", "a.log", "b.txt" }, new[] { "a.log", "c.dat", "b.txt" } };
        for (int i = 0; i < 4; i++)
        {
            sort.SelectedIndex = 2 * i + 1;
            Assert.Equal(expected[i], this.names);
            sort.SelectedIndex = 2 * i + 2;
            Assert.Equal(expected[i].Reverse(), this.names);
        }
        // The paths move with the names.
        Assert.EndsWith("/b.txt", get<java.util.Vector>(this.main, "dirList").elementAt(0).ToString());
    }

    [Fact]
    public void mergeJoinsEveryLineWithComment()
    {
        this.write("f0.txt", "a\r\nb");
        this.write("f1.txt", "c\n");
        this.start();
        this.addFolder(this.input);
        // Index 1 sorts by name, so f0 is merged before f1.
        get<ComboBox>(this.main, "sortDropDown").SelectedIndex = 1;
        this.main.insertCommentCheckbox.Checked = true;
        this.main.commentTextBox.Text = "--";
        this.chooseOutput(this.path("out.txt"));
        this.process();
        // "a\r\nb" comes out as "a\nb\n", so lines are rejoined with \n. The comment sits between
        // the files with a blank line on each side, and none follows the last file.
        Assert.Equal("a\nb\n\n--\n\nc\n", File.ReadAllText(this.path("out.txt")));
        Assert.Equal("File Merge Completed - 2 file(s) merged to \"out.txt\"", this.status);
    }

    [Fact]
    public void mergeDropsSameTextAndContainedText()
    {
        this.write("f0.txt", "same");
        this.write("f1.txt", "same");
        this.write("f2.txt", "other");
        this.start();
        this.addFolder(this.input);
        this.main.oneInstanceCheckbox.Checked = true;
        this.chooseOutput(this.path("out.txt"));
        this.process();
        // Of the two "same" files only one copy is kept, so the output has two lines.
        Assert.Equal(2, File.ReadAllLines(this.path("out.txt")).Length);
        Assert.Equal(1, File.ReadAllLines(this.path("out.txt")).Count(line => line == "same"));
        click(this.main, "clearButton_Click");
        this.write("f3.txt", "an other text");
        this.addFolder(this.input);
        this.main.withinInstanceCheckbox.Checked = true;
        // The two duplicate options exclude each other: checking one unchecks the other.
        Assert.False(this.main.oneInstanceCheckbox.Checked);
        this.process();
        // The first "same" is within the second, and "other" within "an other text".
        Assert.Equal(new[] { "same", "an other text" }, File.ReadAllLines(this.path("out.txt")));
    }

    private string[] splitOutputs()
    {
        // Reads out1.txt, out2.txt and so on, stopping at the first missing number, so files left
        // by an earlier run in the same folder are read too.
        return Enumerable.Range(1, 20).Select(n => this.path("out" + n + ".txt")).TakeWhile(File.Exists).Select(File.ReadAllText).ToArray();
    }

    // Lists one input file of text and chooses out.txt to split it to.
    private void splitSetup(string text)
    {
        this.write("lines.txt", text);
        this.start();
        this.addFolder(this.input);
        this.chooseOutput(this.path("out.txt"));
        this.main.splitRadio.Checked = true;
    }

    [Fact]
    public void splitByNumberOfFiles()
    {
        this.splitSetup(string.Join("\n", Enumerable.Range(1, 10)) + "\n");
        get<TextBox>(this.main, "fileNumLimitTextBox").Text = "4";
        this.process();
        // Ten lines in four files gives 3, 3, 2, 2. Only the last file keeps the trailing newline.
        Assert.Equal(new[] { "1\n2\n3", "4\n5\n6", "7\n8", "9\n10\n" }, this.splitOutputs());
        Assert.Equal("File Split Completed - 1 file(s) split to \"out*.txt\"          4 new file(s) created", this.status);
    }

    [Fact]
    public void splitByLinesWithHeaderMakesNoEmptyLastFile()
    {
        this.splitSetup("1\n2\n3\n4\n");
        this.main.lineNumLimitRadio.Checked = true;
        this.main.lineNumLimitTextBox.Text = "2";
        this.main.insertHeaderCheckbox.Checked = true;
        this.main.headerTextBox.Text = "H";
        this.process();
        // Each file starts with the header between blank lines. Four lines at two per file make
        // exactly two files, and the final newline does not start an empty third one.
        Assert.Equal(new[] { "\nH\n\n1\n2", "\nH\n\n3\n4\n" }, this.splitOutputs());
        Assert.EndsWith("2 new file(s) created", this.status);
    }

    [Fact]
    public void splitBySizeAndAtText()
    {
        this.splitSetup("aaaa\nbbbb\ncut here\ndddd\n");
        get<RadioButton>(this.main, "sizeLimitRadio").Checked = true;
        get<TextBox>(this.main, "sizeLimitTextBox").Text = "10";
        this.main.sizeTypeDropdown.SelectedIndex = 0;
        this.process();
        // With a limit of 10 in the first unit, "aaaa\n" and "bbbb\n" at 5 bytes each fill the
        // first file, and the rest goes to the second.
        Assert.Equal(new[] { "aaaa\nbbbb", "cut here\ndddd\n" }, this.splitOutputs());
        this.main.splitAtTextRadio.Checked = true;
        this.main.splitAtTextTextBox.Text = "cut";
        this.process();
        // The line containing the text ends the first file rather than starting the second.
        Assert.Equal(new[] { "aaaa\nbbbb\ncut here", "dddd\n" }, this.splitOutputs().Take(2));
    }

    [Fact]
    public void processButtonFollowsListOutputAndLimits()
    {
        this.write("a.txt", "1");
        this.start();
        // Processing stays disabled while the list or the output is missing.
        Assert.False(this.canProcess);
        this.addFolder(this.input);
        Assert.False(this.canProcess);
        this.chooseOutput(this.path("out.txt"));
        // Merging needs two files, splitting into files at least 2 of them.
        Assert.False(this.canProcess);
        this.main.splitRadio.Checked = true;
        Assert.True(this.canProcess);
        TextBox files = get<TextBox>(this.main, "fileNumLimitTextBox");
        // One file, or a count that is not a number, disables processing; 3 enables it even with a
        // single input file.
        files.Text = "1";
        Assert.False(this.canProcess);
        files.Text = "x";
        Assert.False(this.canProcess);
        files.Text = "3";
        Assert.True(this.canProcess);
        this.main.lineNumLimitRadio.Checked = true;
        this.main.lineNumLimitTextBox.Text = "";
        // An empty line count disables processing, and so does a size of 0.
        Assert.False(this.canProcess);
        get<RadioButton>(this.main, "sizeLimitRadio").Checked = true;
        get<TextBox>(this.main, "sizeLimitTextBox").Text = "0";
        Assert.False(this.canProcess);
        this.main.splitAtTextRadio.Checked = true;
        // Splitting at text stays disabled until some text is entered.
        Assert.False(this.canProcess);
        this.main.splitAtTextTextBox.Text = "x";
        Assert.True(this.canProcess);
    }

    [Fact]
    public void closeSavesOptionsAndRestartRestoresThem()
    {
        this.write("a.txt", "1");
        this.start();
        this.addFolder(this.input);
        this.chooseOutput(this.path("out.txt"));
        this.main.splitRadio.Checked = true;
        this.main.lineNumLimitRadio.Checked = true;
        this.main.lineNumLimitTextBox.Text = "7";
        this.main.sizeTypeDropdown.SelectedIndex = 2;
        this.main.recursiveCheckbox.Checked = false;
        this.main.commentTextBox.Text = "a=b";
        click(this.main, "closeButton_Click");
        this.start();
        Assert.True(this.main.splitRadio.Checked);
        Assert.True(this.main.lineNumLimitRadio.Checked);
        Assert.True(this.main.lineNumLimitTextBox.Enabled);
        Assert.Equal("7", this.main.lineNumLimitTextBox.Text);
        Assert.Equal(2, this.main.sizeTypeDropdown.SelectedIndex);
        Assert.False(this.main.recursiveCheckbox.Checked);
        // The comment "a=b" survives because config lines are split at the first '='.
        Assert.Equal("a=b", this.main.commentTextBox.Text);
        Assert.Equal(this.path("out.txt"), this.main.newFileTextBox.Text);
        // The saved output path goes both into the text box and into the save dialog, and the
        // folder dialog starts under the folder last loaded.
        Assert.Equal(this.path("out.txt"), get<SaveFileDialog>(this.main, "saveFileDialog").FileName);
        Assert.StartsWith(this.input, get<FolderBrowserDialog>(this.main, "folderBrowserDialog").SelectedPath);
    }

    [Fact]
    public void optionsButtonShowsAndHidesMenu()
    {
        this.start();
        // Each mouse-down on the options button toggles the menu panel.
        click(this.main, "optionsButton_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Assert.True(this.main.menuPanel.Visible);
        click(this.main, "optionsButton_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Assert.False(this.main.menuPanel.Visible);
    }

    [Fact]
    public void draggingTheBackgroundMovesTheWindow()
    {
        this.start();
        Point start = this.main.Location;
        // The drag follows Cursor.Position rather than the event's coordinates. Pressing at
        // +100,+10 and moving to +140,+40 shifts the window by +40,+30; after the mouse-up, the
        // move to +200,+90 leaves it in place.
        Cursor.Position = new Point(start.X + 100, start.Y + 10);
        mouse(this.main.background, "OnMouseDown");
        Cursor.Position = new Point(start.X + 140, start.Y + 40);
        mouse(this.main.background, "OnMouseMove");
        mouse(this.main.background, "OnMouseUp");
        Cursor.Position = new Point(start.X + 200, start.Y + 90);
        mouse(this.main.background, "OnMouseMove");
        Assert.Equal(new Point(start.X + 40, start.Y + 30), this.main.Location);
    }

    // Raises a mouse event of the control, as the pointer would.
    private static void mouse(Control control, string raise)
    {
        // Control's On* raisers are protected, so they are found by reflection with NonPublic and
        // Instance; the coordinates in the arguments are zero and play no part in the drag.
        typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
    }
}
