using System;
using System.Globalization;
using System.IO;
using System.Text;
using CombUtil;

/// <summary>
/// The constructor, device access and SFC jobs of CombUtilClass. Calibration data is plain text,
/// one point a line: "pathId band freqHz loss"; blank lines and lines starting with # are skipped.
/// In the arrays, a band's points are its leading entries with freq &gt; 0.
/// </summary>
public partial class CombUtilClass
{
    protected const int MaxPaths = 32;
    protected const int MaxBands = 32;
    protected const int MaxPoints = 256;
    protected const int FirstPathId = 537001997;

    public CombUtilClass(CombUtilForm form)
    {
        myForm = form;
        maBandData = new t_BandDesc[MaxPaths, MaxBands];
        maCombinerData = new t_PointData[MaxPaths, MaxBands, MaxPoints];
        maSFCData = new t_PointData[MaxPaths, MaxBands, MaxPoints];
        maSystemData = new t_PointData[MaxPaths, MaxBands, MaxPoints];
        mbSystemModeValid = new bool[MaxPaths];
        maiBandIndex = new int[MaxPaths];
        CombDevice.OpenResourceManager(out mhRM);
        CombDevice.Open(mhRM, "combiner", out mhCombiner);
        CombDevice.Open(mhRM, "sfc", out mhSFC);
        myForm.txtExtCombiner.Text = CombDevice.GetResourceName(mhCombiner);

        string ltext = ReadDeviceText(mhCombiner);
        if (ltext == null || ReadCalText(ltext, maCombinerData) <= 0)
        {
            Array.Clear(maCombinerData, 0, maCombinerData.Length);
            myForm.txtStatusMsg.Text = "ERROR: The combiner holds no calibration data!";
            return;
        }
        for (int p = 0; p < MaxPaths; p++)
        {
            int b = 0;
            int lnpoints;
            while (b < MaxBands && (lnpoints = CountPoints(maCombinerData, p, b)) > 0)
            {
                maBandData[p, b].path = p;
                maBandData[p, b].startFreqKHz = (int)(maCombinerData[p, b, 0].freq / 1000);
                if (lnpoints > 1)
                {
                    maBandData[p, b].freqIncKHz = (int)((maCombinerData[p, b, 1].freq - maCombinerData[p, b, 0].freq) / 1000);
                }
                maBandData[p, b].pointcount = lnpoints;
                b = b + 1;
            }
            maiBandIndex[p] = b;
            mnBands = mnBands + b;
        }
    }

    protected static int CountPoints(t_PointData[,,] data, int path, int band)
    {
        int i = 0;
        while (i < MaxPoints && data[path, band, i].freq > 0)
        {
            i = i + 1;
        }
        return i;
    }

    /// <summary>
    /// Adds the points of calibration text to data, each after the last point of its band; returns
    /// the number of points read, or -1 at the first bad line.
    /// </summary>
    protected static int ReadCalText(string text, t_PointData[,,] data)
    {
        int lcount = 0;
        foreach (string lline in text.Split('\n'))
        {
            string[] lfields = lline.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (lfields.Length == 0 || lfields[0].StartsWith("#"))
            {
                continue;
            }
            int lpath, lband;
            double lfreq, lloss;
            if (lfields.Length != 4
                || !int.TryParse(lfields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out lpath)
                || !int.TryParse(lfields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out lband)
                || !double.TryParse(lfields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out lfreq)
                || !double.TryParse(lfields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out lloss))
            {
                return -1;
            }
            lpath = lpath - FirstPathId;
            if (lpath < 0 || lpath >= MaxPaths || lband < 0 || lband >= MaxBands || lfreq <= 0)
            {
                return -1;
            }
            int i = CountPoints(data, lpath, lband);
            if (i == MaxPoints)
            {
                return -1;
            }
            data[lpath, lband, i].freq = lfreq;
            data[lpath, lband, i].loss = lloss;
            lcount = lcount + 1;
        }
        return lcount;
    }

    /// <summary>
    /// The text held in a module's memory, up to the first 0xFF or 0 byte; null when it can't be read.
    /// </summary>
    protected string ReadDeviceText(uint handle)
    {
        byte[] ldata;
        if (CombDevice.Read(handle, 0, CombDevice.MemorySize, out ldata) < 0)
        {
            return null;
        }
        int lend = Array.FindIndex(ldata, x => x == 0xFF || x == 0);
        return Encoding.ASCII.GetString(ldata, 0, lend < 0 ? ldata.Length : lend);
    }

    /// <summary>
    /// Sets sfc to the default data (no points, zero loss), then reads the file into it; a missing
    /// file or a bad line returns a negative value and leaves the default data.
    /// </summary>
    protected int DefaultSfcCalData(string filename, t_PointData[,,] sfc)
    {
        mbSystemDataOK = false;
        Array.Clear(sfc, 0, sfc.Length);
        if (!File.Exists(filename))
        {
            return -1;
        }
        int lresult = ReadCalText(File.ReadAllText(filename), sfc);
        if (lresult < 0)
        {
            Array.Clear(sfc, 0, sfc.Length);
        }
        return lresult;
    }

    /// <summary>
    /// Replaces sfc with the data in the SFC's EEPROM; a blank or unreadable EEPROM returns a
    /// negative value and leaves sfc as it was.
    /// </summary>
    protected int GetSfcCalData(t_PointData[,,] sfc)
    {
        mbSystemDataOK = false;
        string ltext = ReadDeviceText(mhSFC);
        t_PointData[,,] ldata = new t_PointData[MaxPaths, MaxBands, MaxPoints];
        int lresult = ltext == null ? -1 : ReadCalText(ltext, ldata);
        if (lresult <= 0)
        {
            return -1;
        }
        Array.Copy(ldata, sfc, sfc.Length);
        return lresult;
    }

    /// <summary>
    /// Reads count bytes of the SFC's EEPROM from addr and shows them; returns the number read, or a
    /// negative value when the read fails.
    /// </summary>
    protected int DoSfcTest(int addr, int count)
    {
        byte[] ldata;
        int lresult = CombDevice.Read(mhSFC, addr, count, out ldata);
        if (lresult >= 0)
        {
            myForm.txtStatusMsg.Text = string.Format("SFC EEPROM at 0x{0:X4}:\r\n{1}", addr, BitConverter.ToString(ldata).Replace('-', ' '));
        }
        return lresult;
    }

    /// <summary>
    /// For every point of the combiner: the SFC loss at its frequency, plus the combiner's loss when
    /// systemFlag is true.
    /// </summary>
    protected unsafe int CalculateSystemData(bool systemFlag, t_PointData[,,] combiner, t_PointData[,,] sfc, t_PointData[,,] system)
    {
        if (mnBands == 0)
        {
            myForm.txtStatusMsg.Text = "ERROR: There is no combiner data to calculate system data from!";
            return -1;
        }
        Array.Clear(system, 0, system.Length);
        t_PointData[] lsfcpoints = new t_PointData[MaxPoints];
        for (int p = 0; p < MaxPaths; p++)
        {
            for (int b = 0; b < MaxBands; b++)
            {
                int lnsfc = CountPoints(sfc, p, b);
                for (int i = 0; i < lnsfc; i++)
                {
                    lsfcpoints[i] = sfc[p, b, i];
                }
                tev_sort(lsfcpoints, lnsfc);
                int lnpoints = CountPoints(combiner, p, b);
                for (int i = 0; i < lnpoints; i++)
                {
                    double lloss = 0;
                    InterpolateData(lsfcpoints, lnsfc, combiner[p, b, i].freq, &lloss);
                    if (systemFlag)
                    {
                        lloss = lloss + combiner[p, b, i].loss;
                    }
                    system[p, b, i].freq = combiner[p, b, i].freq;
                    system[p, b, i].loss = lloss;
                }
            }
        }
        mbSystemDataOK = true;
        return 0;
    }

    /// <summary>
    /// Writes maSystemData in the calibration format, each path headed by a # line with its name.
    /// </summary>
    protected int WriteSfcDataFile(string filename)
    {
        StringBuilder ltext = new StringBuilder();
        for (int p = 0; p < MaxPaths; p++)
        {
            bool lheaded = false;
            for (int b = 0; b < MaxBands; b++)
            {
                int lnpoints = CountPoints(maSystemData, p, b);
                for (int i = 0; i < lnpoints; i++)
                {
                    if (!lheaded)
                    {
                        ltext.AppendLine("# " + GetPathName(FirstPathId + p));
                        lheaded = true;
                    }
                    ltext.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", FirstPathId + p, b, maSystemData[p, b, i].freq, maSystemData[p, b, i].loss));
                }
            }
        }
        try
        {
            File.WriteAllText(filename, ltext.ToString());
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            myForm.txtStatusMsg.Text = "ERROR: Unable to write system data to " + filename + "!\r\n" + ex.Message;
            return -1;
        }
        return 0;
    }
}
