using System.Diagnostics;

// The built programs, run under mono as their users run them.
static class Programs
{
    /// <summary>
    /// BaseDirectory ends in a separator, so it is trimmed first; then bin/Debug/net8.0/ gives
    /// Debug.
    /// </summary>
    static readonly string Configuration = Path.GetFileName(Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory)))!;

    /// <summary>
    /// Four levels up from tests/bin/Debug/net8.0 is the folder holding tests and src.
    /// </summary>
    public static string Folder(string project) =>
        Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../..", project, "bin", Configuration, "net48"));

    public static Process Mono(string exe, string folder, params string[] args)
    {
        var start = new ProcessStartInfo("mono") { WorkingDirectory = folder };
        start.ArgumentList.Add(Path.Combine(folder, exe));
        foreach (var arg in args) start.ArgumentList.Add(arg);
        return Process.Start(start)!;
    }
}
