/// <summary>
/// The editor's managed controls that native records hold through handle slots. The module only
/// stores and hands them back, so they carry nothing of their own here.
/// </summary>
internal class MContentBrowserControl
{
}

internal class MWPFFrame
{
}

internal class MColorPickerPanel
{
}

internal class MStartPageControl
{
}

internal class MFileSystemNotificationWrapper
{
}

namespace MatineeWindows
{
	internal class MDirectorPanelHelper
	{
	}

	internal class MRecordPanelHelper
	{
	}
}
