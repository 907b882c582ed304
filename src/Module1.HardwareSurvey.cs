using System;
using System.Management;
using UDKSurveyPostProcessor;

internal partial class Module1
{
	/// <summary>
	/// The PNPDeviceID of the first desktop monitor that has one, or an empty text when none has.
	/// </summary>
	internal static string GetDesktopMonitorDeviceId()
	{
		string errors = null;
		using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT PNPDeviceID FROM Win32_DesktopMonitor"))
		{
			foreach (ManagementObject monitor in searcher.Get())
			{
				string deviceId = ReadWmiString(monitor, "PNPDeviceID", ref errors);
				if (deviceId != null)
				{
					return deviceId;
				}
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Fills a survey from WMI and the primary monitor's EDID. Whatever fails is written into the
	/// survey's errors, and the survey is returned with what could be read.
	/// </summary>
	internal static UDKSurvey GatherHardwareSurvey()
	{
		UDKSurvey survey = new UDKSurvey();
		string errors = string.Empty;
		try
		{
			using (ManagementObjectSearcher processors = new ManagementObjectSearcher("SELECT Name, NumberOfCores, Architecture FROM Win32_Processor"))
			{
				foreach (ManagementObject processor in processors.Get())
				{
					survey.Hardware.ProcessorName = ReadWmiString(processor, "Name", ref errors);
					survey.Hardware.ProcessorCores = ReadWmiUInt32(processor, "NumberOfCores", ref errors);
					survey.Hardware.ProcessorArchitecture = ReadWmiUInt16(processor, "Architecture", ref errors);
				}
			}
			using (ManagementObjectSearcher computers = new ManagementObjectSearcher("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem"))
			{
				foreach (ManagementObject computer in computers.Get())
				{
					survey.Hardware.TotalPhysicalMemory = ReadWmiUInt64(computer, "TotalPhysicalMemory", ref errors);
				}
			}
		}
		catch (Exception ex)
		{
			errors = errors + "WMI query threw exception. " + ex.ToString() + "\n\n";
		}
		try
		{
			FindMonitorEdid(survey);
		}
		catch (Exception ex)
		{
			errors = errors + "Monitor size not found. " + ex.ToString() + "\n\n";
		}
		survey.Errors = errors;
		return survey;
	}
}
