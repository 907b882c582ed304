/*
 * Checks the hardware survey: its payload is an XML document followed by one zero byte, and a WMI
 * property that throws gives the reader a default result and a note in the error text.
 */
using System.IO;
using System.Management;
using System.Runtime.Serialization;
using System.Xml;
using Xunit;

public unsafe class HardwareSurveyTests
{
	[Fact]
	public void SurveyPayloadIsANulTerminatedXmlDocument()
	{
		YokeBlock payload = default(YokeBlock);
		Module1.PerformHardwareSurveyCLR(&payload);

		Assert.Equal(0, Module1.GetPayloadData(&payload)[payload.ArrayNum - 1]);
		// ArrayNum counts the trailing zero, so one byte fewer is copied out for the XML parser.
		byte[] xml = new byte[payload.ArrayNum - 1];
		System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(Module1.GetPayloadData(&payload)), xml, 0, xml.Length);
		XmlDocument document = new XmlDocument();
		document.Load(new MemoryStream(xml));
		Assert.Equal("UDKSurvey", document.DocumentElement.Name);
		Assert.NotNull(document.SelectSingleNode("/UDKSurvey/Hardware/PrimaryMonitor/MaxHorizontalImageSizeCm"));
	}

	[Fact]
	public void WmiReaderCollectsWhatThrowsOnlyIntoAnErrorText()
	{
		// A ManagementObject that was never constructed throws on every property read.
		ManagementObject broken = (ManagementObject)FormatterServices.GetUninitializedObject(typeof(ManagementObject));
		// errors starts with earlier text so the test can show the note is appended after it.
		string errors = "earlier\n\n", noErrors = null;

		Assert.Equal(0u, Module1.ReadWmiUInt32(broken, "NumberOfCores", ref errors));
		// The test expects the string reader on the same broken object to return null and to leave
		// a null error text null.
		Assert.Null(Module1.ReadWmiString(broken, "Name", ref noErrors));
		Assert.StartsWith("earlier\n\nWMI property 'NumberOfCores' threw exception.", errors);
		Assert.Null(noErrors);
	}
}
