using evvilor;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The general page's registry work: starting with the system, and the security items, read
/// back the way the page's Initialized handlers read them.
/// </summary>
public class RegistryTests
{
    private const string Policies = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
    private const string Layers = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers";

    [Fact]
    public void AutorunIsAddedThenFoundThenRemoved()
    {
        // Windows always has this key.
        Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run").Dispose();

        Common.AddStartUp();
        Assert.True(Common.CheckStartupKey());

        Common.removeStartup();
        Assert.False(Common.CheckStartupKey());
    }

    [Fact]
    public void TaskManagerBlockIsSwitchedOnAndOff()
    {
        Assert.False(Security.Security_psecurity_run("taskmgr.exe"));
        Assert.Equal(1, (int?)Registry.GetValue(Policies, "DisableTaskMgr", 0));

        Assert.False(Security.Security_psecurity_run("3taskmgr.exe"));
        Assert.Equal(0, (int?)Registry.GetValue(Policies, "DisableTaskMgr", 0));
    }

    [Fact]
    public void ProgramBlockIsSwitchedOnAndOffAndAnUnknownProgramFails()
    {
        Assert.False(Security.Security_psecurity_run("regedit.exe"));
        Assert.Equal(1, (int?)Registry.GetValue(Layers, @"C:\Windows\regedit.exe", 0));

        Assert.False(Security.Security_psecurity_run("3regedit.exe"));
        Assert.Equal(0, (int?)Registry.GetValue(Layers, @"C:\Windows\regedit.exe", 0));

        Assert.True(Security.Security_psecurity_run("notepad.exe"));
    }
}
