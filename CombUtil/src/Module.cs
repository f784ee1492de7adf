using System.Windows.Forms;

/// <summary>
/// Global helpers shared by the utility's classes.
/// </summary>
public static class Module
{
    public static void DoEvents()
    {
        Application.DoEvents();
    }
}
