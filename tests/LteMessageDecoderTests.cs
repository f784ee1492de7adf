/*
 * Tests drive Form1 through reflection, reading its private fields and invoking its private click
 * handlers with a null sender and empty event args. Decoding writes XML to the file at
 * tempXmlFilePath, and encoding turns that file back into hex in the same text box. The codec
 * handlers are also called directly and must return a negative result for malformed hex or XML.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LteMessageDecoder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LteMessageDecoderTests
{
    static T Get<T>(Form1 form, string field)
    {
        // A misspelled field name makes GetField return null, so the test fails with a
        // NullReferenceException instead of a clear message.
        return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static void Click(Form1 form, string handler)
    {
        typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    static Form1 NewForm()
    {
        Form1 form = new Form1();
        // Removes any leftover file so the assertions read only what this test's decode wrote;
        // File.Delete does not throw when the file is absent.
        File.Delete(Get<string>(form, "tempXmlFilePath"));
        return form;
    }

    [Fact]
    public void RrcMessageDecodesToStagedXmlAndEncodesBack()
    {
        using (Form1 form = NewForm())
        {
            // Per the assertion below, index 1 yields version="850" in the XML.
            Get<ComboBox>(form, "RRCVersionComboBox").SelectedIndex = 1;
            TextBox hex = Get<TextBox>(form, "decodeMessagetextBox1");
            hex.Text = "a81f00";
            Click(form, "decodeMsgbutton_Click");
            Assert.Equal("<BCCH_BCH_PDU version=\"850\"><octets>A81F00</octets></BCCH_BCH_PDU>",
                File.ReadAllText(Get<string>(form, "tempXmlFilePath")));
            // Clearing the box first shows that the hex comes from the XML file, not from text
            // left over in the box.
            hex.Text = "";
            Click(form, "encodeXmlbutton_Click");
            Assert.Equal("A81F00", hex.Text);
        }
    }

    [Fact]
    public void NasMessageDecodesThroughTheNasCodec()
    {
        using (Form1 form = NewForm())
        {
            Get<RadioButton>(form, "NasMessageradioButton").Checked = true;
            TextBox hex = Get<TextBox>(form, "decodeMessagetextBox1");
            hex.Text = "0741";
            Click(form, "decodeMsgbutton_Click");
            Assert.Equal("<NAS_PDU version=\"0\"><octets>0741</octets></NAS_PDU>", File.ReadAllText(Get<string>(form, "tempXmlFilePath")));
            hex.Text = "";
            Click(form, "encodeXmlbutton_Click");
            Assert.Equal("0741", hex.Text);
        }
    }

    /// <summary>
    /// The cases are empty input, an odd digit count and a non-hex character.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("A81")]
    [InlineData("A8G0")]
    public void BadHexIsAnErrorResult(string hexText)
    {
        string result;
        Assert.True(LteRrcCodecHandler.decode("BCCH_BCH_PDU", hexText, out result) < 0);
        Assert.True(LteNasCodecHandler.decode(hexText, out result) < 0);
    }

    /// <summary>
    /// The cases are truncated XML and an element with no octets child.
    /// </summary>
    [Theory]
    [InlineData("<NAS_PDU><octets>07")]
    [InlineData("<NAS_PDU version=\"0\"/>")]
    public void XmlWithoutValidOctetsIsAnErrorResult(string xml)
    {
        string result;
        Assert.True(LteNasCodecHandler.encode(xml, out result) < 0);
        Assert.True(LteRrcCodecHandler.encode(xml, out result) < 0);
    }
}
