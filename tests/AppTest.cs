using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each test in a new working directory with an input folder "in", and drives Main through
/// its own handlers as a user's clicks would.
/// </summary>
public class AppTest : IDisposable
{
    // All web requests go through the site stand-in on this port, through the program's proxy.
    protected static readonly int sitePort = freePort();
    protected readonly string dir = Path.Combine(Path.GetTempPath(), "splitmerge-" + Guid.NewGuid().ToString("N"));
    protected readonly string input;
    protected Main main;
    private readonly string oldDir = Environment.CurrentDirectory;
    private Process site;

    static AppTest()
    {
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + sitePort);
        // Clearing no_proxy leaves no host exempt from the proxy set above.
        Environment.SetEnvironmentVariable("no_proxy", null);
    }

    public AppTest()
    {
        this.input = Path.Combine(this.dir, "in");
        Directory.CreateDirectory(this.input);
        // Relative paths used by the program now resolve inside this test's directory.
        Environment.CurrentDirectory = this.dir;
        // The browser records each address it is asked to open.
        File.WriteAllText(this.path("browser.sh"), "#!/bin/sh\necho \"$1\" >> '" + this.path("urls.txt") + "'\n");
        // chmod and the sh script need a Unix-like host.
        Process.Start("chmod", "+x '" + this.path("browser.sh") + "'").WaitForExit();
        Environment.SetEnvironmentVariable("BROWSER", this.path("browser.sh"));
    }

    public void Dispose()
    {
        // ToArray copies the list first, because disposing a form removes it from OpenForms during
        // the loop.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
        {
            form.Dispose();
        }
        this.stopSite();
        Environment.CurrentDirectory = this.oldDir;
        Directory.Delete(this.dir, true);
    }

    protected string path(string name)
    {
        return Path.Combine(this.dir, name);
    }

    protected string write(string name, string text)
    {
        string file = Path.Combine(this.input, name);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
        return file;
    }

    protected Main start()
    {
        this.main = new Main();
        this.main.Show();
        return this.main;
    }

    protected static T get<T>(object target, string name)
    {
        // GetField without FlattenHierarchy sees only fields declared on the runtime type. An
        // unknown name gives null and then a NullReferenceException.
        return (T) target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    protected static void set(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }

    // Calls an event handler as the control would, with no sender.
    protected static void click(object target, string handler, EventArgs e = null)
    {
        try
        {
            target.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, e ?? EventArgs.Empty });
        }
        catch (TargetInvocationException ex)
        {
            // Invoke wraps the handler's exception in a TargetInvocationException. Rethrowing the
            // inner exception keeps its own stack trace, so a test sees the real error.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
        }
    }

    protected string status
    {
        get { return get<Label>(this.main, "progressText").Text; }
    }

    protected string[] names
    {
        get { return get<ListBox>(this.main, "directoryList").Items.Cast<object>().Select(item => item.ToString()).ToArray(); }
    }

    protected bool canProcess
    {
        get { return get<PictureBox>(this.main, "processButton").Enabled; }
    }

    // The open button; the folder dialog is answered with OK for folder.
    protected void addFolder(string folder, bool recursive = true)
    {
        this.main.recursiveCheckbox.Checked = recursive;
        get<FolderBrowserDialog>(this.main, "folderBrowserDialog").SelectedPath = folder;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        // The handler's modal dialog runs a nested message loop in which this WinForms timer still
        // ticks. Each tick answers every open modal form with OK.
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
            {
                timer.Stop();
                form.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        click(this.main, "openButton_Click");
        timer.Dispose();
    }

    // The browse button's save dialog, answered with file.
    protected void chooseOutput(string file)
    {
        get<SaveFileDialog>(this.main, "saveFileDialog").FileName = file;
        // The save dialog is never shown; the FileOk handler runs directly, with Cancel left
        // false.
        click(this.main, "saveFileDialog_FileOk", new CancelEventArgs());
    }

    protected void process()
    {
        Assert.True(this.canProcess);
        click(this.main, "processButton_Click");
    }

    // Waits until the browser has been asked to open count addresses.
    protected string[] openedUrls(int count = 1)
    {
        string[] urls = new string[0];
        // This makes at most 200 polls of 50 ms, about 10 seconds. On timeout it returns fewer
        // than count addresses, so callers must check the length.
        for (int i = 0; i < 200 && urls.Length < count; i++)
        {
            Thread.Sleep(50);
            urls = File.Exists(this.path("urls.txt")) ? File.ReadAllLines(this.path("urls.txt")) : urls;
        }
        return urls;
    }

    // Starts the site stand-in, which answers newestVersion for this product.
    protected void startSite(string newestVersion)
    {
        File.WriteAllText(this.path("versions.txt"), Info.getProgID() + "=" + newestVersion + "\n");
        string server = Path.Combine(Path.GetDirectoryName(new Uri(typeof(AppTest).Assembly.CodeBase).LocalPath), "../../../../stubs/site/server.py");
        this.site = Process.Start("python3", "'" + server + "' --port " + sitePort + " --data '" + this.path("versions.txt") + "'");
        // Waits up to about 5 seconds for the port to accept a connection. If it never does, the
        // method returns without an error.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", sitePort).Close();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
    }

    protected void stopSite()
    {
        if (this.site != null)
        {
            this.site.Kill();
            this.site.WaitForExit();
            this.site = null;
        }
    }

    private static int freePort()
    {
        TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint) listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
