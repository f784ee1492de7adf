// Plain stand-in for the LTE RRC and NAS codec libraries, outside code that is not available here.
// It does no ASN.1 or NAS decoding: a message's XML is an element named after the message that
// carries the codec's version and the message's octets, and encoding reads those octets back.
using System;
using System.Xml;

internal class LteCodecLibrary
{
    private int codecType;
    private int version;

    public void Initialise(int codecType, int version)
    {
        this.codecType = codecType;
        this.version = version;
    }

    /// <summary>
    /// Returns 0 with the XML in result, or a negative value with the error in result.
    /// </summary>
    public int Decode(string messageName, string hexText, out string result)
    {
        int lresult = CheckHex(hexText, out result);
        if (lresult < 0)
        {
            return lresult;
        }
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement(messageName);
        root.SetAttribute("version", Convert.ToString(version));
        root.AppendChild(doc.CreateElement("octets")).InnerText = result;
        doc.AppendChild(root);
        result = doc.OuterXml;
        return 0;
    }

    /// <summary>
    /// Returns 0 with the hex text in result, or a negative value with the error in result.
    /// </summary>
    public int Encode(string xml, out string result)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(xml);
        }
        catch (XmlException ex)
        {
            result = "Invalid XML: " + ex.Message;
            return -4;
        }
        XmlNode octets = doc.DocumentElement.SelectSingleNode("octets");
        if (octets == null)
        {
            result = "The XML holds no octets element.";
            return -5;
        }
        return CheckHex(octets.InnerText, out result);
    }

    private static int CheckHex(string hexText, out string result)
    {
        result = hexText.Trim().ToUpperInvariant();
        if (result.Length == 0)
        {
            result = "No message to code.";
            return -1;
        }
        if (result.Length % 2 != 0)
        {
            result = "The message has an odd number of hex digits.";
            return -2;
        }
        foreach (char c in result)
        {
            if (!Uri.IsHexDigit(c))
            {
                result = "The message holds a character that is not a hex digit: " + c;
                return -3;
            }
        }
        return 0;
    }
}
