// A plain stand-in for the build system's service, which is not on these machines: the current QA
// changelist is read from the environment variable EDITOR_QA_CHANGELIST, and is 0 when it is not set.
using System;

namespace UnrealEdCSharp
{
	internal static class ServiceBuildSystemHelper
	{
		public static int CurrentQAChangeList
		{
			get
			{
				int changeList;
				return int.TryParse(Environment.GetEnvironmentVariable("EDITOR_QA_CHANGELIST"), out changeList) ? changeList : 0;
			}
		}
	}
}
