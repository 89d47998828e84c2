/*
 * Main window of a desktop tool that merges a list of text files into one output file or splits
 * them into several numbered files. Folders are scanned into two parallel lists: dirList holds
 * full paths and the directoryList box shows names at the same indexes, so every add, remove and
 * sort must keep the two in step. The process button passes the list to mergeFiles or splitFiles,
 * which read each file through ReadFile and write through static PrintFile calls that are opened
 * and closed in sequence. Settings and the state of the option controls are read at start-up from
 * a key/value config file in the working directory, and written back when the close button is
 * used. Menu buttons open secondary forms or web pages, and hover handlers swap button images
 * taken from image lists.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SimpliFileLibrary;
using Convert = SimpliFileLibrary.Convert;

/// <summary>
/// Borderless form. It has no system border or control box, so closing, minimizing and moving the
/// window go through its own picture-box buttons and the background drag handlers.
/// </summary>
public class Main : Form
{
    /// <summary>
    /// Byte multipliers for the size-limit units. splitFiles multiplies the typed limit by KB or
    /// MB, depending on the unit dropdown index.
    /// </summary>
    private readonly int KB;
    private readonly int MB;
    private readonly int DISPLAY_DECIMALS_NUM;
    private readonly string DELETE_CODE;
    private readonly string F1_CODE;
    /// <summary>
    /// Remembered between runs through the defDirOpen and defFileSave config keys. They are set
    /// when a folder is loaded or an output file is chosen, and written back on close.
    /// </summary>
    private string lastOpenDirectory;
    private string lastSaveFile;
    /// <summary>
    /// Working directory with a trailing backslash. The config and log file names are appended to
    /// it.
    /// </summary>
    private string programDirectory;
    /// <summary>
    /// Running totals filled by getFileList during one folder load. openButton_Click reports them
    /// and then resets them to zero.
    /// </summary>
    private int filesAdded;
    private double totalFileLength;
    /// <summary>
    /// Full paths of the input files. Entry i belongs with directoryList item i, so insertions and
    /// removals touch both lists at the same index. The sort helpers instead reorder only this
    /// vector and then rebuild the list box from it.
    /// </summary>
    private java.util.Vector dirList;
    private PrintFile p;
    private ReadFile r;
    /// <summary>
    /// Config lines as read from disk. Each line holds one field and one value, separated by
    /// Functions.getConfField and getConfValue.
    /// </summary>
    private java.util.Vector conf;
    /// <summary>
    /// Drag state for moving the borderless window. It is set on mouse down over the background and
    /// cleared on mouse up, while initialClickx and initialClicky hold the cursor offset from the
    /// form's corner.
    /// </summary>
    private bool movingProgram;
    private bool logResults;
    private bool enableToolTips;
    private int initialClickx;
    private int initialClicky;
    /// <summary>
    /// Most recently opened secondary form. It is replaced each time a menu item opens a new one.
    /// </summary>
    private System.Windows.Forms.Form child;
    /// <summary>
    /// Namespace prefix joined to a control type name. getLayout and saveLayout compare the result
    /// with the runtime class name of each control.
    /// </summary>
    private readonly string FORM_CLASS_PATH;
    private System.Drawing.Color foreColor;
    private System.Drawing.Color backColor;
    /// <summary>
    /// Shared bundle of program details, colours, icon and child image lists, handed to the
    /// secondary forms.
    /// </summary>
    private DataList dataList;
    private IContainer components;
    private ImageList smallButtonImageList;
    private ProgressBar progressBar;
    private ListBox directoryList;
    private PictureBox clearButton;
    private RadioButton sizeLimitRadio;
    private TextBox sizeLimitTextBox;
    private TextBox fileNumLimitTextBox;
    private PictureBox processButton;
    private Label progressText;
    private GroupBox splitGroupBox;
    public CheckBox insertCommentCheckbox;
    public TextBox newFileTextBox;
    public RadioButton splitRadio;
    public TextBox commentTextBox;
    public PictureBox browseButton;
    public TextBox lineNumLimitTextBox;
    public PictureBox openButton;
    public RadioButton mergeRadio;
    public RadioButton fileNumLimitRadio;
    public ComboBox sizeTypeDropdown;
    private SaveFileDialog saveFileDialog;
    public RadioButton lineNumLimitRadio;
    public ImageList largeButtonImageList;
    public PictureBox closeButton;
    public PictureBox minimizeButton;
    public ImageList programImageList;
    public PictureBox optionsButton;
    public PictureBox background;
    public PictureBox updatesMenuButton;
    public PictureBox registrationMenuButton;
    public PictureBox purchaseMenuButton;
    public PictureBox helpMenuButton;
    public PictureBox suggestionsMenuButton;
    public PictureBox menuTop;
    public PictureBox menuBottom;
    public ImageList menuImageList;
    public ToolTip toolTip;
    public RadioButton splitAtTextRadio;
    public TextBox splitAtTextTextBox;
    public TextBox headerTextBox;
    public CheckBox insertHeaderCheckbox;
    public GroupBox mergeGroupBox;
    public PictureBox settingsMenuButton;
    public CheckBox recursiveCheckbox;
    public CheckBox oneInstanceCheckbox;
    public CheckBox withinInstanceCheckbox;
    public PictureBox aboutMenuButton;
    public Panel menuPanel;
    public Panel mainPanel;
    private FolderBrowserDialog folderBrowserDialog;
    public ImageList childSmallButtonImageList;
    public ImageList childWelcomeButtonImageList;
    public ImageList childLargeButtonImageList;
    private ComboBox sortDropDown;
    private ComboBox sortComboBox;
    public System.Windows.Forms.Timer toolTipTimer;

    /// <summary>
    /// Sets field defaults, builds the controls, then applies the config file. InitializeComponent
    /// must run before dataList.setAll, which takes the icon and child image lists it creates. The
    /// default dropdown selections are set before the config loop so that saved values can override
    /// them. Last, the constructor raises the use count and shows the Welcome form when the program
    /// is not registered.
    /// </summary>
    public Main()
    {
        this.KB = 0x400;
        this.MB = 0x100000;
        this.DISPLAY_DECIMALS_NUM = 2;
        this.DELETE_CODE = "46";
        this.F1_CODE = "112";
        this.lastOpenDirectory = "";
        this.lastSaveFile = "";
        this.programDirectory = "";
        this.filesAdded = 0;
        this.totalFileLength = 0.0;
        this.dirList = new java.util.Vector();
        this.p = new PrintFile();
        this.r = new ReadFile();
        this.conf = new java.util.Vector();
        this.movingProgram = false;
        this.logResults = false;
        this.enableToolTips = true;
        this.initialClickx = 0;
        this.initialClicky = 0;
        this.FORM_CLASS_PATH = "System.Windows.Forms.";
        this.foreColor = System.Drawing.Color.FromArgb(0, 0x40, 0);
        this.backColor = System.Drawing.Color.FromArgb(0xa5, 0xb3, 0x9f);
        this.dataList = new DataList();
        this.InitializeComponent();
        this.dataList.setAll(this, Info.getProgName(), Info.getProgID(), Info.getProgVersion(), Info.getPrice(), 0, this.foreColor, this.backColor, base.Icon, this.childSmallButtonImageList, this.childWelcomeButtonImageList, this.childLargeButtonImageList);
        // Config and log paths are relative to the working directory at start-up, not to the
        // executable's location.
        this.programDirectory = Environment.CurrentDirectory + "\\";
        this.folderBrowserDialog.SelectedPath = this.programDirectory;
        this.saveFileDialog.InitialDirectory = this.programDirectory;
        // Index 1 is KB in the B/KB/MB list. Index 0 of the sort list is the '- Sort -' entry,
        // which does nothing.
        this.sizeTypeDropdown.SelectedIndex = 1;
        this.sortDropDown.SelectedIndex = 0;
        base.Text = Info.getProgGroup() + " " + Info.getProgName();
        java.io.File file = new java.io.File(this.programDirectory + Info.getConfigFile());
        // Without a config file only the defaults apply, and an empty file is created so that
        // later reads of it find a file.
        if (file.exists())
        {
            this.conf = ReadFile.readFile(this.programDirectory + Info.getConfigFile());
            for (int i = 0; i < this.conf.size(); i++)
            {
                string field = Functions.getConfField(ObjectImpl.toString(this.conf.elementAt(i)));
                string value = Functions.getConfValue(ObjectImpl.toString(this.conf.elementAt(i)));
                // Known keys set program state. Any other key is treated as the Name of a control
                // inside mainPanel.
                if (StringImpl.equals(field, "defDirOpen"))
                {
                    this.lastOpenDirectory = value;
                    this.folderBrowserDialog.SelectedPath = value;
                }
                else if (StringImpl.equals(field, "defFileSave"))
                {
                    this.lastSaveFile = value;
                    java.io.File file2 = new java.io.File(value);
                    // A saved path that is a file preselects that file in the save dialog. A
                    // directory only sets where the dialog starts.
                    if (!file2.isDirectory())
                    {
                        this.saveFileDialog.FileName = value;
                    }
                    else
                    {
                        this.saveFileDialog.InitialDirectory = Functions.getPathOnly(value, "\\");
                    }
                }
                else if (StringImpl.equals(field, "autoUpdate") && StringImpl.equals(value, "true") && Reg.getRegistered(Info.getProgName()))
                {
                    // With true as second argument, the Update form is created and asked for the
                    // version here but not shown; it is added as an owned form.
                    Update update = new Update(this.dataList, true);
                    update.getVersion();
                    this.AddOwnedForm(update);
                }
                else if (StringImpl.equals(field, "showToolTips") && StringImpl.equals(value, "false") && Reg.getRegistered(Info.getProgName()))
                {
                    // Besides removing all tooltip texts, clearing the flag stops
                    // toolTipTimer_Tick from reactivating the tooltip.
                    this.toolTip.RemoveAll();
                    this.enableToolTips = false;
                }
                else if (StringImpl.equals(field, "logResults") && StringImpl.equals(value, "true") && Reg.getRegistered(Info.getProgName()))
                {
                    this.logResults = true;
                }
                else if (StringImpl.equals(field, "numUses"))
                {
                    // The stored use count is loaded here and raised by one after the loop.
                    this.dataList.setNumUses(Convert.stringToInt(value));
                }
                else
                {
                    // Other keys restore saved control state. A key that matches no control name
                    // has no effect.
                    this.getLayout(this.mainPanel, field, value);
                }
            }
        }
        else
        {
            PrintFile.makePrinter(this.programDirectory + Info.getConfigFile());
            PrintFile.close();
        }
        // The use count is raised once per start. The close handler saves it as numUses.
        this.dataList.setNumUses(this.dataList.getNumUses() + 1);
        Reg.readData(Info.getProgName());
        // Unregistered copies open the Welcome form on every start.
        if (!Reg.getRegistered(Info.getProgName()))
        {
            this.child = new Welcome(this.dataList);
            this.child.Show();
            this.AddOwnedForm(this.child);
        }
    }

    /// <summary>
    /// Components created with this.components as owner are disposed with the form: the timer, the
    /// tooltip and the image lists.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if ((disposing && (this.components != null)))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Searches the control tree for a control whose Name equals field and sets its state from
    /// value: Checked for a CheckBox or RadioButton, Text for a TextBox, SelectedIndex for a
    /// ComboBox. Types are matched by exact class name. A control with a matching name but another
    /// type is left unchanged and its children are not searched. Only children with non-matching
    /// names are searched recursively, and a successful set ends the loop at that level.
    /// </summary>
    private void getLayout(Control control, string field, string value)
    {
        for (int i = 0; (i < control.Controls.Count); i++)
        {
            Control child = control.Controls[i];
            if (StringImpl.equals(field, child.Name))
            {
                if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "CheckBox"))
                {
                    CheckBox checkBox = (CheckBox) child;
                    checkBox.Checked = Convert.stringToBoolean(value);
                    break;
                }
                if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "RadioButton"))
                {
                    RadioButton button = (RadioButton) child;
                    button.Checked = Convert.stringToBoolean(value);
                    break;
                }
                if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "TextBox"))
                {
                    TextBox textBox = (TextBox) child;
                    textBox.Text = value;
                    break;
                }
                if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "ComboBox"))
                {
                    ComboBox comboBox = (ComboBox) child;
                    comboBox.SelectedIndex = Convert.stringToInt(value);
                    break;
                }
            }
            else
            {
                this.getLayout(child, field, value);
            }
        }
        // Every call, including each recursive one, reapplies the enabled state of the split and
        // merge options and rechecks the process button, so a restored radio button or checkbox
        // value shows in the form.
        this.splitRadioChange();
        this.mergeRadioChange();
    }

    /// <summary>
    /// Adds every regular file in dir to both lists and to the running totals. Subdirectories are
    /// entered only when recursive is true and are skipped otherwise. Entries are visited in the
    /// order dir.list returns them.
    /// </summary>
    private void getFileList(java.io.File origDir, java.io.File dir, bool recursive)
    {
        java.util.Vector vector = Convert.stringArrayToVector(dir.list());
        for (int i = 0; (i < vector.size()); i++)
        {
            this.progressText.Text = "Adding file to list: " + Functions.getFileNameFormatted(Functions.addSlash(dir.getAbsolutePath(), "\\") + ObjectImpl.toString(vector.elementAt(i)), 60, "\\");
            java.io.File file = new java.io.File(Functions.addSlash(dir.getAbsolutePath(), "\\") + ObjectImpl.toString(vector.elementAt(i)));
            if (file.isDirectory() && recursive)
            {
                this.getFileList(origDir, file, true);
            }
            else if (file.isFile())
            {
                this.filesAdded++;
                this.totalFileLength += file.length();
                this.dirList.addElement(file.getAbsolutePath());
                this.directoryList.Items.Add(file.getName());
                // When an added file is the chosen output path, the output box is cleared, so the
                // output never stays among the inputs. saveFileDialog_FileOk applies the same rule
                // from the other side.
                if (StringImpl.equals(this.newFileTextBox.Text, file.getAbsolutePath()))
                {
                    this.newFileTextBox.Text = "";
                }
            }
            // Repaints the form so the status text shows progress while the scan runs on the UI
            // thread.
            this.Update();
        }
    }

    /// <summary>
    /// Drops each file whose full text occurs inside a file later in the list, updating both lists
    /// at the same index. mergeFiles sorts by size first, so a file is tested only against files
    /// that are not smaller. Each pair of files costs two full reads, so the time grows with the
    /// square of the list length.
    /// </summary>
    private void removeContainers()
    {
        this.progressText.Text = "Removing files that have text contained in other files.";
        // The last file has nothing after it and is never removed here.
        for (int i = 0; (i < (this.dirList.size() - 1)); i++)
        {
            // Progress is the share of files passed. Example: with a Maximum of 100, i = 3 of 12
            // files gives 25.
            this.progressBar.Value = ((i * this.progressBar.Maximum) / this.dirList.size());
            string text = ReadFile.readFileToString(ObjectImpl.toString(this.dirList.elementAt(i)));
            for (int j = i + 1; (j < this.dirList.size()); j++)
            {
                string laterText = ReadFile.readFileToString(ObjectImpl.toString(this.dirList.elementAt(j)));
                // Example: if file 0 reads 'abc' and file 2 reads 'xabcx', file 0 is removed.
                // Stepping i back makes the loop test the entry that moved into slot 0 next, and
                // break ends the inner loop.
                if (StringImpl.indexOf(laterText, text) > -1)
                {
                    this.dirList.removeElementAt(i);
                    this.directoryList.Items.RemoveAt(i);
                    i += -1;
                    break;
                }
                this.Update();
            }
        }
        this.progressBar.Value = this.progressBar.Minimum;
    }

    /// <summary>
    /// Relies on sortBySize having grouped files of equal length together, and compares each file
    /// only with the one just before it. The lengths are checked first, then short starts read with
    /// a limit of 10, and only then the full texts, so most pairs need no full read.
    /// </summary>
    private void removeMultipleInstances()
    {
        this.progressText.Text = "Removing multiple instances of files with same text.";
        for (int i = 1; (i < this.dirList.size()); i++)
        {
            this.progressBar.Value = ((i * this.progressBar.Maximum) / this.dirList.size());
            java.io.File file = new java.io.File(ObjectImpl.toString(this.dirList.elementAt(i)));
            java.io.File previousFile = new java.io.File(ObjectImpl.toString(this.dirList.elementAt(i - 1)));
            if (file.length() == previousFile.length())
            {
                string start = ReadFile.readFileToString(ObjectImpl.toString(this.dirList.elementAt(i)), 10);
                string previousStart = ReadFile.readFileToString(ObjectImpl.toString(this.dirList.elementAt(i - 1)), 10);
                if (StringImpl.equals(start, previousStart))
                {
                    string text = ReadFile.readFileToString(ObjectImpl.toString(this.dirList.elementAt(i)));
                    string previousText = ReadFile.readFileToString(ObjectImpl.toString(this.dirList.elementAt(i - 1)));
                    if (StringImpl.equals(text, previousText))
                    {
                        this.dirList.removeElementAt(i);
                        this.directoryList.Items.RemoveAt(i);
                        // On a match the later copy is removed and i is stepped back, so the next
                        // file is compared with the kept one. Example: three identical files at 0,
                        // 1 and 2 leave only the one at 0.
                        i += -1;
                    }
                }
            }
            this.Update();
        }
        this.progressBar.Value = this.progressBar.Minimum;
    }

    /// <summary>
    /// Insertion sort of both lists by file length, smallest first, moving each path and its
    /// display name together. Example with lengths 5, 2, 8: at i = 1 the 2-byte file moves the
    /// 5-byte one up and lands at index 0, giving 2, 5, 8. At i = 2 nothing moves. Files of equal
    /// length keep their order, because the shift uses a strict less-than.
    /// </summary>
    private void sortBySize()
    {
        int index = 0;
        this.progressText.Text = "Sorting files by size to search for multiple instances.";
        for (int i = 1; (i < this.dirList.size()); i++)
        {
            this.progressBar.Value = ((i * this.progressBar.Maximum) / this.dirList.size());
            object path = this.dirList.elementAt(i);
            object name = this.directoryList.Items[i];
            java.io.File file = new java.io.File(ObjectImpl.toString(path));
            // File lengths are read from disk on each comparison and are not cached.
            for (index = i - 1; ((index >= 0) && (file.length() < new java.io.File(ObjectImpl.toString(this.dirList.elementAt(index))).length())); index += -1)
            {
                this.dirList.setElementAt(this.dirList.elementAt(index), index + 1);
                this.directoryList.Items[index + 1] = this.directoryList.Items[index];
            }
            this.dirList.setElementAt(path, index + 1);
            this.directoryList.Items[index + 1] = name;
            this.Update();
        }
        this.progressBar.Value = this.progressBar.Minimum;
    }

    /// <summary>
    /// Optionally prunes the list, counts all input lines to scale the progress bar, then writes
    /// every line of every file in list order to the output path, each followed by a newline. The
    /// two pruning options never both run, because their checkboxes clear each other.
    /// </summary>
    private void mergeFiles()
    {
        int totalLines = 0;
        string path = this.newFileTextBox.Text;
        // Both pruning steps depend on the list being sorted by size, so sorting runs first. The
        // sort also sets the order in which files are merged.
        if (this.oneInstanceCheckbox.Checked || this.withinInstanceCheckbox.Checked)
        {
            this.sortBySize();
            if (this.oneInstanceCheckbox.Checked)
            {
                this.removeMultipleInstances();
            }
            else if (this.withinInstanceCheckbox.Checked)
            {
                this.removeContainers();
            }
        }
        for (int i = 0; (i < this.dirList.size()); i++)
        {
            this.progressText.Text = "Reading file: " + ObjectImpl.toString(this.directoryList.Items[i]);
            this.progressBar.Value = ((i * this.progressBar.Maximum) / this.dirList.size());
            totalLines += ReadFile.countFileLines(ObjectImpl.toString(this.dirList.elementAt(i)));
            this.Update();
        }
        this.progressBar.Value = this.progressBar.Minimum;
        PrintFile.makePrinter(path);
        int linesMerged = 0;
        for (int j = 0; (j < this.dirList.size()); j++)
        {
            this.progressText.Text = "Merging file: " + ObjectImpl.toString(this.directoryList.Items[j]);
            java.util.Vector vector = ReadFile.readFile(ObjectImpl.toString(this.dirList.elementAt(j)));
            // The comment goes between files, never before the first or after the last, and has a
            // blank line before and after it.
            if ((j > 0) && this.insertCommentCheckbox.Checked)
            {
                PrintFile.print("\n" + this.commentTextBox.Text + "\n\n");
            }
            for (int k = 0; (k < vector.size()); k++)
            {
                // linesMerged is raised before use, so the last line sets the bar to Maximum. A
                // file with no lines skips this loop.
                this.progressBar.Value = (((linesMerged = linesMerged + 1) * this.progressBar.Maximum) / totalLines);
                PrintFile.print(ObjectImpl.toString(vector.elementAt(k)));
                PrintFile.print("\n");
                this.Update();
            }
        }
        PrintFile.close();
        if (this.logResults)
        {
            // The log line lists every source path, each followed by a semicolon.
            string sources = ObjectImpl.toString(this.dirList.firstElement()) + "; ";
            for (int n = 1; (n < this.dirList.size()); n++)
            {
                sources += ObjectImpl.toString(this.dirList.elementAt(n)) + "; ";
            }
            PrintFile.makePrinterAppend(this.programDirectory + Info.getLogFile());
            PrintFile.println(Functions.formatDate(java.lang.System.currentTimeMillis()) + ": Created \"" + this.newFileTextBox.Text + "\" by merging " + this.dirList.size() + " file(s): " + sources);
            PrintFile.close();
        }
        string nameFromPath = Functions.getNameFromPath(this.newFileTextBox.Text, "\\");
        // The count shown is the list length after any pruning.
        this.progressText.Text = "File Merge Completed - " + this.directoryList.Items.Count + " file(s) merged to \"" + nameFromPath + "\"";
        this.progressBar.Value = 0;
    }

    /// <summary>
    /// Streams all input lines in list order into numbered output files and starts a new file when
    /// the chosen rule fires: byte size, line count, target file count, or a line containing given
    /// text. Only one rule applies per run, tested in that order by its radio button. Output names
    /// come from Functions.addSeqNumber on the base path, and an optional header opens each file.
    /// </summary>
    private void splitFiles()
    {
        int totalLines = 0;
        int nextNumber = 1;
        int linesPerFile = 0;
        int filesCreated = 1;
        double overshoot = 0.0;
        double overshootSum = 0.0;
        int sizeLimit = 0;
        string newFile = this.newFileTextBox.Text;
        string text = "";
        bool split = false;
        // Total lines are counted first, only to scale the progress bar.
        for (int i = 0; (i < this.dirList.size()); i++)
        {
            this.progressText.Text = "Reading file: " + ObjectImpl.toString(this.directoryList.Items[i]);
            totalLines += ReadFile.countFileLines(ObjectImpl.toString(this.dirList.elementAt(i)));
            this.Update();
        }
        string path = this.newFileTextBox.Text;
        // Output numbering starts at 1, and nextNumber always holds the next number to use.
        newFile = Functions.addSeqNumber(path, nextNumber++);
        if (this.sizeLimitRadio.Checked)
        {
            // The size limit is a count in the unit picked in sizeTypeDropdown. The text box takes
            // at most three characters.
            sizeLimit = Convert.stringToInt(this.sizeLimitTextBox.Text);
        }
        else if (this.fileNumLimitRadio.Checked)
        {
            // In file-count mode each output file gets ceil(total lines / files) lines, and
            // overshoot is how far that rounding overshoots per file. With 10 lines into 4 files,
            // linesPerFile = ceil(2.5) = 3 and overshoot = 3 - 2.5 = 0.5.
            linesPerFile = Utilities.doubleToInt(java.lang.Math.ceil(totalLines / Convert.stringToDouble(this.fileNumLimitTextBox.Text)));
            overshoot = linesPerFile - (totalLines / Convert.stringToDouble(this.fileNumLimitTextBox.Text));
        }
        PrintFile.makePrinter(newFile);
        int linesSplit = 0;
        int linesInFile = 0;
        int bytesInFile = 0;
        // The header is not counted by the byte or line counters, so it never counts toward a
        // limit.
        string header = "\n" + this.headerTextBox.Text + "\n\n";
        if (this.insertHeaderCheckbox.Checked)
        {
            PrintFile.print(header);
        }
        for (int j = 0; (j < this.dirList.size()); j++)
        {
            this.progressText.Text = "Splitting file: " + ObjectImpl.toString(this.directoryList.Items[j]);
            java.util.Vector vector = ReadFile.readFile(ObjectImpl.toString(this.dirList.elementAt(j)));
            for (int k = 0; (k < vector.size()); k++)
            {
                linesInFile++;
                this.progressBar.Value = (((linesSplit = linesSplit + 1) * this.progressBar.Maximum) / totalLines);
                PrintFile.print(ObjectImpl.toString(vector.elementAt(k)));
                sbyte[] bytes = StringImpl.getBytes(ObjectImpl.toString(vector.elementAt(k)));
                // Each line counts as its byte length plus one for its newline. Only the size rule
                // resets bytesInFile.
                bytesInFile += bytes.Length + 1;
                if (this.sizeLimitRadio.Checked)
                {
                    // Index 0 compares bytes directly, index 1 multiplies the limit by 1024 and
                    // index 2 by 1048576. Example: 100 with KB splits once 102400 bytes are
                    // reached. The line that crosses the limit stays in the current file, so files
                    // run slightly over the limit.
                    if ((((this.sizeTypeDropdown.SelectedIndex == 0) && (bytesInFile >= sizeLimit)) || ((this.sizeTypeDropdown.SelectedIndex == 1) && (bytesInFile >= (sizeLimit * this.KB)))) || ((this.sizeTypeDropdown.SelectedIndex == 2) && (bytesInFile >= (sizeLimit * this.MB))))
                    {
                        bytesInFile = 0;
                        split = true;
                    }
                }
                else if (this.lineNumLimitRadio.Checked)
                {
                    // The limit is parsed again on every line. linesInFile counts lines since the
                    // last split.
                    if (linesInFile == Convert.stringToInt(this.lineNumLimitTextBox.Text))
                    {
                        linesInFile = 0;
                        split = true;
                    }
                }
                else if (this.fileNumLimitRadio.Checked)
                {
                    // overshootSum adds up the overshoot. Once it reaches a whole line, this file
                    // closes one line early so the totals even out. For 10 lines into 4 files the
                    // splits come at 3 lines (sum 0.5), 3 (sum 1.0) and 2 (sum back to 0.5),
                    // and the last file takes the remaining 2, giving 3, 3, 2, 2.
                    if (((overshootSum >= 1.0) && (linesInFile == (linesPerFile - 1))) || (linesInFile == linesPerFile))
                    {
                        if (overshootSum >= 1.0)
                        {
                            overshootSum -= 1.0;
                        }
                        linesInFile = 0;
                        overshootSum += overshoot;
                        split = true;
                    }
                }
                else if (this.splitAtTextRadio.Checked && (StringImpl.indexOf(ObjectImpl.toString(vector.elementAt(k)), this.splitAtTextTextBox.Text) >= 0))
                {
                    split = true;
                }
                // The line that triggers a split is written without its trailing newline. The next
                // numbered file is opened and receives the header before any further input line;
                // after the last line of all no file is opened.
                if (split && ((j < (this.dirList.size() - 1)) || (k < (vector.size() - 1))))
                {
                    newFile = Functions.addSeqNumber(this.newFileTextBox.Text, nextNumber++);
                    PrintFile.close();
                    PrintFile.makePrinter(newFile);
                    if (this.insertHeaderCheckbox.Checked)
                    {
                        PrintFile.print(header);
                    }
                    filesCreated++;
                    split = false;
                }
                else
                {
                    PrintFile.print("\n");
                }
            }
            this.Update();
        }
        PrintFile.close();
        // With more than one output, the name shown and logged gets a '*' between the base name
        // and the extension.
        if (filesCreated > 1)
        {
            text = "*";
        }
        string nameFromPath = Functions.getNameFromPath(this.newFileTextBox.Text, "\\");
        if (this.logResults)
        {
            string sources = ObjectImpl.toString(this.dirList.firstElement()) + "; ";
            for (int n = 1; (n < this.dirList.size()); n++)
            {
                sources += ObjectImpl.toString(this.dirList.elementAt(n)) + "; ";
            }
            PrintFile.makePrinterAppend(this.programDirectory + Info.getLogFile());
            PrintFile.println(Functions.formatDate(java.lang.System.currentTimeMillis()) + ": Created \"" + Functions.getPathOnly(this.newFileTextBox.Text, "\\") + Functions.getNameOnly(nameFromPath) + text + Functions.getExtOnly(nameFromPath) + "\" (" + filesCreated + " new file(s)) by splitting " + this.dirList.size() + " file(s): " + sources);
            PrintFile.close();
        }
        this.progressText.Text = "File Split Completed - " + this.directoryList.Items.Count + " file(s) split to \"" + Functions.getNameOnly(nameFromPath) + text + Functions.getExtOnly(nameFromPath) + "\"          " + filesCreated + " new file(s) created";
        this.progressBar.Value = 0;
    }

    /// <summary>
    /// Enables the process button only when the list is not empty and an output path is set. Merge
    /// mode then needs at least two files. Split mode needs a usable value for its active rule: at
    /// least 2 files, at least 1 line, a size of at least 1, or non-empty split text. A single file
    /// can be split but not merged. Example: split mode with the file count box reading '1' keeps
    /// the button disabled.
    /// </summary>
    private void checkAbilities()
    {
        bool canProcess;
        if ((this.directoryList.Items.Count > 0) && !StringImpl.equals(this.newFileTextBox.Text, ""))
        {
            if ((!this.splitRadio.Checked && (this.directoryList.Items.Count > 1)) || (this.splitRadio.Checked && ((this.fileNumLimitRadio.Checked && (Convert.stringToInt(this.fileNumLimitTextBox.Text) >= 2)) || ((this.lineNumLimitRadio.Checked && (Convert.stringToInt(this.lineNumLimitTextBox.Text) >= 1)) || ((this.sizeLimitRadio.Checked && (Convert.stringToInt(this.sizeLimitTextBox.Text) >= 1)) || (this.splitAtTextRadio.Checked && (StringImpl.length(this.splitAtTextTextBox.Text) > 0)))))))
            {
                canProcess = true;
            }
            else
            {
                canProcess = false;
            }
        }
        else
        {
            canProcess = false;
        }
        // The image is swapped only when the state changes, so a hover image is not overwritten
        // while the state stays the same. Image 0 marks enabled and image 3 disabled.
        if ((canProcess && !this.processButton.Enabled))
        {
            this.processButton.Enabled = true;
            this.processButton.Image = this.largeButtonImageList.Images[0];
        }
        else if ((!canProcess && this.processButton.Enabled))
        {
            this.processButton.Enabled = false;
            this.processButton.Image = this.largeButtonImageList.Images[3];
        }
    }

    /// <summary>
    /// In merge mode the comment box is usable only while its checkbox is ticked. Outside merge
    /// mode its state is left as it is. The method ends by rechecking the process button.
    /// </summary>
    private void mergeRadioChange()
    {
        if (this.mergeRadio.Checked)
        {
            this.commentTextBox.Enabled = false;
            if (this.insertCommentCheckbox.Checked)
            {
                this.commentTextBox.Enabled = true;
            }
        }
        this.checkAbilities();
    }

    /// <summary>
    /// In split mode all limit inputs are first disabled. Then only those of the checked rule are
    /// enabled again, plus the header box when its checkbox is ticked. Outside split mode nothing
    /// is changed here. The process button is rechecked afterwards, because the active rule decides
    /// what counts as valid.
    /// </summary>
    private void splitRadioChange()
    {
        if (this.splitRadio.Checked)
        {
            this.sizeLimitTextBox.Enabled = false;
            this.sizeTypeDropdown.Enabled = false;
            this.fileNumLimitTextBox.Enabled = false;
            this.lineNumLimitTextBox.Enabled = false;
            this.splitAtTextTextBox.Enabled = false;
            this.headerTextBox.Enabled = false;
            if (this.insertHeaderCheckbox.Checked)
            {
                this.headerTextBox.Enabled = true;
            }
            if (this.sizeLimitRadio.Checked)
            {
                this.sizeLimitTextBox.Enabled = true;
                this.sizeTypeDropdown.Enabled = true;
            }
            else if (this.fileNumLimitRadio.Checked)
            {
                this.fileNumLimitTextBox.Enabled = true;
            }
            else if (this.lineNumLimitRadio.Checked)
            {
                this.lineNumLimitTextBox.Enabled = true;
            }
            else if (this.splitAtTextRadio.Checked)
            {
                this.splitAtTextTextBox.Enabled = true;
            }
        }
        this.checkAbilities();
    }

    /// <summary>
    /// Writes the state of every CheckBox, RadioButton, TextBox and ComboBox in the tree into conf
    /// under the control's Name: 'true' or 'false', the text, or the selected index. getLayout
    /// reads the same keys back. Any other control is searched for children, so the group boxes
    /// inside mainPanel are covered.
    /// </summary>
    private void saveLayout(Control control)
    {
        for (int i = 0; (i < control.Controls.Count); i++)
        {
            Control child = control.Controls[i];
            if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "CheckBox"))
            {
                CheckBox checkBox = (CheckBox) child;
                this.conf = Functions.setConfValue(this.conf, checkBox.Name, checkBox.Checked ? "true" : "false");
            }
            else if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "RadioButton"))
            {
                RadioButton button = (RadioButton) child;
                this.conf = Functions.setConfValue(this.conf, button.Name, button.Checked ? "true" : "false");
            }
            else if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "TextBox"))
            {
                TextBox textBox = (TextBox) child;
                this.conf = Functions.setConfValue(this.conf, textBox.Name, textBox.Text);
            }
            else if (StringImpl.equals(ObjectImpl.getClass(child).getName(), this.FORM_CLASS_PATH + "ComboBox"))
            {
                ComboBox comboBox = (ComboBox) child;
                this.conf = Functions.setConfValue(this.conf, comboBox.Name, comboBox.SelectedIndex.ToString());
            }
            else
            {
                this.saveLayout(child);
            }
        }
    }

    /// <summary>
    /// largeButtonImageList holds the open button's images at 4 (normal), 5 (mouse down) and 6
    /// (hover).
    /// </summary>
    private void openButton_MouseDown(object sender, MouseEventArgs e)
    {
        this.openButton.Image = this.largeButtonImageList.Images[5];
    }

    /// <summary>
    /// Mouse up leaves the mouse-down image in place until the pointer leaves.
    /// </summary>
    private void openButton_MouseUp(object sender, MouseEventArgs e)
    {
    }

    private void openButton_MouseEnter(object sender, EventArgs e)
    {
        this.openButton.Image = this.largeButtonImageList.Images[6];
    }

    private void openButton_MouseLeave(object sender, EventArgs e)
    {
        this.openButton.Image = this.largeButtonImageList.Images[4];
    }

    /// <summary>
    /// smallButtonImageList holds the clear button's images at 3 (normal), 4 (mouse down) and 5
    /// (hover). Mouse up returns to the hover image.
    /// </summary>
    private void clearButton_MouseDown(object sender, MouseEventArgs e)
    {
        this.clearButton.Image = this.smallButtonImageList.Images[4];
    }

    private void clearButton_MouseEnter(object sender, EventArgs e)
    {
        this.clearButton.Image = this.smallButtonImageList.Images[5];
    }

    private void clearButton_MouseLeave(object sender, EventArgs e)
    {
        this.clearButton.Image = this.smallButtonImageList.Images[3];
    }

    private void clearButton_MouseUp(object sender, MouseEventArgs e)
    {
        this.clearButton.Image = this.smallButtonImageList.Images[5];
    }

    /// <summary>
    /// The browse button uses images 0, 1 and 2 of smallButtonImageList for normal, mouse down and
    /// hover.
    /// </summary>
    private void browseButton_MouseDown(object sender, MouseEventArgs e)
    {
        this.browseButton.Image = this.smallButtonImageList.Images[1];
    }

    private void browseButton_MouseEnter(object sender, EventArgs e)
    {
        this.browseButton.Image = this.smallButtonImageList.Images[2];
    }

    private void browseButton_MouseLeave(object sender, EventArgs e)
    {
        this.browseButton.Image = this.smallButtonImageList.Images[0];
    }

    private void browseButton_MouseUp(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// The options button uses images 6, 7 and 8 of smallButtonImageList. Its mouse-down image is
    /// set in optionsButton_MouseDown, which also toggles the menu.
    /// </summary>
    private void optionsButton_MouseEnter(object sender, EventArgs e)
    {
        this.optionsButton.Image = this.smallButtonImageList.Images[8];
    }

    private void optionsButton_MouseLeave(object sender, EventArgs e)
    {
        this.optionsButton.Image = this.smallButtonImageList.Images[6];
    }

    private void optionsButton_MouseUp(object sender, MouseEventArgs e)
    {
        this.optionsButton.Image = this.smallButtonImageList.Images[8];
    }

    /// <summary>
    /// The process button uses images 0 to 2 of largeButtonImageList, and image 3 while
    /// checkAbilities keeps it disabled.
    /// </summary>
    private void processButton_MouseDown(object sender, MouseEventArgs e)
    {
        this.processButton.Image = this.largeButtonImageList.Images[1];
    }

    private void processButton_MouseEnter(object sender, EventArgs e)
    {
        this.processButton.Image = this.largeButtonImageList.Images[2];
    }

    private void processButton_MouseLeave(object sender, EventArgs e)
    {
        this.processButton.Image = this.largeButtonImageList.Images[0];
    }

    private void processButton_MouseUp(object sender, MouseEventArgs e)
    {
        this.processButton.Image = this.largeButtonImageList.Images[2];
    }

    /// <summary>
    /// programImageList holds the close button's images at 0 to 2 and the minimize button's at 3 to
    /// 5, in the order normal, mouse down, hover.
    /// </summary>
    private void closeButton_MouseEnter(object sender, EventArgs e)
    {
        this.closeButton.Image = this.programImageList.Images[2];
    }

    private void closeButton_MouseLeave(object sender, EventArgs e)
    {
        this.closeButton.Image = this.programImageList.Images[0];
    }

    private void closeButton_MouseDown(object sender, MouseEventArgs e)
    {
        this.closeButton.Image = this.programImageList.Images[1];
    }

    private void closeButton_MouseUp(object sender, MouseEventArgs e)
    {
    }

    private void minimizeButton_MouseDown(object sender, MouseEventArgs e)
    {
        this.minimizeButton.Image = this.programImageList.Images[4];
    }

    private void minimizeButton_MouseEnter(object sender, EventArgs e)
    {
        this.minimizeButton.Image = this.programImageList.Images[5];
    }

    private void minimizeButton_MouseLeave(object sender, EventArgs e)
    {
        this.minimizeButton.Image = this.programImageList.Images[3];
    }

    private void minimizeButton_MouseUp(object sender, MouseEventArgs e)
    {
        this.minimizeButton.Image = this.programImageList.Images[5];
    }

    /// <summary>
    /// menuImageList pairs each menu item's normal image at an even index with its hover image at
    /// the next odd one: about 0/1, help 2/3, purchase 4/5, registration 6/7, suggestions 8/9,
    /// updates 10/11, settings 12/13.
    /// </summary>
    private void aboutMenuButton_MouseEnter(object sender, EventArgs e)
    {
        this.aboutMenuButton.Image = this.menuImageList.Images[1];
    }

    private void aboutMenuButton_MouseLeave(object sender, EventArgs e)
    {
        this.aboutMenuButton.Image = this.menuImageList.Images[0];
    }

    private void helpMenuButton_MouseEnter(object sender, EventArgs e)
    {
        this.helpMenuButton.Image = this.menuImageList.Images[3];
    }

    private void helpMenuButton_MouseLeave(object sender, EventArgs e)
    {
        this.helpMenuButton.Image = this.menuImageList.Images[2];
    }

    private void purchaseMenuButton_MouseEnter(object sender, EventArgs e)
    {
        this.purchaseMenuButton.Image = this.menuImageList.Images[5];
    }

    private void purchaseMenuButton_MouseLeave(object sender, EventArgs e)
    {
        this.purchaseMenuButton.Image = this.menuImageList.Images[4];
    }

    private void registrationMenuButton_MouseEnter(object sender, EventArgs e)
    {
        this.registrationMenuButton.Image = this.menuImageList.Images[7];
    }

    private void registrationMenuButton_MouseLeave(object sender, EventArgs e)
    {
        this.registrationMenuButton.Image = this.menuImageList.Images[6];
    }

    private void suggestionsMenuButton_MouseEnter(object sender, EventArgs e)
    {
        this.suggestionsMenuButton.Image = this.menuImageList.Images[9];
    }

    private void suggestionsMenuButton_MouseLeave(object sender, EventArgs e)
    {
        this.suggestionsMenuButton.Image = this.menuImageList.Images[8];
    }

    private void updatesMenuButton_MouseEnter(object sender, EventArgs e)
    {
        this.updatesMenuButton.Image = this.menuImageList.Images[11];
    }

    private void updatesMenuButton_MouseLeave(object sender, EventArgs e)
    {
        this.updatesMenuButton.Image = this.menuImageList.Images[10];
    }

    private void settingsMenuButton_MouseEnter(object sender, EventArgs e)
    {
        this.settingsMenuButton.Image = this.menuImageList.Images[13];
    }

    private void settingsMenuButton_MouseLeave(object sender, EventArgs e)
    {
        this.settingsMenuButton.Image = this.menuImageList.Images[12];
    }

    /// <summary>
    /// The two pruning options exclude each other. Ticking one clears the other, and the cleared
    /// box's own handler then does nothing, because that box is now unchecked.
    /// </summary>
    private void oneInstanceCheckbox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.oneInstanceCheckbox.Checked)
        {
            this.withinInstanceCheckbox.Checked = false;
        }
    }

    private void withinInstanceCheckbox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.withinInstanceCheckbox.Checked)
        {
            this.oneInstanceCheckbox.Checked = false;
        }
    }

    /// <summary>
    /// Any status change drops the full-path tooltip that a single selection sets on the label, so
    /// the tooltip must be set after the text.
    /// </summary>
    private void progressText_TextChanged(object sender, EventArgs e)
    {
        this.toolTip.SetToolTip(this.progressText, "");
    }

    /// <summary>
    /// Saves settings, then closes. The config is read again from disk so that keys not set here,
    /// such as autoUpdate, are kept. The remembered paths, the use count and every mainPanel
    /// control state are updated in conf, and the whole file is rewritten one entry per line. No
    /// other shown path writes the config.
    /// </summary>
    private void closeButton_Click(object sender, EventArgs e)
    {
        this.conf = ReadFile.readFile(this.programDirectory + Info.getConfigFile());
        this.conf = Functions.setConfValue(this.conf, "defDirOpen", this.lastOpenDirectory);
        this.conf = Functions.setConfValue(this.conf, "defFileSave", this.lastSaveFile);
        this.conf = Functions.setConfValue(this.conf, "numUses", this.dataList.getNumUses().ToString());
        this.saveLayout(this.mainPanel);
        PrintFile.makePrinter(this.programDirectory + Info.getConfigFile());
        for (int i = 0; (i < this.conf.size()); i++)
        {
            PrintFile.println(ObjectImpl.toString(this.conf.elementAt(i)));
        }
        PrintFile.close();
        this.Close();
    }

    /// <summary>
    /// Empties both lists together and rechecks the process button, which an empty list disables.
    /// </summary>
    private void clearButton_Click(object sender, EventArgs e)
    {
        this.directoryList.Items.Clear();
        this.dirList.removeAllElements();
        this.checkAbilities();
        this.progressText.Text = "Entire list cleared.";
    }

    /// <summary>
    /// Only shows the dialog. The choice is handled in saveFileDialog_FileOk, which runs only when
    /// the user accepts.
    /// </summary>
    private void browseButton_Click(object sender, EventArgs e)
    {
        this.saveFileDialog.ShowDialog();
    }

    /// <summary>
    /// Sets the output path and removes every list entry equal to it from both lists at the same
    /// index. i is stepped back after each removal so the shifted entry is checked too. The path is
    /// also remembered for the next run.
    /// </summary>
    private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
    {
        this.newFileTextBox.Text = this.saveFileDialog.FileName;
        for (int i = 0; (i < this.dirList.size()); i++)
        {
            if (StringImpl.equals(this.newFileTextBox.Text, ObjectImpl.toString(this.dirList.elementAt(i))))
            {
                this.dirList.removeElementAt(i);
                this.directoryList.Items.RemoveAt(i);
                i += -1;
            }
        }
        this.checkAbilities();
        this.lastSaveFile = this.saveFileDialog.FileName;
    }

    /// <summary>
    /// Runs the chosen operation synchronously on the UI thread, with the button disabled and a
    /// wait cursor shown. The operations repaint through Update so that progress stays visible.
    /// </summary>
    private void processButton_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        this.processButton.Enabled = false;
        if (this.splitRadio.Checked)
        {
            this.splitFiles();
        }
        else
        {
            this.mergeFiles();
        }
        this.processButton.Enabled = true;
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Every control in the split group is enabled or disabled along with the split radio.
    /// splitRadioChange then disables the inputs that do not belong to the checked rule.
    /// </summary>
    private void splitRadio_CheckedChanged(object sender, EventArgs e)
    {
        int length = this.splitGroupBox.Controls.Count;
        Control[] array = new Control[length];
        this.splitGroupBox.Controls.CopyTo(array, 0);
        for (int i = 0; (i < array.Length); i++)
        {
            array[i].Enabled = this.splitRadio.Checked;
        }
        this.splitRadioChange();
    }

    private void insertCommentCheckbox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.insertCommentCheckbox.Checked)
        {
            this.commentTextBox.Enabled = true;
        }
        else
        {
            this.commentTextBox.Enabled = false;
        }
    }

    /// <summary>
    /// Mouse down both shows the pressed image and toggles the options menu. BringToFront puts the
    /// menu above the background and the panels it overlaps.
    /// </summary>
    private void optionsButton_MouseDown(object sender, MouseEventArgs e)
    {
        this.optionsButton.Image = this.smallButtonImageList.Images[7];
        if (this.menuPanel.Visible)
        {
            this.menuPanel.Visible = false;
        }
        else
        {
            this.menuPanel.Visible = true;
            this.menuPanel.BringToFront();
        }
    }

    /// <summary>
    /// Dragging the background moves the borderless window. Example: with the form at (100, 100), a
    /// press at screen point (150, 120) stores the offset (50, 20). When the cursor reaches (200,
    /// 200), the form moves to (150, 180), keeping the grab point under the cursor.
    /// </summary>
    private void background_MouseDown(object sender, MouseEventArgs e)
    {
        this.BringToFront();
        this.movingProgram = true;
        this.initialClickx = Cursor.Position.X - base.Location.X;
        this.initialClicky = Cursor.Position.Y - base.Location.Y;
    }

    private void background_MouseMove(object sender, MouseEventArgs e)
    {
        if (this.movingProgram)
        {
            base.Location = new Point(Cursor.Position.X - this.initialClickx, Cursor.Position.Y - this.initialClicky);
        }
    }

    /// <summary>
    /// Clearing the flag stops MouseMove from moving the form.
    /// </summary>
    private void background_MouseUp(object sender, MouseEventArgs e)
    {
        this.movingProgram = false;
        this.initialClickx = 0;
        this.initialClicky = 0;
    }

    private void updatesMenuButton_Click(object sender, EventArgs e)
    {
        this.menuPanel.Visible = false;
        // Unlike the start-up check in the constructor, this passes false and shows the form.
        this.child = new Update(this.dataList, false);
        this.child.Show();
    }

    private void aboutMenuButton_Click(object sender, EventArgs e)
    {
        this.menuPanel.Visible = false;
        this.child = new About(this.dataList, Info.getBuildYear());
        this.child.Show();
    }

    /// <summary>
    /// Shows a summary of the selection: a count when several items are selected, the formatted
    /// path and size for one regular file, or the list count when nothing is selected. The selected
    /// index is used directly in dirList, which relies on both lists sharing indexes.
    /// </summary>
    private void directoryList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.directoryList.SelectedItems.Count > 1)
        {
            this.progressText.Text = this.directoryList.SelectedIndices.Count + " file(s) selected.";
        }
        else if (this.directoryList.SelectedItems.Count == 1)
        {
            java.io.File file = new java.io.File(ObjectImpl.toString(this.dirList.elementAt(this.directoryList.SelectedIndex)));
            if (file.isFile())
            {
                // The text is set before the tooltip, because setting it raises
                // progressText_TextChanged, which clears the tooltip.
                this.progressText.Text = Functions.getFileNameFormatted(ObjectImpl.toString(this.dirList.elementAt(this.directoryList.SelectedIndex)), 60, "\\") + "     (" + Functions.displayFileSize(file.length(), this.DISPLAY_DECIMALS_NUM) + ")";
                this.toolTip.SetToolTip(this.progressText, ObjectImpl.toString(this.dirList.elementAt(this.directoryList.SelectedIndex)));
            }
        }
        else
        {
            this.progressText.Text = this.directoryList.Items.Count + " file(s) in list.";
        }
    }

    private void suggestionsMenuButton_Click(object sender, EventArgs e)
    {
        this.menuPanel.Visible = false;
        // Opens a page under Info.getWebsite() in the browser, with the program ID appended as a
        // query value.
        OpenURL.openBrowser(Info.getWebsite() + "/catalog/contact_us.php?product_id=" + Info.getProgID());
    }

    private void purchaseMenuButton_Click(object sender, EventArgs e)
    {
        this.menuPanel.Visible = false;
        OpenURL.openBrowser(Info.getWebsite());
    }

    private void registrationMenuButton_Click(object sender, EventArgs e)
    {
        this.menuPanel.Visible = false;
        this.child = new Registration(this.dataList, false);
        this.child.Show();
    }

    private void helpMenuButton_Click(object sender, EventArgs e)
    {
        this.menuPanel.Visible = false;
        OpenURL.openBrowser(Info.getHelpSite());
    }

    private void settingsMenuButton_Click(object sender, EventArgs e)
    {
        this.menuPanel.Visible = false;
        // Settings receives the form itself and the program directory, while the other secondary
        // forms receive dataList.
        this.child = new Settings(this, this.programDirectory);
        this.child.Show();
    }

    /// <summary>
    /// Mirrors splitRadio_CheckedChanged for the merge group and its comment box.
    /// </summary>
    private void mergeRadio_CheckedChanged(object sender, EventArgs e)
    {
        int length = this.mergeGroupBox.Controls.Count;
        Control[] array = new Control[length];
        this.mergeGroupBox.Controls.CopyTo(array, 0);
        for (int i = 0; (i < array.Length); i++)
        {
            array[i].Enabled = this.mergeRadio.Checked;
        }
        this.mergeRadioChange();
    }

    private void insertHeaderCheckbox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.insertHeaderCheckbox.Checked)
        {
            this.headerTextBox.Enabled = true;
        }
        else
        {
            this.headerTextBox.Enabled = false;
        }
    }

    /// <summary>
    /// On each tick (every 2000 ms) the tooltip is turned on while the form is enabled and off
    /// while it is disabled. When the config turned tooltips off, the tick does nothing.
    /// </summary>
    private void toolTipTimer_Tick(object sender, EventArgs e)
    {
        if (this.enableToolTips)
        {
            if (this.Enabled)
            {
                this.toolTip.Active = true;
            }
            else
            {
                this.toolTip.Active = false;
            }
        }
    }

    private void minimizeButton_Click(object sender, EventArgs e)
    {
        this.WindowState = FormWindowState.Minimized;
    }

    /// <summary>
    /// Each rule radio reapplies which limit input is enabled.
    /// </summary>
    private void sizeLimitRadio_CheckedChanged(object sender, EventArgs e)
    {
        this.splitRadioChange();
    }

    private void fileNumLimitRadio_CheckedChanged(object sender, EventArgs e)
    {
        this.splitRadioChange();
    }

    private void lineNumLimitRadio_CheckedChanged(object sender, EventArgs e)
    {
        this.splitRadioChange();
    }

    private void splitAtTextRadio_CheckedChanged(object sender, EventArgs e)
    {
        this.splitRadioChange();
    }

    /// <summary>
    /// Editing a limit can make the current rule valid or invalid, so the process button is
    /// rechecked.
    /// </summary>
    private void lineNumLimitTextBox_TextChanged(object sender, EventArgs e)
    {
        this.checkAbilities();
    }

    private void fileNumLimitTextBox_TextChanged(object sender, EventArgs e)
    {
        this.checkAbilities();
    }

    private void sizeLimitTextBox_TextChanged(object sender, EventArgs e)
    {
        this.checkAbilities();
    }

    private void splitAtTextTextBox_TextChanged(object sender, EventArgs e)
    {
        this.checkAbilities();
    }

    /// <summary>
    /// Loads the chosen folder's files onto the end of the list, recursing when the checkbox is
    /// ticked. It then reports how many files and bytes this load added and resets those counters.
    /// Cancelling the dialog changes nothing.
    /// </summary>
    private void openButton_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            java.io.File origDir = new java.io.File(Functions.getPathOnly(Functions.addSlash(this.folderBrowserDialog.SelectedPath, "\\"), "\\"));
            if (this.recursiveCheckbox.Checked)
            {
                this.getFileList(origDir, origDir, true);
            }
            else
            {
                this.getFileList(origDir, origDir, false);
            }
            // totalFileLength is shown through Functions.displayFileSize with DISPLAY_DECIMALS_NUM
            // decimals.
            this.progressText.Text = this.filesAdded + " file(s) successfully loaded to list.     (" + Functions.displayFileSize(this.totalFileLength, this.DISPLAY_DECIMALS_NUM) + ")";
            this.filesAdded = 0;
            this.totalFileLength = 0.0;
            this.checkAbilities();
            this.lastOpenDirectory = Functions.getPathOnly(Functions.addSlash(this.folderBrowserDialog.SelectedPath, "\\"), "\\");
        }
        this.Cursor = Cursors.Default;
    }

    private void directoryList_KeyDown(object sender, KeyEventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        if (e.KeyCode.Equals(Keys.Delete))
        {
            // The selection is read once and removed from its highest index down, as removing an
            // entry may drop the rest of the selection. Each removal hits both lists at the same
            // index; the name goes first, as removing it raises SelectedIndexChanged, which reads
            // dirList at the selected index.
            int[] selected = new int[this.directoryList.SelectedIndices.Count];
            this.directoryList.SelectedIndices.CopyTo(selected, 0);
            Array.Sort(selected);
            for (int i = selected.Length - 1; i >= 0; i--)
            {
                this.directoryList.Items.RemoveAt(selected[i]);
                this.dirList.removeElementAt(selected[i]);
            }
            // After removal the status shows the new list count, and the process button is
            // rechecked because the list may now be too short.
            this.progressText.Text = this.directoryList.Items.Count + " file(s) in list.";
            this.checkAbilities();
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Builds and places every control, loads images and image lists from the form's resources, and
    /// wires all event handlers. The hover handlers depend on the order of images inside these
    /// lists. sortDropDown sits directly on the form, outside mainPanel, so saveLayout does not
    /// save its selection.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ResourceManager manager = new ResourceManager(typeof(Main));
        this.menuPanel = new Panel();
        this.settingsMenuButton = new PictureBox();
        this.updatesMenuButton = new PictureBox();
        this.registrationMenuButton = new PictureBox();
        this.purchaseMenuButton = new PictureBox();
        this.helpMenuButton = new PictureBox();
        this.suggestionsMenuButton = new PictureBox();
        this.aboutMenuButton = new PictureBox();
        this.menuTop = new PictureBox();
        this.menuBottom = new PictureBox();
        this.toolTipTimer = new System.Windows.Forms.Timer(this.components);
        this.smallButtonImageList = new ImageList(this.components);
        this.progressBar = new ProgressBar();
        this.directoryList = new ListBox();
        this.clearButton = new PictureBox();
        this.sizeLimitRadio = new RadioButton();
        this.sizeLimitTextBox = new TextBox();
        this.fileNumLimitTextBox = new TextBox();
        this.processButton = new PictureBox();
        this.progressText = new Label();
        this.mainPanel = new Panel();
        this.newFileTextBox = new TextBox();
        this.recursiveCheckbox = new CheckBox();
        this.splitRadio = new RadioButton();
        this.mergeRadio = new RadioButton();
        this.mergeGroupBox = new GroupBox();
        this.withinInstanceCheckbox = new CheckBox();
        this.commentTextBox = new TextBox();
        this.oneInstanceCheckbox = new CheckBox();
        this.insertCommentCheckbox = new CheckBox();
        this.browseButton = new PictureBox();
        this.splitGroupBox = new GroupBox();
        this.lineNumLimitTextBox = new TextBox();
        this.headerTextBox = new TextBox();
        this.insertHeaderCheckbox = new CheckBox();
        this.splitAtTextTextBox = new TextBox();
        this.splitAtTextRadio = new RadioButton();
        this.sizeTypeDropdown = new ComboBox();
        this.fileNumLimitRadio = new RadioButton();
        this.lineNumLimitRadio = new RadioButton();
        this.openButton = new PictureBox();
        this.saveFileDialog = new SaveFileDialog();
        this.largeButtonImageList = new ImageList(this.components);
        this.closeButton = new PictureBox();
        this.minimizeButton = new PictureBox();
        this.programImageList = new ImageList(this.components);
        this.optionsButton = new PictureBox();
        this.background = new PictureBox();
        this.menuImageList = new ImageList(this.components);
        this.toolTip = new ToolTip(this.components);
        this.folderBrowserDialog = new FolderBrowserDialog();
        this.childSmallButtonImageList = new ImageList(this.components);
        this.childWelcomeButtonImageList = new ImageList(this.components);
        this.childLargeButtonImageList = new ImageList(this.components);
        this.sortDropDown = new ComboBox();
        this.sortComboBox = new ComboBox();
        this.menuPanel.SuspendLayout();
        this.mainPanel.SuspendLayout();
        this.mergeGroupBox.SuspendLayout();
        this.splitGroupBox.SuspendLayout();
        base.SuspendLayout();
        this.menuPanel.BackColor = Color.FromArgb(0xd5, 0xd5, 0xc1);
        this.menuPanel.Controls.Add(this.settingsMenuButton);
        this.menuPanel.Controls.Add(this.updatesMenuButton);
        this.menuPanel.Controls.Add(this.registrationMenuButton);
        this.menuPanel.Controls.Add(this.purchaseMenuButton);
        this.menuPanel.Controls.Add(this.helpMenuButton);
        this.menuPanel.Controls.Add(this.suggestionsMenuButton);
        this.menuPanel.Controls.Add(this.aboutMenuButton);
        this.menuPanel.Controls.Add(this.menuTop);
        this.menuPanel.Controls.Add(this.menuBottom);
        this.menuPanel.Location = new Point(0x21e, 0x20);
        this.menuPanel.Name = "menuPanel";
        this.menuPanel.Size = new Size(130, 0x86);
        this.menuPanel.TabIndex = 10;
        this.menuPanel.Visible = false;
        this.settingsMenuButton.BackgroundImage = (Image) manager.GetObject("settingsMenuButton.BackgroundImage");
        this.settingsMenuButton.Location = new Point(0, 4);
        this.settingsMenuButton.Name = "settingsMenuButton";
        this.settingsMenuButton.Size = new Size(130, 0x12);
        this.settingsMenuButton.TabIndex = 7;
        this.settingsMenuButton.TabStop = false;
        this.settingsMenuButton.Click += new EventHandler(this.settingsMenuButton_Click);
        this.settingsMenuButton.MouseEnter += new EventHandler(this.settingsMenuButton_MouseEnter);
        this.settingsMenuButton.MouseLeave += new EventHandler(this.settingsMenuButton_MouseLeave);
        this.updatesMenuButton.BackgroundImage = (Image) manager.GetObject("updatesMenuButton.BackgroundImage");
        this.updatesMenuButton.Location = new Point(0, 0x16);
        this.updatesMenuButton.Name = "updatesMenuButton";
        this.updatesMenuButton.Size = new Size(130, 0x12);
        this.updatesMenuButton.TabIndex = 8;
        this.updatesMenuButton.TabStop = false;
        this.updatesMenuButton.Click += new EventHandler(this.updatesMenuButton_Click);
        this.updatesMenuButton.MouseEnter += new EventHandler(this.updatesMenuButton_MouseEnter);
        this.updatesMenuButton.MouseLeave += new EventHandler(this.updatesMenuButton_MouseLeave);
        this.registrationMenuButton.BackgroundImage = (Image) manager.GetObject("registrationMenuButton.BackgroundImage");
        this.registrationMenuButton.Location = new Point(0, 40);
        this.registrationMenuButton.Name = "registrationMenuButton";
        this.registrationMenuButton.Size = new Size(130, 0x12);
        this.registrationMenuButton.TabIndex = 5;
        this.registrationMenuButton.TabStop = false;
        this.registrationMenuButton.Click += new EventHandler(this.registrationMenuButton_Click);
        this.registrationMenuButton.MouseEnter += new EventHandler(this.registrationMenuButton_MouseEnter);
        this.registrationMenuButton.MouseLeave += new EventHandler(this.registrationMenuButton_MouseLeave);
        this.purchaseMenuButton.BackgroundImage = (Image) manager.GetObject("purchaseMenuButton.BackgroundImage");
        this.purchaseMenuButton.Location = new Point(0, 0x3a);
        this.purchaseMenuButton.Name = "purchaseMenuButton";
        this.purchaseMenuButton.Size = new Size(130, 0x12);
        this.purchaseMenuButton.TabIndex = 4;
        this.purchaseMenuButton.TabStop = false;
        this.purchaseMenuButton.Click += new EventHandler(this.purchaseMenuButton_Click);
        this.purchaseMenuButton.MouseEnter += new EventHandler(this.purchaseMenuButton_MouseEnter);
        this.purchaseMenuButton.MouseLeave += new EventHandler(this.purchaseMenuButton_MouseLeave);
        this.helpMenuButton.BackgroundImage = (Image) manager.GetObject("helpMenuButton.BackgroundImage");
        this.helpMenuButton.Location = new Point(0, 0x4c);
        this.helpMenuButton.Name = "helpMenuButton";
        this.helpMenuButton.Size = new Size(130, 0x12);
        this.helpMenuButton.TabIndex = 3;
        this.helpMenuButton.TabStop = false;
        this.helpMenuButton.Click += new EventHandler(this.helpMenuButton_Click);
        this.helpMenuButton.MouseEnter += new EventHandler(this.helpMenuButton_MouseEnter);
        this.helpMenuButton.MouseLeave += new EventHandler(this.helpMenuButton_MouseLeave);
        this.suggestionsMenuButton.BackgroundImage = (Image) manager.GetObject("suggestionsMenuButton.BackgroundImage");
        this.suggestionsMenuButton.Location = new Point(0, 0x5e);
        this.suggestionsMenuButton.Name = "suggestionsMenuButton";
        this.suggestionsMenuButton.Size = new Size(130, 0x12);
        this.suggestionsMenuButton.TabIndex = 2;
        this.suggestionsMenuButton.TabStop = false;
        this.suggestionsMenuButton.Click += new EventHandler(this.suggestionsMenuButton_Click);
        this.suggestionsMenuButton.MouseEnter += new EventHandler(this.suggestionsMenuButton_MouseEnter);
        this.suggestionsMenuButton.MouseLeave += new EventHandler(this.suggestionsMenuButton_MouseLeave);
        this.aboutMenuButton.BackgroundImage = (Image) manager.GetObject("aboutMenuButton.BackgroundImage");
        this.aboutMenuButton.Location = new Point(0, 0x70);
        this.aboutMenuButton.Name = "aboutMenuButton";
        this.aboutMenuButton.Size = new Size(130, 0x12);
        this.aboutMenuButton.TabIndex = 1;
        this.aboutMenuButton.TabStop = false;
        this.aboutMenuButton.Click += new EventHandler(this.aboutMenuButton_Click);
        this.aboutMenuButton.MouseEnter += new EventHandler(this.aboutMenuButton_MouseEnter);
        this.aboutMenuButton.MouseLeave += new EventHandler(this.aboutMenuButton_MouseLeave);
        this.menuTop.BackgroundImage = (Image) manager.GetObject("menuTop.BackgroundImage");
        this.menuTop.Location = new Point(0, 0);
        this.menuTop.Name = "menuTop";
        this.menuTop.Size = new Size(130, 4);
        this.menuTop.TabIndex = 6;
        this.menuTop.TabStop = false;
        this.menuBottom.BackgroundImage = (Image) manager.GetObject("menuBottom.BackgroundImage");
        this.menuBottom.Location = new Point(0, 130);
        this.menuBottom.Name = "menuBottom";
        this.menuBottom.Size = new Size(130, 4);
        this.menuBottom.TabIndex = 0;
        this.menuBottom.TabStop = false;
        this.toolTipTimer.Enabled = true;
        this.toolTipTimer.Interval = 0x7d0;
        this.toolTipTimer.Tick += new EventHandler(this.toolTipTimer_Tick);
        this.smallButtonImageList.ColorDepth = ColorDepth.Depth32Bit;
        this.smallButtonImageList.ImageSize = new Size(0x49, 0x15);
        this.smallButtonImageList.ImageStream = (ImageListStreamer) manager.GetObject("smallButtonImageList.ImageStream");
        this.smallButtonImageList.TransparentColor = Color.Transparent;
        this.progressBar.Enabled = false;
        this.progressBar.Location = new Point(12, 0x16a);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new Size(0x224, 15);
        this.progressBar.Step = 1;
        this.progressBar.TabIndex = 7;
        this.progressBar.Text = "progressBar1";
        this.directoryList.BackColor = Color.FromArgb(0xea, 0xea, 0xdf);
        this.directoryList.BorderStyle = BorderStyle.FixedSingle;
        this.directoryList.ColumnWidth = 0xe1;
        this.directoryList.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.directoryList.IntegralHeight = false;
        this.directoryList.Location = new Point(12, 70);
        this.directoryList.Name = "directoryList";
        this.directoryList.SelectionMode = SelectionMode.MultiExtended;
        this.directoryList.Size = new Size(0x11e, 0x10a);
        this.directoryList.TabIndex = 5;
        this.directoryList.KeyDown += new KeyEventHandler(this.directoryList_KeyDown);
        this.directoryList.SelectedIndexChanged += new EventHandler(this.directoryList_SelectedIndexChanged);
        this.clearButton.BackColor = Color.FromArgb(0xd5, 0xd5, 0xc1);
        this.clearButton.Image = (Image) manager.GetObject("clearButton.Image");
        this.clearButton.Location = new Point(0xe1, 0x2e);
        this.clearButton.Name = "clearButton";
        this.clearButton.Size = new Size(0x49, 0x15);
        this.clearButton.TabIndex = 4;
        this.clearButton.TabStop = false;
        this.toolTip.SetToolTip(this.clearButton, "Clear all files from the list");
        this.clearButton.Click += new EventHandler(this.clearButton_Click);
        this.clearButton.MouseEnter += new EventHandler(this.clearButton_MouseEnter);
        this.clearButton.MouseUp += new MouseEventHandler(this.clearButton_MouseUp);
        this.clearButton.MouseLeave += new EventHandler(this.clearButton_MouseLeave);
        this.clearButton.MouseDown += new MouseEventHandler(this.clearButton_MouseDown);
        this.sizeLimitRadio.Enabled = false;
        this.sizeLimitRadio.ForeColor = Color.Black;
        this.sizeLimitRadio.Location = new Point(6, 0x51);
        this.sizeLimitRadio.Name = "sizeLimitRadio";
        this.sizeLimitRadio.Size = new Size(0x6c, 0x17);
        this.sizeLimitRadio.TabIndex = 6;
        this.sizeLimitRadio.Text = "Size limit per file:";
        this.toolTip.SetToolTip(this.sizeLimitRadio, "Specify the size limit per file as a result of the split (approximate)");
        this.sizeLimitRadio.CheckedChanged += new EventHandler(this.sizeLimitRadio_CheckedChanged);
        this.sizeLimitTextBox.BackColor = Color.White;
        this.sizeLimitTextBox.Enabled = false;
        this.sizeLimitTextBox.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.sizeLimitTextBox.Location = new Point(0x76, 0x51);
        this.sizeLimitTextBox.MaxLength = 3;
        this.sizeLimitTextBox.Name = "sizeLimitTextBox";
        this.sizeLimitTextBox.Size = new Size(0x24, 20);
        this.sizeLimitTextBox.TabIndex = 7;
        this.sizeLimitTextBox.Text = "100";
        this.sizeLimitTextBox.TextChanged += new EventHandler(this.sizeLimitTextBox_TextChanged);
        this.fileNumLimitTextBox.BackColor = Color.White;
        this.fileNumLimitTextBox.Enabled = false;
        this.fileNumLimitTextBox.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.fileNumLimitTextBox.Location = new Point(110, 0x21);
        this.fileNumLimitTextBox.MaxLength = 3;
        this.fileNumLimitTextBox.Name = "fileNumLimitTextBox";
        this.fileNumLimitTextBox.Size = new Size(0x24, 20);
        this.fileNumLimitTextBox.TabIndex = 3;
        this.fileNumLimitTextBox.Text = "2";
        this.fileNumLimitTextBox.TextChanged += new EventHandler(this.fileNumLimitTextBox_TextChanged);
        this.processButton.BackColor = Color.FromArgb(0xd5, 0xd5, 0xc1);
        this.processButton.Enabled = false;
        this.processButton.Image = (Image) manager.GetObject("processButton.Image");
        this.processButton.Location = new Point(0x236, 0x167);
        this.processButton.Name = "processButton";
        this.processButton.Size = new Size(100, 0x15);
        this.processButton.TabIndex = 8;
        this.processButton.TabStop = false;
        this.toolTip.SetToolTip(this.processButton, "Split or Merge your files!");
        this.processButton.Click += new EventHandler(this.processButton_Click);
        this.processButton.MouseEnter += new EventHandler(this.processButton_MouseEnter);
        this.processButton.MouseUp += new MouseEventHandler(this.processButton_MouseUp);
        this.processButton.MouseLeave += new EventHandler(this.processButton_MouseLeave);
        this.processButton.MouseDown += new MouseEventHandler(this.processButton_MouseDown);
        this.progressText.BackColor = Color.FromArgb(0xa5, 0xb3, 0x9f);
        this.progressText.BorderStyle = BorderStyle.FixedSingle;
        this.progressText.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.progressText.ForeColor = Color.Black;
        this.progressText.Location = new Point(12, 0x156);
        this.progressText.Name = "progressText";
        this.progressText.Size = new Size(0x224, 0x10);
        this.progressText.TabIndex = 6;
        this.progressText.TextChanged += new EventHandler(this.progressText_TextChanged);
        this.mainPanel.BackColor = Color.FromArgb(0xa5, 0xb3, 0x9f);
        this.mainPanel.BorderStyle = BorderStyle.FixedSingle;
        this.mainPanel.Controls.Add(this.newFileTextBox);
        this.mainPanel.Controls.Add(this.recursiveCheckbox);
        this.mainPanel.Controls.Add(this.splitRadio);
        this.mainPanel.Controls.Add(this.mergeRadio);
        this.mainPanel.Controls.Add(this.mergeGroupBox);
        this.mainPanel.Controls.Add(this.browseButton);
        this.mainPanel.Controls.Add(this.splitGroupBox);
        this.mainPanel.Location = new Point(0x134, 0x2a);
        this.mainPanel.Name = "mainPanel";
        this.mainPanel.Size = new Size(0x166, 0x126);
        this.mainPanel.TabIndex = 20;
        this.newFileTextBox.BackColor = Color.White;
        this.newFileTextBox.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.newFileTextBox.ImeMode = ImeMode.NoControl;
        this.newFileTextBox.Location = new Point(6, 0x16);
        this.newFileTextBox.Name = "newFileTextBox";
        this.newFileTextBox.ReadOnly = true;
        this.newFileTextBox.Size = new Size(0x106, 20);
        this.newFileTextBox.TabIndex = 1;
        this.newFileTextBox.Text = "";
        this.toolTip.SetToolTip(this.newFileTextBox, "This is the base file where the files in the list will be merged or split (If split, sequential numbers will be added to the filenames)");
        this.recursiveCheckbox.Checked = true;
        this.recursiveCheckbox.CheckState = CheckState.Checked;
        this.recursiveCheckbox.Location = new Point(6, 0);
        this.recursiveCheckbox.Name = "recursiveCheckbox";
        this.recursiveCheckbox.Size = new Size(0x7d, 0x17);
        this.recursiveCheckbox.TabIndex = 0;
        this.recursiveCheckbox.Text = "Add files recursively";
        this.toolTip.SetToolTip(this.recursiveCheckbox, "If checked, all files within subfolders will be added to the list");
        this.splitRadio.ForeColor = Color.Black;
        this.splitRadio.Location = new Point(10, 0x91);
        this.splitRadio.Name = "splitRadio";
        this.splitRadio.Size = new Size(0x7b, 0x10);
        this.splitRadio.TabIndex = 5;
        this.splitRadio.Text = "Split to multiple files";
        this.toolTip.SetToolTip(this.splitRadio, "Split the file(s) in the list into a number of files based on criteria in the box below");
        this.splitRadio.CheckedChanged += new EventHandler(this.splitRadio_CheckedChanged);
        this.mergeRadio.Checked = true;
        this.mergeRadio.ForeColor = Color.Black;
        this.mergeRadio.Location = new Point(10, 50);
        this.mergeRadio.Name = "mergeRadio";
        this.mergeRadio.Size = new Size(0x6b, 0x10);
        this.mergeRadio.TabIndex = 3;
        this.mergeRadio.TabStop = true;
        this.mergeRadio.Text = "Merge to one file";
        this.toolTip.SetToolTip(this.mergeRadio, "Merge the files in the list into one file");
        this.mergeRadio.CheckedChanged += new EventHandler(this.mergeRadio_CheckedChanged);
        this.mergeGroupBox.BackColor = Color.FromArgb(0xa5, 0xb3, 0x9f);
        this.mergeGroupBox.Controls.Add(this.withinInstanceCheckbox);
        this.mergeGroupBox.Controls.Add(this.commentTextBox);
        this.mergeGroupBox.Controls.Add(this.oneInstanceCheckbox);
        this.mergeGroupBox.Controls.Add(this.insertCommentCheckbox);
        this.mergeGroupBox.ForeColor = Color.Black;
        this.mergeGroupBox.Location = new Point(6, 0x3e);
        this.mergeGroupBox.Name = "mergeGroupBox";
        this.mergeGroupBox.Size = new Size(0x158, 0x4c);
        this.mergeGroupBox.TabIndex = 4;
        this.mergeGroupBox.TabStop = false;
        this.withinInstanceCheckbox.BackColor = Color.Transparent;
        this.withinInstanceCheckbox.ForeColor = Color.Black;
        this.withinInstanceCheckbox.Location = new Point(6, 50);
        this.withinInstanceCheckbox.Name = "withinInstanceCheckbox";
        this.withinInstanceCheckbox.Size = new Size(0x155, 0x17);
        this.withinInstanceCheckbox.TabIndex = 3;
        this.withinInstanceCheckbox.Text = "Do not include files where entire text is within another file (slow)";
        this.toolTip.SetToolTip(this.withinInstanceCheckbox, "If checked, when the text in any file is contained in another file, that file is removed from the merge.  (Slow for large files)");
        this.withinInstanceCheckbox.CheckedChanged += new EventHandler(this.withinInstanceCheckbox_CheckedChanged);
        this.commentTextBox.BackColor = Color.White;
        this.commentTextBox.Enabled = false;
        this.commentTextBox.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.commentTextBox.Location = new Point(0xd8, 10);
        this.commentTextBox.Name = "commentTextBox";
        this.commentTextBox.Size = new Size(0x78, 20);
        this.commentTextBox.TabIndex = 1;
        this.commentTextBox.Text = "--- Files merged here ---";
        this.oneInstanceCheckbox.ForeColor = Color.Black;
        this.oneInstanceCheckbox.Location = new Point(6, 30);
        this.oneInstanceCheckbox.Name = "oneInstanceCheckbox";
        this.oneInstanceCheckbox.Size = new Size(0x101, 0x17);
        this.oneInstanceCheckbox.TabIndex = 2;
        this.oneInstanceCheckbox.Text = "Merge only one instance of files with same text";
        this.toolTip.SetToolTip(this.oneInstanceCheckbox, "If checked, when two or more files have the same text, only one instance of this text will be merged.");
        this.oneInstanceCheckbox.CheckedChanged += new EventHandler(this.oneInstanceCheckbox_CheckedChanged);
        this.insertCommentCheckbox.ForeColor = Color.Black;
        this.insertCommentCheckbox.Location = new Point(6, 10);
        this.insertCommentCheckbox.Name = "insertCommentCheckbox";
        this.insertCommentCheckbox.Size = new Size(0xd3, 0x17);
        this.insertCommentCheckbox.TabIndex = 0;
        this.insertCommentCheckbox.Text = "Insert comment where files are joined";
        this.toolTip.SetToolTip(this.insertCommentCheckbox, "Insert a comment of your choice where files are merged");
        this.insertCommentCheckbox.CheckedChanged += new EventHandler(this.insertCommentCheckbox_CheckedChanged);
        this.browseButton.BackColor = Color.FromArgb(0xd5, 0xd5, 0xc1);
        this.browseButton.Image = (Image) manager.GetObject("browseButton.Image");
        this.browseButton.Location = new Point(0x114, 0x16);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new Size(0x49, 0x15);
        this.browseButton.TabIndex = 2;
        this.browseButton.TabStop = false;
        this.browseButton.Click += new EventHandler(this.browseButton_Click);
        this.browseButton.MouseEnter += new EventHandler(this.browseButton_MouseEnter);
        this.browseButton.MouseLeave += new EventHandler(this.browseButton_MouseLeave);
        this.browseButton.MouseDown += new MouseEventHandler(this.browseButton_MouseDown);
        this.splitGroupBox.BackColor = Color.FromArgb(0xa5, 0xb3, 0x9f);
        this.splitGroupBox.Controls.Add(this.sizeLimitTextBox);
        this.splitGroupBox.Controls.Add(this.lineNumLimitTextBox);
        this.splitGroupBox.Controls.Add(this.fileNumLimitTextBox);
        this.splitGroupBox.Controls.Add(this.headerTextBox);
        this.splitGroupBox.Controls.Add(this.insertHeaderCheckbox);
        this.splitGroupBox.Controls.Add(this.splitAtTextTextBox);
        this.splitGroupBox.Controls.Add(this.splitAtTextRadio);
        this.splitGroupBox.Controls.Add(this.sizeTypeDropdown);
        this.splitGroupBox.Controls.Add(this.sizeLimitRadio);
        this.splitGroupBox.Controls.Add(this.fileNumLimitRadio);
        this.splitGroupBox.Controls.Add(this.lineNumLimitRadio);
        this.splitGroupBox.ForeColor = Color.Black;
        this.splitGroupBox.Location = new Point(6, 0x9d);
        this.splitGroupBox.Name = "splitGroupBox";
        this.splitGroupBox.Size = new Size(0x158, 0x83);
        this.splitGroupBox.TabIndex = 6;
        this.splitGroupBox.TabStop = false;
        this.lineNumLimitTextBox.BackColor = Color.White;
        this.lineNumLimitTextBox.Enabled = false;
        this.lineNumLimitTextBox.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.lineNumLimitTextBox.Location = new Point(150, 0x39);
        this.lineNumLimitTextBox.MaxLength = 10;
        this.lineNumLimitTextBox.Name = "lineNumLimitTextBox";
        this.lineNumLimitTextBox.Size = new Size(0x42, 20);
        this.lineNumLimitTextBox.TabIndex = 5;
        this.lineNumLimitTextBox.Text = "100";
        this.lineNumLimitTextBox.TextChanged += new EventHandler(this.lineNumLimitTextBox_TextChanged);
        this.headerTextBox.BackColor = Color.White;
        this.headerTextBox.Enabled = false;
        this.headerTextBox.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.headerTextBox.Location = new Point(0xd3, 10);
        this.headerTextBox.Name = "headerTextBox";
        this.headerTextBox.Size = new Size(0x78, 20);
        this.headerTextBox.TabIndex = 1;
        this.headerTextBox.Text = "--- File Header ---";
        this.insertHeaderCheckbox.Enabled = false;
        this.insertHeaderCheckbox.ForeColor = Color.Black;
        this.insertHeaderCheckbox.Location = new Point(6, 10);
        this.insertHeaderCheckbox.Name = "insertHeaderCheckbox";
        this.insertHeaderCheckbox.Size = new Size(0xca, 0x17);
        this.insertHeaderCheckbox.TabIndex = 0;
        this.insertHeaderCheckbox.Text = "Insert header at top of each split file";
        this.toolTip.SetToolTip(this.insertHeaderCheckbox, "Insert a header at the top of every file that is split --- Header will not be included in criteria for splitting");
        this.insertHeaderCheckbox.CheckedChanged += new EventHandler(this.insertHeaderCheckbox_CheckedChanged);
        this.splitAtTextTextBox.BackColor = Color.White;
        this.splitAtTextTextBox.Enabled = false;
        this.splitAtTextTextBox.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.splitAtTextTextBox.Location = new Point(90, 0x69);
        this.splitAtTextTextBox.Name = "splitAtTextTextBox";
        this.splitAtTextTextBox.Size = new Size(0xc0, 20);
        this.splitAtTextTextBox.TabIndex = 10;
        this.splitAtTextTextBox.Text = "";
        this.splitAtTextTextBox.TextChanged += new EventHandler(this.splitAtTextTextBox_TextChanged);
        this.splitAtTextRadio.BackColor = Color.Transparent;
        this.splitAtTextRadio.Enabled = false;
        this.splitAtTextRadio.ForeColor = Color.Black;
        this.splitAtTextRadio.Location = new Point(6, 0x69);
        this.splitAtTextRadio.Name = "splitAtTextRadio";
        this.splitAtTextRadio.Size = new Size(0x52, 0x17);
        this.splitAtTextRadio.TabIndex = 9;
        this.splitAtTextRadio.Text = "Split at text:";
        this.toolTip.SetToolTip(this.splitAtTextRadio, "Specify the text where the file will be split if found (does not split lines)");
        this.splitAtTextRadio.CheckedChanged += new EventHandler(this.splitAtTextRadio_CheckedChanged);
        this.sizeTypeDropdown.BackColor = Color.White;
        this.sizeTypeDropdown.DropDownStyle = ComboBoxStyle.DropDownList;
        this.sizeTypeDropdown.Enabled = false;
        this.sizeTypeDropdown.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.sizeTypeDropdown.Items.AddRange(new object[] { "B", "KB", "MB" });
        this.sizeTypeDropdown.Location = new Point(0x9f, 0x51);
        this.sizeTypeDropdown.Name = "sizeTypeDropdown";
        this.sizeTypeDropdown.Size = new Size(0x2e, 0x15);
        this.sizeTypeDropdown.TabIndex = 8;
        this.fileNumLimitRadio.Checked = true;
        this.fileNumLimitRadio.Enabled = false;
        this.fileNumLimitRadio.ForeColor = Color.Black;
        this.fileNumLimitRadio.Location = new Point(6, 0x21);
        this.fileNumLimitRadio.Name = "fileNumLimitRadio";
        this.fileNumLimitRadio.Size = new Size(0x65, 0x17);
        this.fileNumLimitRadio.TabIndex = 2;
        this.fileNumLimitRadio.TabStop = true;
        this.fileNumLimitRadio.Text = "Number of files:";
        this.toolTip.SetToolTip(this.fileNumLimitRadio, "Specify how many files you want to have as a result of the split");
        this.fileNumLimitRadio.CheckedChanged += new EventHandler(this.fileNumLimitRadio_CheckedChanged);
        this.lineNumLimitRadio.Enabled = false;
        this.lineNumLimitRadio.ForeColor = Color.Black;
        this.lineNumLimitRadio.Location = new Point(6, 0x39);
        this.lineNumLimitRadio.Name = "lineNumLimitRadio";
        this.lineNumLimitRadio.Size = new Size(0x8d, 0x17);
        this.lineNumLimitRadio.TabIndex = 4;
        this.lineNumLimitRadio.Text = "Number of lines per file:";
        this.toolTip.SetToolTip(this.lineNumLimitRadio, "Specify the number of lines per file as a result of the split");
        this.lineNumLimitRadio.CheckedChanged += new EventHandler(this.lineNumLimitRadio_CheckedChanged);
        this.openButton.BackColor = Color.FromArgb(0xd5, 0xd5, 0xc1);
        this.openButton.Image = (Image) manager.GetObject("openButton.Image");
        this.openButton.Location = new Point(12, 0x2e);
        this.openButton.Name = "openButton";
        this.openButton.Size = new Size(100, 0x15);
        this.openButton.TabIndex = 3;
        this.openButton.TabStop = false;
        this.toolTip.SetToolTip(this.openButton, "Add a folder containing files to be split or merged");
        this.openButton.Click += new EventHandler(this.openButton_Click);
        this.openButton.MouseEnter += new EventHandler(this.openButton_MouseEnter);
        this.openButton.MouseUp += new MouseEventHandler(this.openButton_MouseUp);
        this.openButton.MouseLeave += new EventHandler(this.openButton_MouseLeave);
        this.openButton.MouseDown += new MouseEventHandler(this.openButton_MouseDown);
        this.saveFileDialog.DefaultExt = "txt";
        this.saveFileDialog.FileName = "New File.txt";
        this.saveFileDialog.Filter = "All files|*.*";
        this.saveFileDialog.InitialDirectory = "C:\\";
        this.saveFileDialog.Title = "Save File";
        this.saveFileDialog.FileOk += new CancelEventHandler(this.saveFileDialog_FileOk);
        this.largeButtonImageList.ColorDepth = ColorDepth.Depth32Bit;
        this.largeButtonImageList.ImageSize = new Size(100, 0x15);
        this.largeButtonImageList.ImageStream = (ImageListStreamer) manager.GetObject("largeButtonImageList.ImageStream");
        this.largeButtonImageList.TransparentColor = Color.Transparent;
        this.closeButton.BackColor = Color.FromArgb(170, 0xab, 0x89);
        this.closeButton.Image = (Image) manager.GetObject("closeButton.Image");
        this.closeButton.Location = new Point(0x28c, 8);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new Size(20, 0x15);
        this.closeButton.TabIndex = 2;
        this.closeButton.TabStop = false;
        this.toolTip.SetToolTip(this.closeButton, "Close");
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        this.closeButton.MouseEnter += new EventHandler(this.closeButton_MouseEnter);
        this.closeButton.MouseUp += new MouseEventHandler(this.closeButton_MouseUp);
        this.closeButton.MouseLeave += new EventHandler(this.closeButton_MouseLeave);
        this.closeButton.MouseDown += new MouseEventHandler(this.closeButton_MouseDown);
        this.minimizeButton.BackColor = Color.FromArgb(170, 0xab, 0x89);
        this.minimizeButton.Image = (Image) manager.GetObject("minimizeButton.Image");
        this.minimizeButton.Location = new Point(0x276, 8);
        this.minimizeButton.Name = "minimizeButton";
        this.minimizeButton.Size = new Size(20, 0x15);
        this.minimizeButton.TabIndex = 1;
        this.minimizeButton.TabStop = false;
        this.toolTip.SetToolTip(this.minimizeButton, "Minimize");
        this.minimizeButton.Click += new EventHandler(this.minimizeButton_Click);
        this.minimizeButton.MouseEnter += new EventHandler(this.minimizeButton_MouseEnter);
        this.minimizeButton.MouseUp += new MouseEventHandler(this.minimizeButton_MouseUp);
        this.minimizeButton.MouseLeave += new EventHandler(this.minimizeButton_MouseLeave);
        this.minimizeButton.MouseDown += new MouseEventHandler(this.minimizeButton_MouseDown);
        this.programImageList.ColorDepth = ColorDepth.Depth32Bit;
        this.programImageList.ImageSize = new Size(20, 0x15);
        this.programImageList.ImageStream = (ImageListStreamer) manager.GetObject("programImageList.ImageStream");
        this.programImageList.TransparentColor = Color.Transparent;
        this.optionsButton.BackColor = Color.FromArgb(0xd5, 0xd5, 0xc1);
        this.optionsButton.Image = (Image) manager.GetObject("optionsButton.Image");
        this.optionsButton.Location = new Point(0x21e, 8);
        this.optionsButton.Name = "optionsButton";
        this.optionsButton.Size = new Size(0x49, 0x15);
        this.optionsButton.TabIndex = 0;
        this.optionsButton.TabStop = false;
        this.optionsButton.MouseEnter += new EventHandler(this.optionsButton_MouseEnter);
        this.optionsButton.MouseUp += new MouseEventHandler(this.optionsButton_MouseUp);
        this.optionsButton.MouseLeave += new EventHandler(this.optionsButton_MouseLeave);
        this.optionsButton.MouseDown += new MouseEventHandler(this.optionsButton_MouseDown);
        this.background.BackColor = Color.FromArgb(0, 0x40, 0);
        this.background.BackgroundImage = (Image) manager.GetObject("background.BackgroundImage");
        this.background.Location = new Point(0, 0);
        this.background.Name = "background";
        this.background.MouseDown += new MouseEventHandler(this.background_MouseDown);
        this.background.MouseMove += new MouseEventHandler(this.background_MouseMove);
        this.background.MouseUp += new MouseEventHandler(this.background_MouseUp);
        this.background.Size = new Size(0x2a8, 390);
        this.background.TabIndex = 9;
        this.background.TabStop = false;
        this.menuImageList.ColorDepth = ColorDepth.Depth32Bit;
        this.menuImageList.ImageSize = new Size(130, 0x12);
        this.menuImageList.ImageStream = (ImageListStreamer) manager.GetObject("menuImageList.ImageStream");
        this.menuImageList.TransparentColor = Color.Transparent;
        this.folderBrowserDialog.Description = "Please select the folder you wish to obtain files from for Splitting or Merging.";
        this.childSmallButtonImageList.ColorDepth = ColorDepth.Depth32Bit;
        this.childSmallButtonImageList.ImageSize = new Size(0x49, 0x15);
        this.childSmallButtonImageList.ImageStream = (ImageListStreamer) manager.GetObject("childSmallButtonImageList.ImageStream");
        this.childSmallButtonImageList.TransparentColor = Color.Transparent;
        this.childWelcomeButtonImageList.ColorDepth = ColorDepth.Depth32Bit;
        this.childWelcomeButtonImageList.ImageSize = new Size(0xc7, 0x16);
        this.childWelcomeButtonImageList.ImageStream = (ImageListStreamer) manager.GetObject("childWelcomeButtonImageList.ImageStream");
        this.childWelcomeButtonImageList.TransparentColor = Color.Transparent;
        this.childLargeButtonImageList.ColorDepth = ColorDepth.Depth32Bit;
        this.childLargeButtonImageList.ImageSize = new Size(100, 0x15);
        this.childLargeButtonImageList.ImageStream = (ImageListStreamer) manager.GetObject("childLargeButtonImageList.ImageStream");
        this.childLargeButtonImageList.TransparentColor = Color.Transparent;
        this.sortDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
        this.sortDropDown.ForeColor = Color.FromArgb(0, 0x40, 0);
        this.sortDropDown.Items.AddRange(new object[] { "- Sort -", "Name +", "Name -", "Path +", "Path -", "Ext +", "Ext -", "Size +", "Size -" });
        this.sortDropDown.Location = new Point(0x87, 0x2e);
        this.sortDropDown.MaxDropDownItems = 15;
        this.sortDropDown.Name = "sortDropDown";
        this.sortDropDown.Size = new Size(0x41, 0x15);
        this.sortDropDown.TabIndex = 0x15;
        this.sortDropDown.SelectedIndexChanged += new EventHandler(this.sortDropDown_SelectedIndexChanged);
        this.sortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.sortComboBox.Location = new Point(0, 0);
        this.sortComboBox.Name = "sortComboBox";
        this.sortComboBox.Size = new Size(0x79, 0x15);
        this.sortComboBox.TabIndex = 0;
        base.AutoScaleBaseSize = new Size(5, 13);
        this.BackColor = Color.FromArgb(0, 0, 0x40);
        base.ClientSize = new Size(0x2a8, 390);
        base.ControlBox = false;
        base.Controls.Add(this.sortDropDown);
        base.Controls.Add(this.mainPanel);
        base.Controls.Add(this.optionsButton);
        base.Controls.Add(this.minimizeButton);
        base.Controls.Add(this.closeButton);
        base.Controls.Add(this.processButton);
        base.Controls.Add(this.clearButton);
        base.Controls.Add(this.openButton);
        base.Controls.Add(this.progressText);
        base.Controls.Add(this.directoryList);
        base.Controls.Add(this.progressBar);
        base.Controls.Add(this.background);
        base.Controls.Add(this.menuPanel);
        this.ForeColor = Color.Black;
        this.FormBorderStyle = FormBorderStyle.None;
        base.Icon = (Icon) manager.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        base.Name = "Main";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.menuPanel.ResumeLayout(false);
        this.mainPanel.ResumeLayout(false);
        this.mergeGroupBox.ResumeLayout(false);
        this.splitGroupBox.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    /// <summary>
    /// Windows Forms dialogs such as the folder browser need a single-threaded apartment.
    /// </summary>
    [STAThread]
    public static void main(string[] args)
    {
        // Forces the static initializer of ObjectImpl to run before any form code uses it. The
        // cleanup call runs after the message loop ends with the main window.
        RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
        Application.Run(new Main());
        Utilities.cleanupAfterMainReturns();
    }

    /// <summary>
    /// Reverses dirList in place through an array copy. Example: a, b, c becomes c, b, a. The list
    /// box is not touched; the caller rebuilds it.
    /// </summary>
    private void reverseList()
    {
        int length = this.dirList.size();
        string[] objectOut = new string[length];
        this.dirList.copyInto(objectOut);
        for (int i = 0; (i < this.dirList.size()); i++)
        {
            this.dirList.setElementAt(objectOut[(objectOut.Length - i) - 1], i);
        }
    }

    /// <summary>
    /// Builds the file name of each path as a sort key and passes the keys to Sort.quickSort
    /// together with dirList. The caller then reads dirList back in its new order.
    /// </summary>
    private void nameSort()
    {
        java.util.Vector vector = new java.util.Vector();
        for (int i = 0; (i < this.dirList.size()); i++)
        {
            vector.addElement(Functions.getNameFromPath(ObjectImpl.toString(this.dirList.elementAt(i)), "\\"));
        }
        Sort.quickSort(vector, this.dirList);
    }

    /// <summary>
    /// Works like nameSort with the extension as the key. Files with the same extension get no
    /// further key here.
    /// </summary>
    private void extSort()
    {
        java.util.Vector vector = new java.util.Vector();
        for (int i = 0; (i < this.dirList.size()); i++)
        {
            vector.addElement(Functions.getExtOnly(ObjectImpl.toString(this.dirList.elementAt(i))));
        }
        Sort.quickSort(vector, this.dirList);
    }

    /// <summary>
    /// Uses file lengths read now as keys, stored in a long array that is index-aligned with
    /// dirList.
    /// </summary>
    private void sizeSort()
    {
        int length = this.dirList.size();
        long[] array = new long[length];
        for (int i = 0; (i < this.dirList.size()); i++)
        {
            java.io.File file = new java.io.File(ObjectImpl.toString(this.dirList.elementAt(i)));
            array[i] = file.length();
        }
        Sort.quickSort(array, this.dirList);
    }

    /// <summary>
    /// Reorders dirList by the chosen entry and rebuilds the list box from it, so both lists stay
    /// in step. Descending orders sort ascending and then reverse. Index 0 or an empty list does
    /// nothing. Selecting the entry already shown raises no event, so the same sort is not
    /// reapplied until another entry is picked.
    /// </summary>
    private void sortDropDown_SelectedIndexChanged(object sender, EventArgs e)
    {
        if ((this.sortDropDown.SelectedIndex != 0) && (this.directoryList.Items.Count > 0))
        {
            switch (this.sortDropDown.SelectedIndex)
            {
            case 1:
                this.nameSort();
                break;

            case 2:
                this.nameSort();
                this.reverseList();
                break;

            case 3:
                // Path order uses the full paths themselves as keys.
                Sort.quickSort(this.dirList, this.dirList);
                break;

            case 4:
                Sort.quickSort(this.dirList, this.dirList);
                this.reverseList();
                break;

            case 5:
                this.extSort();
                break;

            case 6:
                this.extSort();
                this.reverseList();
                break;

            case 7:
                this.sizeSort();
                break;

            case 8:
                this.sizeSort();
                this.reverseList();
                break;
            }
            // The rebuilt list shows names only, and clearing it also drops the current selection.
            this.directoryList.Items.Clear();
            for (int i = 0; (i < this.dirList.size()); i++)
            {
                this.directoryList.Items.Add(Functions.getNameFromPath(ObjectImpl.toString(this.dirList.elementAt(i)), "\\"));
            }
        }
    }
}
