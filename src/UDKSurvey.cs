namespace UDKSurveyPostProcessor
{
	/// <summary>
	/// The hardware survey that the editor sends as XML. Every type is public for XmlSerializer.
	/// </summary>
	public class UDKSurvey
	{
		public HardwareSurvey Hardware = new HardwareSurvey();

		/// <summary>
		/// What went wrong while the survey was gathered, each message ending in a blank line.
		/// </summary>
		public string Errors = string.Empty;

		public class HardwareSurvey
		{
			public string ProcessorName;
			public uint ProcessorCores;
			public ushort ProcessorArchitecture;
			public ulong TotalPhysicalMemory;
			public MonitorSurvey PrimaryMonitor = new MonitorSurvey();
		}

		public class MonitorSurvey
		{
			public int MaxHorizontalImageSizeCm;
			public int MaxVerticalImageSizeCm;
		}
	}
}
