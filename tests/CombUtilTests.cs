/*
 * Drives the utility the way a test executive would. Host writes the combiner and EEPROM files to
 * a fresh temp folder and points COMBUTIL_DEVICES at it. It then runs the form on its own thread
 * and waits for Shown. Jobs are called from the test thread, while control reads and the final
 * Close go through Invoke. The tests check job results, status text and the committed output file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Joins the utility as the test executive does: TevForm's window runs on its own thread and the
/// jobs are called from the test's thread. The device folder holds the given combiner and EEPROM.
/// </summary>
sealed class Host : IDisposable
{
    /// <summary>
    /// Each Host gets its own random folder, which Dispose deletes.
    /// </summary>
    public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    public TevForm Tev;
    private readonly Thread ui;

    public Host(string combiner, string eeprom = null)
    {
        Directory.CreateDirectory(Dir);
        File.WriteAllText(Path.Combine(Dir, "combiner.txt"), combiner);
        if (eeprom != null)
        {
            File.WriteAllText(Path.Combine(Dir, "sfc_eeprom.txt"), eeprom);
        }
        // CombDevice resolves its files from this variable on every read, and the TevForm built
        // below reads the combiner at once. So the variable must be set first.
        Environment.SetEnvironmentVariable("COMBUTIL_DEVICES", Dir);
        ManualResetEventSlim shown = new ManualResetEventSlim();
        ui = new Thread(() =>
        {
            Tev = new TevForm();
            Tev.frm.Shown += (s, e) => shown.Set();
            Application.Run(Tev.frm);
        });
        ui.Start();
        // Waiting for Shown guarantees that Tev is assigned and the form has a handle before any
        // Invoke.
        Assert.True(shown.Wait(20000));
    }

    public T UI<T>(Func<T> get)
    {
        return (T)Tev.frm.Invoke(get);
    }

    public string Status
    {
        get { return UI(() => Tev.frm.txtStatusMsg.Text); }
    }

    public string Write(string name, string text)
    {
        string path = Path.Combine(Dir, name);
        File.WriteAllText(path, text);
        return path;
    }

    public string Output
    {
        get { return Path.Combine(Dir, "out.txt"); }
    }

    /// <summary>Commits to Output and returns its points as "pathId band freqHz loss", the loss to 3 decimals.</summary>
    public string[] Commit(bool systemFlag)
    {
        Assert.Equal(0, Tev.tx.CommitSFCData(systemFlag, Output));
        // Header lines are dropped and each loss is reformatted with invariant culture. For
        // example, a written 1.25 becomes 1.250, so expected strings do not depend on how doubles
        // print.
        return File.ReadAllLines(Output).Where(l => !l.StartsWith("#"))
            .Select(l => l.Split(' ')).Select(f => string.Join(" ", f[0], f[1], f[2], double.Parse(f[3], CultureInfo.InvariantCulture).ToString("F3", CultureInfo.InvariantCulture))).ToArray();
    }

    public void Dispose()
    {
        // Close ends Application.Run, so the UI thread finishes. The thread is joined before its
        // folder is deleted.
        Tev.frm.Invoke(new Action(Tev.frm.Close));
        ui.Join();
        Directory.Delete(Dir, true);
    }
}

public class CombUtilTests
{
    /// <summary>
    /// Path 537001997 has band 0 with points at 925 and 935 MHz, and band 1 with three points 25
    /// MHz apart. Path 537001998 has a single point. The comment and blank lines are skipped.
    /// </summary>
    const string Combiner = "# two paths\n537001997 0 925000000 1.0\n537001997 0 935000000 1.5\n537001997 1 1805000000 2.0\n"
        + "537001997 1 1830000000 2.5\n537001997 1 1855000000 3.0\n\n537001998 0 925000000 0.5\n";
    const string Sfc = "537001997 0 925000000 0.25\n537001997 0 935000000 0.5\n537001997 1 1805000000 0.1\n";

    [Fact]
    public void SelectsAPathAndShowsItsBands()
    {
        using (Host host = new Host(Combiner))
        {
            Assert.Equal("RfIn1M -> IO3", host.Tev.tx.GetPathName(537001997));
            Assert.Equal(0, host.Tev.tx.SetCombPath(537001997));
            Assert.Equal("2", host.UI(() => host.Tev.frm.txtNBands.Text));
            // With two bands, the highest band index is 1.
            Assert.Equal(1m, host.UI(() => host.Tev.frm.updBandIndex.Maximum));
            host.UI(() => host.Tev.frm.updBandIndex.Value = 1);
            // The start is 1805000000 Hz / 1000 = 1805000 kHz. The step is (1830000000 −
            // 1805000000) / 1000 = 25000 kHz.
            Assert.Equal("1805000 25000 3", host.UI(() => string.Join(" ", host.Tev.frm.txtStartFreqKHz.Text, host.Tev.frm.txtFreqIncKHz.Text, host.Tev.frm.txtNPoints.Text)));
            Assert.Equal("2 1855.0 3.000", host.UI(() => string.Join(" ", host.Tev.frm.lstCombData.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));

            // A path with no bands leaves the previous path selected.
            host.Tev.tx.SetCombPath(537001999);
            // The count shows zero, yet band 0 still lists the two points of path 537001997.
            Assert.Equal("0", host.UI(() => host.Tev.frm.txtNBands.Text));
            host.Tev.tx.ShowBandData(0);
            Assert.Equal(2, host.UI(() => host.Tev.frm.lstCombData.Items.Count));
        }
    }

    [Fact]
    public void CommitsCombinerPlusSfcLossesOnTheCombinersFrequencies()
    {
        using (Host host = new Host(Combiner))
        {
            Assert.Equal(0x30010002, host.Tev.tx.LoadSFCData(host.Write("sfc.txt", Sfc)));
            Assert.Contains("SFC data retrieved from file", host.Status);
            // At 925 MHz the loss is 1.0 + 0.25 = 1.250. At 1830 MHz, band 1's only SFC point
            // gives 0.1, so the loss is 2.5 + 0.1 = 2.600. Path 537001998 has no SFC points and
            // keeps its 0.5.
            Assert.Equal(new[] { "537001997 0 925000000 1.250", "537001997 0 935000000 2.000", "537001997 1 1805000000 2.100",
                "537001997 1 1830000000 2.600", "537001997 1 1855000000 3.100", "537001998 0 925000000 0.500" }, host.Commit(true));
            Assert.StartsWith("# RfIn1M -> IO3", File.ReadAllText(host.Output));

            // The calculation is kept until DefaultCableData asks for it again.
            Assert.Equal("537001997 0 925000000 1.250", host.Commit(false)[0]);
            host.Tev.tx.DefaultCableData();
            // Without the combiner's 1.0, only the SFC's 0.25 remains.
            Assert.Equal("537001997 0 925000000 0.250", host.Commit(false)[0]);
        }
    }

    [Fact]
    public void EepromDataWinsOverTheFile()
    {
        using (Host host = new Host(Combiner, "537001997 0 900000000 0.75\n"))
        {
            // This matches the single point in the EEPROM text.
            Assert.Equal(1, host.Tev.tx.LoadSFCData(host.Write("sfc.txt", Sfc)));
            // The one EEPROM point at 900 MHz sets both band-0 losses to 0.75. Band 1 has no
            // EEPROM points, so the file's 0.1 is not used.
            Assert.Equal(new[] { "537001997 0 925000000 0.750", "537001997 0 935000000 0.750", "537001997 1 1805000000 0.000" }, host.Commit(false).Take(3));
        }
    }

    /// <summary>
    /// The bad lines are, in order: three fields; a loss that is not a number; FirstPathId + 32,
    /// which is past MaxPaths; band 32, which is past MaxBands; and a frequency of 0.
    /// </summary>
    [Theory]
    [InlineData("537001997 0 925000000")]
    [InlineData("537001997 0 925000000 x")]
    [InlineData("537002029 0 925000000 1.0")]
    [InlineData("537001997 32 925000000 1.0")]
    [InlineData("537001997 0 0 1.0")]
    public void AMissingFileOrABadLineGivesDefaultData(string badLine)
    {
        using (Host host = new Host(Combiner, Sfc))
        {
            Assert.True(host.Tev.tx.LoadSFCData(Path.Combine(host.Dir, "missing.txt")) < 0);
            Assert.Equal("ERROR: Unable to load SFC data from file!\r\nDefault data used.", host.Status);
            // The bad line comes after valid points, so points are already stored when reading
            // fails. Even with valid EEPROM data here, every loss still commits as 0.000.
            Assert.True(host.Tev.tx.LoadSFCData(host.Write("sfc.txt", Sfc + badLine + "\n")) < 0);
            Assert.All(host.Commit(false), p => Assert.EndsWith(" 0.000", p));
        }
    }

    [Fact]
    public void AnEepromWithBadDataLeavesTheFileData()
    {
        // The EEPROM line has only three fields, so GetSfcCalData fails and the file's 0.25 is
        // kept.
        using (Host host = new Host(Combiner, "537001997 0 925000000\n"))
        {
            Assert.Equal(0x30010002, host.Tev.tx.LoadSFCData(host.Write("sfc.txt", Sfc)));
            Assert.Equal("537001997 0 925000000 0.250", host.Commit(false)[0]);
        }
    }

    [Fact]
    public void TestSfcWalksTheEepromAndRestartsPastItsEnd()
    {
        // The memory holds these 24 bytes followed by 0xFF padding.
        using (Host host = new Host(Combiner, "0123456789ABCDEFGHIJKLMN"))
        {
            Assert.Equal(20, host.Tev.tx.TestSFC());
            Assert.Equal("SFC EEPROM at 0x0000:\r\n30 31 32 33 34 35 36 37 38 39 41 42 43 44 45 46 47 48 49 4A", host.Status);
            Assert.Equal(20, host.Tev.tx.TestSFC());
            // 0x0014 is 20. Bytes 20 to 23 are the last four characters, followed by padding.
            Assert.StartsWith("SFC EEPROM at 0x0014:\r\n4B 4C 4D 4E FF", host.Status);
            int calls = 2;
            while (host.Tev.tx.TestSFC() >= 0)
            {
                calls++;
            }
            // Reads start at 0, 20, … 4060, which is 204 blocks. The next read, at 4080, would end
            // at 4100, past the 4096-byte memory.
            Assert.Equal(4096 / 20, calls);
            Assert.Equal("ERROR: Unable to retrieve SFC data!", host.Status);
            host.Tev.tx.TestSFC();
            Assert.StartsWith("SFC EEPROM at 0x0000:", host.Status);
        }
    }

    [Fact]
    public void InterpolatesSortedSfcPointsAndClampsBeyondTheBandsEnds()
    {
        string combiner = "537001997 0 900000000 9\n537001997 0 950000000 9\n537001997 0 1000000000 9\n537001997 0 1100000000 9\n537001997 1 1800000000 9\n";
        using (Host host = new Host(combiner))
        {
            // The points are given out of order and must be sorted to 950 MHz (1.0) and 1050 MHz
            // (3.0).
            host.Tev.tx.LoadSFCData(host.Write("sfc.txt", "537001997 0 1050000000 3.0\n537001997 0 950000000 1.0\n"));
            // 900 MHz clamps to the first point's 1.0. 1000 MHz lies halfway, giving 2.0. 1100 MHz
            // clamps to 3.0. Band 1 has no SFC points, so its loss is 0.
            Assert.Equal(new[] { "537001997 0 900000000 1.000", "537001997 0 950000000 1.000", "537001997 0 1000000000 2.000",
                "537001997 0 1100000000 3.000", "537001997 1 1800000000 0.000" }, host.Commit(false));
        }
    }

    [Fact]
    public void CommitFailsWithoutCombinerDataOrAWritableFile()
    {
        // An empty combiner file yields zero points, so no bands are counted and
        // CalculateSystemData refuses to run.
        using (Host host = new Host(""))
        {
            Assert.Equal("ERROR: The combiner holds no calibration data!", host.Status);
            Assert.True(host.Tev.tx.CommitSFCData(true, host.Output) < 0);
            Assert.StartsWith("ERROR: There is no combiner data", host.Status);
        }
        using (Host host = new Host(Combiner))
        {
            // The missing "no" folder makes File.WriteAllText throw an IOException, which
            // WriteSfcDataFile reports.
            Assert.True(host.Tev.tx.CommitSFCData(true, Path.Combine(host.Dir, "no", "out.txt")) < 0);
            Assert.StartsWith("ERROR: Unable to write system data", host.Status);
        }
    }
}
