/*
 * Drives the real window as a user would: a fixture opens one Form1 on its own STA thread, and
 * each test fills the path boxes, clears the message box and clicks a button through Invoke, then
 * checks files and the logged text. All tests share that window and static fields, so each one
 * works in fresh temp folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Pbbuild;
using Xunit;

/// <summary>
/// One window on its own thread for all tests, closed (and so unsubscribed) at the end.
/// </summary>
public class WindowFixture : IDisposable
{
    public Form1 Form;
    private readonly Thread thread;

    public WindowFixture()
    {
        // The constructor blocks on this until Shown fires, so Form is assigned and has a handle
        // before any test calls Invoke on it.
        var shown = new ManualResetEvent(false);
        thread = new Thread(() =>
        {
            Form = new Form1();
            Form.Shown += delegate { shown.Set(); };
            Application.Run(Form);
        });
        // A WinForms UI thread needs a single-threaded apartment, and this must be set before
        // Start.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        shown.WaitOne();
    }

    public void Dispose()
    {
        // Close has to run on the window's own thread; it ends Application.Run there, which lets
        // Join return.
        Form.Invoke(new Action(Form.Close));
        thread.Join();
    }
}

public class Form1Tests : IClassFixture<WindowFixture>
{
    private readonly Form1 form;

    public Form1Tests(WindowFixture window)
    {
        form = window.Form;
    }

    /// <summary>
    /// Fills the boxes, clears the log and clicks, as a user does; returns the log once the window
    /// has run what was queued.
    /// </summary>
    private string Press(string button, string source, string output)
    {
        // Invoke is synchronous, so the click handler has finished on the UI thread when this
        // returns.
        form.Invoke(new Action(() =>
        {
            form.Controls["textBoxSource"].Text = source;
            form.Controls["textBoxOutput"].Text = output;
            form.Controls["textBoxName"].Text = "Logic";
            // The window is shared, so clearing the log keeps each test to the messages of its own
            // click.
            form.Controls["textBoxMsg"].Text = "";
            ((Button)form.Controls[button]).PerformClick();
        }));
        return Log();
    }

    private string Log()
    {
        // Invoke returns object, hence the cast.
        return (string)form.Invoke(new Func<string>(() => form.Controls["textBoxMsg"].Text));
    }

    /// <summary>
    /// A new folder under the temp folder, ending in a separator, holding the given files, each
    /// with its own relative path as text.
    /// </summary>
    private static string NewDir(params string[] files)
    {
        // A GUID in "N" form gives a new folder name per call; the trailing separator lets callers
        // append names with plain +, as in dir + file.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        foreach (string file in files)
        {
            // Creates parent folders for nested names such as "sub/b.cs"; for "a.cs" the parent is
            // dir itself.
            Directory.CreateDirectory(Path.GetDirectoryName(dir + file));
            File.WriteAllText(dir + file, file);
        }
        return dir;
    }

    [Fact]
    public void StartShowsEveryMessageInOrder()
    {
        // Calls the message sender directly, with no click, and expects both lines joined by a
        // newline in call order.
        MessageShow.MessageSend.ShowMsg("消息一");
        MessageShow.MessageSend.ShowMsg("消息二");
        Assert.Contains("消息一" + Environment.NewLine + "消息二", Log());
    }

    [Fact]
    public void BuildWritesRpcModelCopyAndShowsCompilerMessages()
    {
        string source = NewDir("Logic.cs", "sub/Logic.cs", "Other.cs");
        string output = NewDir();
        string log = Press("buttonBuild", source, output);
        // Of the two Logic.cs files, the one under sub is expected to end up as the copy; Logic
        // comes from textBoxName set in Press.
        Assert.Equal("sub/Logic.cs", File.ReadAllText(output + "RpcModel_Logic.cs").Trim());
        Assert.False(File.Exists(output + "RpcModel_Other.cs"));
        // The options parse and the compiler looks for the RpcModel_ copies in the output folder.
        Assert.Contains(output + "RpcModel_temp.cs", log);
        // IndexOf gives -1 when absent, so this needs a compiler error logged, and logged before
        // the completion message.
        Assert.InRange(log.IndexOf("error CS"), 0, log.IndexOf("执行完成"));
        Assert.EndsWith("执行完成", log.TrimEnd());
    }

    [Fact]
    public void BuildClientShowsCompilerMessages()
    {
        // The source box is left empty, as this build is expected not to need it.
        string log = Press("buttonGrpc", "", NewDir());
        // The dlls are references and GrpcService.cs the source.
        Assert.DoesNotMatch(@"CS2001.*\.dll", log);
        Assert.Matches(@"CS2001.*GrpcService\.cs", log);
        Assert.InRange(log.IndexOf("error CS"), 0, log.IndexOf("执行完成"));
        Assert.EndsWith("执行完成", log.TrimEnd());
    }

    [Fact]
    public void UpdateConfigCopiesWindowsXmlAndCreatesNodeFile()
    {
        // A static field, so this folder stays set for any later test in the same run.
        SriptClass.Path_Exe = NewDir("windows_node.xml", "other.xml");
        // The cfg folder does not exist yet; the click is expected to create it.
        string output = NewDir() + "cfg" + Path.DirectorySeparatorChar;
        Press("buttonConfig", "", output);
        Assert.Equal("windows_node.xml", File.ReadAllText(output + "windows_node.xml"));
        Assert.False(File.Exists(output + "other.xml"));
        Assert.True(File.Exists(output + "windows__Logic.cs"));
    }

    [Fact]
    public void CopyCopiesTheWholeTree()
    {
        string output = NewDir();
        string log = Press("buttonCopy", NewDir("a.cs", "sub/b.cs"), output);
        Assert.Equal("sub/b.cs", File.ReadAllText(output + "sub/b.cs"));
        Assert.Equal("a.cs", File.ReadAllText(output + "a.cs"));
        Assert.Contains("复制成功", log);
    }

    [Fact]
    public void DeleteRemovesFilesAndShowsEachPath()
    {
        string output = NewDir("a.cs", "b.cs");
        string log = Press("buttonDelete", "", output);
        Assert.Empty(Directory.GetFileSystemEntries(output));
        Assert.Contains("删除：" + output + "a.cs", log);
        Assert.Contains("删除：" + output + "b.cs", log);
    }

    [Fact]
    public void FailuresShowAsMessagesAndThrowNothing()
    {
        // An empty output path must yield a logged message, not an exception escaping the click.
        Assert.NotEmpty(Press("buttonConfig", "", "").Trim());
        Assert.NotEmpty(Press("buttonBuild", NewDir() + "missing", NewDir()).Trim());
        Assert.Contains("复制失败", Press("buttonCopy", NewDir() + "missing", NewDir()));
        Assert.True(form.DeleteFiles(NewDir() + "missing"));
    }

    [Fact]
    public void CopyFolderInModelModeCopiesEveryFileOntoOneTarget()
    {
        string source = NewDir("a.cs", "b.cs");
        string target = NewDir() + "RpcModel.cs";
        // Model mode is expected to return 1 and leave the target holding the last file's text,
        // each file overwriting the same target.
        Assert.Equal(1, form.CopyFolder(source, target, true));
        Assert.Equal(File.ReadAllText(Directory.GetFiles(source).Last()), File.ReadAllText(target));
    }
}
