using System.Diagnostics;

// One class, so that its tests never run in parallel: the updater ends every 河鱼浏览器 process.
[System.Runtime.Versioning.SupportedOSPlatform("linux")]
public class UpdaterTests : IDisposable
{
    const string Browser = "河鱼浏览器.exe";
    readonly string dir = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// xUnit makes one instance per test, so each test gets its own copy of the updater.
    /// </summary>
    public UpdaterTests()
    {
        foreach (var file in Directory.GetFiles(Programs.Folder("src/DorveRia")))
            File.Copy(file, In(Path.GetFileName(file)));
    }

    public void Dispose() => Directory.Delete(dir, true);

    Process StartUpdater() => Programs.Mono("DorveRia.exe", dir);

    string In(string name) => Path.Combine(dir, name);

    [Fact]
    public void AppliesPendingUpdateAndStartsNewBrowser()
    {
        // The new browser writes "started" beside itself, which shows it was launched.
        const string newBrowser = "#!/bin/sh\necho ran > \"$(dirname \"$0\")/started\"\n";
        File.WriteAllText(In("app.new"), newBrowser);
        File.SetUnixFileMode(In("app.new"), UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        File.WriteAllText(In("app_dll.new"), "new guard");
        File.WriteAllText(In("hvm64_dll.new"), "new hvm");
        File.WriteAllText(In(Browser), "old");
        // Read-only, so the update must replace a file it cannot simply overwrite.
        File.SetAttributes(In(Browser), FileAttributes.ReadOnly);
        Directory.CreateDirectory(In("running"));
        // This copy of sleep has the browser's name, so the updater must end it. 600 seconds
        // outlasts the test.
        File.Copy("/bin/sleep", In("running/河鱼浏览器"));
        using var running = Process.Start(In("running/河鱼浏览器"), "600");

        using var updater = StartUpdater();

        Assert.True(updater.WaitForExit(30000));
        Assert.True(running.WaitForExit(1000));
        Assert.Equal(newBrowser, File.ReadAllText(In(Browser)));
        Assert.Equal("new guard", File.ReadAllText(In("IxmevanBrowserGuard.dll")));
        Assert.Equal("new hvm", File.ReadAllText(In("HVMRun64.dll")));
        Assert.Empty(Directory.GetFiles(dir, "*.new"));
        // The browser starts on its own and may finish after the updater exits.
        Assert.True(SpinWait.SpinUntil(() => File.Exists(In("started")), 5000));
    }

    [Fact]
    public void EndsAtOnceWithoutPendingUpdate()
    {
        File.WriteAllText(In(Browser), "old");
        var before = Directory.GetFileSystemEntries(dir);

        using var updater = StartUpdater();

        Assert.True(updater.WaitForExit(3000));
        // 137 is 128 plus SIGKILL's 9.
        Assert.Equal(137, updater.ExitCode); // it ends itself with Kill()
        Assert.Equal(before, Directory.GetFileSystemEntries(dir));
        Assert.Equal("old", File.ReadAllText(In(Browser)));
    }

    [Fact]
    public void ReportsFailedUpdateInItsWindow()
    {
        // A directory at the browser's path makes its replacement fail.
        Directory.CreateDirectory(In(Browser));
        File.WriteAllText(In("app.new"), "new");

        using var updater = StartUpdater();
        try
        {
            // This reads window titles from the X server, so it needs a display.
            Assert.True(SpinWait.SpinUntil(() => Windows().Contains("河鱼浏览器升级失败！"), 30000));
            Assert.False(updater.HasExited);
            Assert.True(File.Exists(In("app.new")));
        }
        finally
        {
            // After a failure the updater keeps its window open and never exits by itself.
            updater.Kill();
        }
    }

    static string Windows()
    {
        using var xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { RedirectStandardOutput = true })!;
        return xwininfo.StandardOutput.ReadToEnd();
    }
}
