/*
 * Holds per-path, per-band loss tables for a combiner, an SFC and their combined system data, and
 * drives a Windows Forms window that shows and commits them. Each public method except GetPathName
 * first checks InvokeRequired on the form's txtExtCombiner control. When called from another
 * thread, it runs itself again on the UI thread through Control.Invoke. SetCombPath sets
 * miPathIndex, and ShowBandData uses it to choose which path's tables to read. Results below zero
 * mean failure. Helpers interpolate a loss at a frequency, sort points by frequency and search
 * short arrays.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CombUtil;

/// <summary>
/// Describes one frequency band of a path: its first frequency and its step, both in kHz, and how
/// many points it holds.
/// </summary>
public struct t_BandDesc
{
    public int path;
    public int startFreqKHz;
    public int freqIncKHz;
    public int pointcount;
}

/// <summary>
/// One calibration sample: a frequency and the loss at that frequency.
/// </summary>
public struct t_PointData
{
    public double freq;
    public double loss;
}


public partial class CombUtilClass
{
    /// <summary>
    /// Form whose controls the methods read and write; those accesses are meant to happen on its UI
    /// thread.
    /// </summary>
    protected CombUtilForm myForm;
    protected unsafe HINSTANCE__* mhSFCDll;
	protected uint mhRM;

	protected uint	mhCombiner;
	protected uint	mhSFC;

	protected int mnBands;
	protected int	miPathIndex;
	protected uint mlFormat;
	/// <summary>
	/// Band descriptors indexed [path, band].
	/// </summary>
	protected t_BandDesc [,] maBandData;
	/// <summary>
	/// Loss tables indexed [path, band, point]; the combiner, SFC and system tables share this
	/// layout.
	/// </summary>
	protected t_PointData[,,] maCombinerData;
	protected t_PointData[,,] maSFCData;
	protected t_PointData[,,] maSystemData;

	protected bool[] mbSystemModeValid;

	/// <summary>
	/// Cleared by DefaultCableData; while it is false, CommitSFCData recalculates maSystemData
	/// before writing.
	/// </summary>
	protected bool mbSystemDataOK;
	
	/// <summary>
	/// Band count per path, indexed by pathId - FirstPathId; zero means the path has no bands and
	/// SetCombPath leaves the selection alone.
	/// </summary>
	protected int[] maiBandIndex;
	/// <summary>
	/// Next SFC read position used by TestSFC.
	/// </summary>
	protected int mlReadAddr;

    /// <summary>
    /// When called off the UI thread, it only marshals itself onto that thread; it returns 0 either
    /// way.
    /// </summary>
    public int DoTevClassThings()
    {
        if (myForm.txtExtCombiner.InvokeRequired)
        {
            CombUtilForm.CombUtilClassDelegate invoker = new CombUtilForm.CombUtilClassDelegate(DoTevClassThings);
            myForm.txtExtCombiner.Invoke(invoker);
        }
        return 0;
    }

    public int LoadSFCData(string filename)
    {
        if (myForm.txtExtCombiner.InvokeRequired)
        {
            CombUtilForm.CombUtilClassStringDelegate invoker = new CombUtilForm.CombUtilClassStringDelegate(LoadSFCData);
            // Invoke blocks until the UI thread has run the method and returns the result as
            // object, hence Convert.ToInt32.
            return Convert.ToInt32(myForm.txtExtCombiner.Invoke(invoker, filename));
        }
        else
        {
            // Loads from the named file first; GetSfcCalData is tried against the same array only
            // if that load succeeds.
            int lresult = DefaultSfcCalData(filename, maSFCData);
            if (lresult < 0)
            {
                myForm.txtStatusMsg.Text = "ERROR: Unable to load SFC data from file!\r\nDefault data used.";
                // Pumps the message loop so the status text is painted before the method returns.
                Application.DoEvents();
            } else
            {
                lresult = GetSfcCalData(maSFCData);
                if (lresult < 0)
                {
                    myForm.txtStatusMsg.Text = "Warning: SFC EEPROM is blank or data is invalid.\r\nSFC data retrieved from file.";
                    // Replaces the negative result with a positive code, so callers that test for
                    // a value below zero do not treat the fallback to file data as a failure.
                    lresult = 0x30010002;
                    Application.DoEvents();
                }
            }
            return lresult;
        }            
    }

    public int TestSFC()
    {
        if (myForm.txtExtCombiner.InvokeRequired)
        {
            CombUtilForm.CombUtilClassDelegate invoker = new CombUtilForm.CombUtilClassDelegate(TestSFC);
            return Convert.ToInt32(myForm.txtExtCombiner.Invoke(invoker));
        }
        // Reads a block of size 20 starting at mlReadAddr. For example, three successful calls
        // start at 0, 20 and 40, and a failure makes the next call start at 0 again.
        int lresult= DoSfcTest(mlReadAddr, 20);
        if (lresult < 0)
        {
            myForm.txtStatusMsg.Text = "ERROR: Unable to retrieve SFC data!";
            mlReadAddr = 0;
        } else
        {
            mlReadAddr = mlReadAddr + 20;
        }
        return lresult;            
    }

    public int CommitSFCData(bool systemFlag, string filename)
    {
        if (myForm.txtExtCombiner.InvokeRequired)
        {
            CombUtilForm.CombUtilClassBoolStringDelegate invoker = new CombUtilForm.CombUtilClassBoolStringDelegate(CommitSFCData);
            return Convert.ToInt32(myForm.txtExtCombiner.Invoke(invoker, systemFlag, filename));
        }
        else
        {
			int lresult;

			// System data is recalculated only when it is marked stale; a failed calculation
			// returns its negative code and nothing is written.
			if (mbSystemDataOK == false)
			{
				lresult = CalculateSystemData(systemFlag, maCombinerData, maSFCData, maSystemData);
				if (lresult < 0)
				{
					return lresult;
				}
			}
            // Writes the file whether system data was just calculated or was already current, and
            // returns the write result unchanged.
            lresult = WriteSfcDataFile(filename);

            return lresult;
        }
    }

    public int DefaultCableData()
    {
        if (myForm.txtExtCombiner.InvokeRequired)
        {
            CombUtilForm.CombUtilClassDelegate invoker = new CombUtilForm.CombUtilClassDelegate(DefaultCableData);
            return Convert.ToInt32(myForm.txtExtCombiner.Invoke(invoker));
        }
        // Marks system data stale so the next CommitSFCData rebuilds it from the combiner and SFC
        // tables.
        mbSystemDataOK = false;
        return 0;
    }

    public int SetCombPath(int pathId)
    {
        if (myForm.txtExtCombiner.InvokeRequired)
        {
            CombUtilForm.CombUtilClassLongDelegate invoker = new CombUtilForm.CombUtilClassLongDelegate(SetCombPath);
            return Convert.ToInt32(myForm.txtExtCombiner.Invoke(invoker, pathId));
        }
        // Turns the path id into a zero-based index; ids outside FirstPathId up to FirstPathId +
        // MaxPaths - 1 are ignored, and the method still returns 0.
        int lindex = pathId - FirstPathId;
        if (lindex >= 0 && lindex < MaxPaths)
        {
            int lnbands = maiBandIndex[lindex];
            myForm.txtNBands.Text = Convert.ToString(lnbands);
            // A path with no bands only updates the count box; miPathIndex and the band selector
            // keep their earlier values.
            if (lnbands != 0)
            {
                miPathIndex = lindex;
                // Resets the band selector to 0 and limits it to the last band; for example, 3
                // bands give a range of 0 to 2.
                myForm.updBandIndex.Value = 0;
                myForm.updBandIndex.Maximum = lnbands - 1;
            }
        }
        return 0;
    }

    public int ShowBandData(int bandIndex)
    {
        // Template for each list row (point number, frequency and loss columns), overwritten for
        // every row below.
        string[] lrowsubtext = new string[] { "0", "0.0", "0.0" };
        if (myForm.txtExtCombiner.InvokeRequired)
        {
            CombUtilForm.CombUtilClassIntDelegate invoker = new CombUtilForm.CombUtilClassIntDelegate(ShowBandData);
            return Convert.ToInt32(myForm.txtExtCombiner.Invoke(invoker, bandIndex));
        }
        // bandIndex is checked against MaxBands, not against this path's band count; rows come
        // from the path in miPathIndex.
        if (bandIndex >= 0 && bandIndex < MaxBands)
        {
            int lnpoints = maBandData[miPathIndex, bandIndex].pointcount;
            int lstartfreq = maBandData[miPathIndex, bandIndex].startFreqKHz;
            int lincfreq = maBandData[miPathIndex, bandIndex].freqIncKHz;
            myForm.txtStartFreqKHz.Text = Convert.ToString(lstartfreq);
            myForm.txtFreqIncKHz.Text = Convert.ToString(lincfreq);
            myForm.txtNPoints.Text = Convert.ToString(lnpoints);
            myForm.lstCombData.Items.Clear();
            int i;
            double lfreqMHz, lloss;
            i = 0;
            // This guard keeps the do-while from running when pointcount is 0, which leaves the
            // list empty.
            if (i < lnpoints)
            {
                do
                {
                    ListViewItem lvitem;
                    lvitem = new ListViewItem(lrowsubtext);
                    // Scales the stored frequency by 10^-6 for display. A freq of 1842500000 shows
                    // as 1842.5 with one decimal, and the loss shows with three decimals.
                    lfreqMHz = maCombinerData[miPathIndex, bandIndex, i].freq * 0.000001;
                    lloss = maCombinerData[miPathIndex, bandIndex, i].loss;
                    lvitem.Text = Convert.ToString(i);
                    lvitem.SubItems[1].Text = lfreqMHz.ToString("F1");
                    lvitem.SubItems[2].Text = lloss.ToString("F3");
                    myForm.lstCombData.Items.Add(lvitem);
                    i = i + 1;
                } while (i != lnpoints);
            }
        }
        return 0;
    }

    /// <summary>
    /// Maps a path id to its display label; any id not listed gives "(Unknown)".
    /// </summary>
    public string GetPathName(int pathId)
    {
        switch (pathId)
        {
            case 537001984:
                return "TX1_OUT1";
            case 537001997:
                return "RfIn1M -> IO3";
            case 537001998:
                return "RfOut1M -> IO3";
            case 537001999:
                return "RfIn1S -> IO4";
            case 537002000:
                return "RfOut1S -> IO4";
            case 537002001:
                return "Com2M -> Tx4";
            case 537002002:
                return "Com2M -> Tx2";
            case 537002003:
                return "Com2S -> Tx2";
            case 537002004:
                return "Com1M -> Tx3";
            case 537002005:
                return "Com1M -> Tx1";
            case 537002006:
                return "Com1S -> Tx1";
            default:
                return "(Unknown)";
        }
    }

    /// <summary>
    /// Maps a mode id to its name, or to "NONE" for any id not listed.
    /// </summary>
    protected string GetModeName(int modeId)
    {
        switch (modeId)
        {
            case 805437440:
                return "afCombinerDll_3067_Isolated";
            case 805437441:
                return "afCombinerDll_3067_TX1toOUT1";
            case 805437442:
                return "afCombinerDll_3067_TX1toCOM";
            case 805437443:
                return "afCombinerDll_3067_RX1toIN1";
            case 805437446:
                return "afCombinerDll_3067_RX1toCOM";
            case 805437444:
                return "afCombinerDll_3067_TX1toOUT1_RX1toIN1";
            case 805437445:
                return "afCombinerDll_3067_TX1toOUT1_RX1toCOM";
            case 805437447:
                return "afCombinerDll_3067_TX1toCOM_RX1toIN1";
            case 805437448:
                return "afCombinerDll_3067_TX1PlusRX1toCOM";
            case 805437449:
                return "afCombinerDll_3067_TX2toOUT2";
            case 805437450:
                return "afCombinerDll_3067_TX2toOUT2_TX1toOUT1";
            case 805437451:
                return "afCombinerDll_3067_TX2toOUT2_TX1toCOM";
            case 805437452:
                return "afCombinerDll_3067_TX2toOUT2_RX1toIN1";
            case 805437453:
                return "afCombinerDll_3067_TX2toOUT2_RX1toCOM";
            case 805437454:
                return "afCombinerDll_3067_TX2toOUT2_TX1toOUT1_RX1toIN1";
            case 805437455:
                return "afCombinerDll_3067_TX2toOUT2_TX1toOUT1_RX1toCOM";
            case 805437456:
                return "afCombinerDll_3067_TX2toOUT2_TX1toCOM_RX1toIN1";
            case 805437457:
                return "afCombinerDll_3067_TX2toOUT2_TX1PlusRX1toCOM";
            case 805437458:
                return "afCombinerDll_3067_TX2toCOM";
            case 805437459:
                return "afCombinerDll_3067_TX2toCOM_TX1toOUT1";
            case 805437460:
                return "afCombinerDll_3067_TX2PlusTX1toCOM";
            case 805437461:
                return "afCombinerDll_3067_TX2toCOM_RX1toIN1";
            case 805437462:
                return "afCombinerDll_3067_TX2PlusRX1toCOM";
            case 805437463:
                return "afCombinerDll_3067_TX2toCOM_TX1toOUT1_RX1toIN1";
            case 805437464:
                return "afCombinerDll_3067_TX2PlusRX1toCOM_TX1toOUT1";
            case 805437465:
                return "afCombinerDll_3067_TX2PlusTX1toCOM_RX1toIN1";
            case 805437466:
                return "afCombinerDll_3067_TX2PlusTX1PlusRX1toCOM";
            case 805437467:
                return "afCombinerDll_3067_CalTX1toRX1";
            case 805437468:
                return "afCombinerDll_3067_CalTX2toRX1";
            case 805437469:
                return "afCombinerDll_3067_CalTX1toRX2";
            case 805437470:
                return "afCombinerDll_3067_CalTX1toRX1_TX2toOUT2";
            case 805437471:
                return "afCombinerDll_3067_CalTX1toRX2_RX1toIN1";
            case 805437474:
                return "afCombinerDll_3E60_4x4MIMO";
            case 805437475:
                return "afCombinerDll_3E60_2x2MIMO";
            case 805437476:
                return "afCombinerDll_3E60_4xSISO";
            case 805437477:
                return "afCombinerDll_3E60_4x4MIMO_Direct";
            case 805437478:
                return "afCombinerDll_3E60_2x2MIMO_Direct";
            case 805437479:
                return "afCombinerDll_3E60_4xSISO_Direct";
            default:
                return "NONE";
        }
    }

    /// <summary>
    /// Linearly interpolates the loss at freq over the first count points, which must be in
    /// ascending freq order, as tev_sort leaves them. Below the first point it uses the first loss,
    /// and at or above the last point it uses the last loss. Otherwise it takes the first segment
    /// whose upper end is at or above freq: with points (100, 1.0) and (200, 2.0), freq 150 gives
    /// (2.0 - 1.0) * (50 / 100) + 1.0 = 1.5. Nothing is written when result is null or count is
    /// below 1.
    /// </summary>
    protected unsafe void InterpolateData(t_PointData[] points, int count, double freq, double* result)
    {
        if (result != null && count >= 1)
        {
            int lupperindex = count - 1;
            double lloss;
            if (freq < points[0].freq)
            {
                lloss = points[0].loss;
            }
            else if (freq >= points[lupperindex].freq)
            {
                lloss = points[lupperindex].loss;
            }
            else
            {
                int i = 0;
                lloss = points[0].loss;
                if (i < lupperindex)
                {
                    do
                    {
                        if (freq <= points[i + 1].freq)
                        {
                            double lfreq1 = points[i].freq;
                            int j = i + 1;
                            double lfreqdiff = points[j].freq - lfreq1;
                            double lloss1 = points[i].loss;
                            // No division is done for a segment no wider than 0.000001; lloss then
                            // keeps the value set before the loop.
                            if (lfreqdiff > 0.000001)
                            {
                                lloss = (points[j].loss - lloss1) * ((freq - lfreq1) / lfreqdiff) + lloss1;
                            }
                            break;
                        }
                        i = i + 1;
                    } while (i != lupperindex);
                }
            }
            *result = lloss;
        }
    }

    /// <summary>
    /// Sorts the first count points in place by ascending freq, using alternating forward and
    /// backward bubble passes that narrow the unsorted range from both ends. It stops as soon as a
    /// pass makes no swap, and stops at once when count is below 2. Example: freqs 3, 1, 2 become
    /// 1, 3, 2 and then 1, 2, 3 in the first forward pass; the backward pass then makes no swap and
    /// the sort ends.
    /// </summary>
    protected void tev_sort(t_PointData[] points, int count)
    {
        int i, j, llower, lnext, lupper;
        t_PointData lPointTemp = new t_PointData();
        llower = -1;
        lupper = count - 2;
        do
        {
            j = 0;
            llower = llower + 1;
            i = llower;
            if (llower > lupper)
            {
                break;
            }
            do
            {
                lnext = i + 1;
                if (points[i].freq > points[lnext].freq)
                {
                    lPointTemp = points[lnext];
                    points[lnext] = points[i];
                    points[i] = lPointTemp;
                    j = 1;
                }
                i = lnext;
            } while (i <= lupper);
            // No swap in the forward pass means the range is already in order.
            if (j == 0)
            {
                break;
            }
            j = 0;
            lupper = lupper - 1;
            i = lupper;
            if (lupper < llower)
            {
                break;
            }
            do
            {
                lnext = i + 1;
                if (points[i].freq > points[lnext].freq)
                {
                    lPointTemp = points[lnext];
                    points[lnext] = points[i];
                    points[i] = lPointTemp;
                    j = 1;
                }
                i = i - 1;
            } while (i >= llower);
        } while (j != 0);
    }


    /// <summary>
    /// Linear search of the first count entries. It returns true on the first match and writes that
    /// position to *index. When nothing matches it returns false and writes count, so count 0 gives
    /// false and 0.
    /// </summary>
    protected unsafe bool in_array(int value, short[] array, int count, int *index)
    {
        bool lresult = false;
        int i = 0;
        if (i < count)
        {
            do
            {
                if (array[i] == value)
                {
                    lresult = true;
                    break;
                }
                i = i + 1;
            } while (i != count);
        }
        *index = i;
        return lresult;
    }
}
