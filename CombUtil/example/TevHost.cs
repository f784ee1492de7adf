/*
 * Runs the utility's form on the main thread and, once the form is shown, runs a fixed series of
 * jobs on a background thread. Each job's return value is printed to the console next to the
 * form's status text, which is read back on the form's thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Does the test executive's part: shows the utility's form and calls its jobs from another thread.
/// Usage: TevHost SFC_FILE OUTPUT_FILE [PATH_ID]
/// </summary>
static class TevHost
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine("Usage: TevHost SFC_FILE OUTPUT_FILE [PATH_ID]");
            return;
        }
        // int.Parse throws on a third argument that is not a whole number. The default equals
        // CombUtilClass.FirstPathId, which ReadCalText maps to path index 0.
        int pathId = args.Length > 2 ? int.Parse(args[2]) : 537001997;
        TevForm tev = new TevForm();
        // Starting the jobs from Shown means the window handle exists before Report calls Invoke.
        // IsBackground lets the process end when the form closes, even if jobs are still running.
        tev.frm.Shown += (sender, e) => new Thread(() => RunJobs(tev, args[0], args[1], pathId)) { IsBackground = true }.Start();
        Application.Run(tev.frm);
    }

    static void RunJobs(TevForm tev, string sfcFile, string outputFile, int pathId)
    {
        Console.WriteLine("GetPathName: " + tev.tx.GetPathName(pathId));
        Report(tev, "SetCombPath", tev.tx.SetCombPath(pathId));
        Report(tev, "ShowBandData", tev.tx.ShowBandData(0));
        Report(tev, "LoadSFCData", tev.tx.LoadSFCData(sfcFile));
        Report(tev, "TestSFC", tev.tx.TestSFC());
        // Each TestSFC call reads the next block of the EEPROM: 0x0000 first, then 0x0014.
        Report(tev, "TestSFC", tev.tx.TestSFC());
        Report(tev, "CommitSFCData", tev.tx.CommitSFCData(true, outputFile));
    }

    static void Report(TevForm tev, string job, int result)
    {
        // The text box belongs to the form's thread, so the worker reads it through Invoke. Line
        // breaks are replaced so each job prints on a single console line.
        string status = (string)tev.frm.Invoke(new Func<string>(() => tev.frm.txtStatusMsg.Text));
        Console.WriteLine(job + ": " + result + "\t" + status.Replace("\r\n", " | "));
    }
}
