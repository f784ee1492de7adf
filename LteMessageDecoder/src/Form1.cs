/*
 * Windows Forms front end that turns hex text into XML through an RRC or NAS codec, shows the XML
 * in a browser pane, and encodes XML back to hex. Each handler class keeps its own static
 * LteCodecLibrary, and the form initialises both in its constructor. The RRC radio button picks
 * which handler every decode and encode goes to. One fixed temp file carries the state between
 * actions: Decode and Load write it, while Encode and Save read it and refuse to run while it is
 * missing.
 */
using System;
using System.Windows.Forms;
using System.IO;
/// <summary>
/// Static wrapper around an LteCodecLibrary instance that is separate from the NAS handler's, so
/// re-initialising this one for a new RRC version leaves the NAS instance's settings alone.
/// </summary>
internal class LteRrcCodecHandler
{
    unsafe private static HINSTANCE__* theLibrary = (HINSTANCE__*)System.IntPtr.Zero;
    private static LteCodecLibrary codec = new LteCodecLibrary();

    public static void initialiseCodec(int codecType, int rrcVersion)
    {
        codec.Initialise(codecType, rrcVersion);
    }

    /// <summary>
    /// Callers treat a negative return as failure and show result as the error text; otherwise
    /// result holds the decoded XML.
    /// </summary>
    public static int decode(string messageId, string hexText, out string result)
    {
        return codec.Decode(messageId, hexText, out result);
    }

    public static int encode(string xml, out string result)
    {
        return codec.Encode(xml, out result);
    }
}

internal class LteNasCodecHandler
{
    unsafe private static HINSTANCE__* theLibrary = (HINSTANCE__*)System.IntPtr.Zero;
    private static LteCodecLibrary codec = new LteCodecLibrary();

    public static void initialiseCodec(int codecType, int version)
    {
        codec.Initialise(codecType, version);
    }

    /// <summary>
    /// The message id is always "NAS_PDU", so the form's message id box plays no part on this path.
    /// </summary>
    public static int decode(string hexText, out string result)
    {
        return codec.Decode("NAS_PDU", hexText, out result);
    }

    public static int encode(string xml, out string result)
    {
        return codec.Encode(xml, out result);
    }
}

namespace LteMessageDecoder
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // The RRC version passed here is replaced almost at once, because setting
            // RRCVersionComboBox.SelectedIndex below re-initialises the RRC codec.
            LteRrcCodecHandler.initialiseCodec(2, 1);
            LteNasCodecHandler.initialiseCodec(0, 0);
            // The file name is fixed and the file lives in the temp folder, so it can already
            // exist from an earlier session before anything is decoded or loaded.
            tempXmlFilePath = Path.Combine(Path.GetTempPath(), "MessageDecode.Xml");

            this.SuspendLayout();
            // Going from unchecked to checked raises CheckedChanged, which enables both combo
            // boxes.
            RRCMessageradioButton.Checked = true;
            RRCVersionComboBox.Items.Add("Dec\'08");
            RRCVersionComboBox.Items.Add("Mar\'09");
            RRCVersionComboBox.Items.Add("Dec\'09");
            RRCVersionComboBox.Items.Add("Jun\'10");
            RRCVersionComboBox.Items.Add("Mar\'12");
            // Moving the index from -1 to 2 raises SelectedIndexChanged, so the RRC codec starts
            // at version 880 ("Dec'09").
            RRCVersionComboBox.SelectedIndex = 2;

            this.MessageIdcomboBox.Items.Add("BCCH_BCH_PDU");
            this.MessageIdcomboBox.Items.Add("BCCH_DLSCH_PDU");
            this.MessageIdcomboBox.Items.Add("PCCH_PCH_PDU");
            this.MessageIdcomboBox.Items.Add("DL_CCCH_DLSCH_PDU");
            this.MessageIdcomboBox.Items.Add("DL_DCCH_DLSCH_PDU");
            this.MessageIdcomboBox.Items.Add("UL_CCCH_ULSCH_PDU");
            this.MessageIdcomboBox.Items.Add("UL_DCCH_ULSCH_PDU");
            MessageIdcomboBox.SelectedIndex = 0;
            this.ResumeLayout();
        }

        /// <summary>
        /// Maps the shown label to the codec's version number and re-initialises the RRC codec. For
        /// example, "Jun'10" becomes 930, giving initialiseCodec(2, 930). Any other text returns
        /// early and keeps the current version.
        /// </summary>
        private void RRCVersionComboBox_SelectedIndexChanged(System.Object sender,
            System.EventArgs e)
        {
            int rrcVersion = 0;
            if (RRCVersionComboBox.Text.Equals("Dec\'08"))
            {
                rrcVersion = 840;
            }
            else if (RRCVersionComboBox.Text.Equals("Mar\'09"))
            {
                rrcVersion = 850;
            }
            else if (RRCVersionComboBox.Text.Equals("Dec\'09"))
            {
                rrcVersion = 880;
            }
            else if (RRCVersionComboBox.Text.Equals("Jun\'10"))
            {
                rrcVersion = 930;
            }
            else if (RRCVersionComboBox.Text.Equals("Mar\'12"))
            {
                rrcVersion = 9100;
            }
            else
            {
                return;
            }
            LteRrcCodecHandler.initialiseCodec(2, rrcVersion);
        }

        private void decodeMsgbutton_Click(object sender, EventArgs e)
        {
            string result;
            int lresult;
            if (RRCMessageradioButton.Checked)
            {
                lresult = LteRrcCodecHandler.decode(MessageIdcomboBox.Text, decodeMessagetextBox1.Text, out result);
            }
            else
            {
                lresult = LteNasCodecHandler.decode(decodeMessagetextBox1.Text, out result);
            }
            // On failure the temp file and the browser are left as they were, so Encode and Save
            // still work on the previous XML.
            if (lresult < 0)
            {
                MessageBox.Show(result, "Decode Message");
                return;
            }
            // Overwrites the staged XML, which Encode and Save then use.
            File.WriteAllText(tempXmlFilePath, result);
            webBrowser1.Navigate(tempXmlFilePath);
        }

        private void encodeXmlbutton_Click(object sender, EventArgs e)
        {
            string result;
            int lresult;
            // Encode has nothing to read until a decode or a Load has created the temp file.
            if (!File.Exists(tempXmlFilePath))
            {
                MessageBox.Show("There is no XML to encode: decode a message or load an XML file first.", "Encode Xml");
                return;
            }
            string xml = File.ReadAllText(tempXmlFilePath);
            if (RRCMessageradioButton.Checked)
            {
                lresult = LteRrcCodecHandler.encode(xml, out result);
            }
            else
            {
                lresult = LteNasCodecHandler.encode(xml, out result);
            }
            if (lresult < 0)
            {
                MessageBox.Show(result, "Encode Xml");
                return;
            }
            // The hex is put back into the input box, so pressing Decode again runs the round
            // trip.
            decodeMessagetextBox1.Text = result;
        }

        private void LoadXmlbutton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                string filepath;
                // The stream is opened only to check that the file can be opened, then closed
                // before the file is copied by path.
                if ((myStream = openFileDialog.OpenFile()) != null)
                {
                    myStream.Close();
                    filepath = openFileDialog.FileName;
                    // Load stages a copy at tempXmlFilePath, and Save copies from it. File.Copy
                    // without overwrite fails if the target exists, so the delete comes first.
                    File.Delete(tempXmlFilePath);
                    File.Copy(filepath, tempXmlFilePath);
                    // Setting the attributes to Archive alone clears a read-only flag copied from
                    // the source, so the next Load can delete this file.
                    File.SetAttributes(tempXmlFilePath, FileAttributes.Archive);
                    // The browser shows the chosen file, not the staged copy, though both hold the
                    // same content at this point.
                    webBrowser1.Navigate(filepath);
                }
            }
        }

        private void SaveXmlbutton1_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tempXmlFilePath))
            {
                MessageBox.Show("There is no XML to save: decode a message or load an XML file first.", "Save Xml");
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                string filepath;
                // OpenFile creates or truncates the target, so the stream must be closed before
                // the delete and copy can replace it.
                if ((myStream = saveFileDialog.OpenFile()) != null)
                {
                    myStream.Close();
                    filepath = saveFileDialog.FileName;
                    // File.Copy without overwrite fails when the target exists, so the target is
                    // deleted first.
                    File.Delete(filepath);
                    File.Copy(tempXmlFilePath, filepath);
                    File.SetAttributes(filepath, FileAttributes.Archive);
                }
            }
        }

        /// <summary>
        /// On the NAS path neither box is read: decode uses the fixed NAS id, and the version only
        /// sets up the RRC codec.
        /// </summary>
        private void NasMessageradioButton_CheckedChanged(object sender, EventArgs e)
        {
            RRCVersionComboBox.Enabled = false;
            MessageIdcomboBox.Enabled = false;
        }

        private void RRCMessageradioButton_CheckedChanged(object sender, EventArgs e)
        {
            RRCVersionComboBox.Enabled = true;
            MessageIdcomboBox.Enabled = true;
        }
    }
}
