public class SubprocessTests
{
    static int Run(params string[] args)
    {
        using var subprocess = Programs.Mono("DranoRia.exe", Programs.Folder("src/DranoRia"), args);
        subprocess.WaitForExit();
        return subprocess.ExitCode;
    }

    [Fact]
    public void ReturnsTheSubprocessExitCodeOnlyForChromiumSwitches()
    {
        Assert.Equal(0, Run("--type=renderer"));
        // Main's -1 shows as 255 because Unix keeps only the exit status's low byte.
        Assert.Equal(255, Run());
    }
}
