// A plain stand-in for the native editor (the host) that loads this module: it is not on these
// machines and is not rebuilt. These are the opaque records the host passes in and the host calls
// the module makes on them. The records own nothing here, so their teardown and release have
// nothing to free; LocalizeText hands its text back unchanged.

/// <summary>
/// The host's calls.
/// </summary>
internal unsafe partial class Module1
{
	internal static void ReleaseNativeBase(NativeBaseHandle* Handle)
	{
	}

	internal static void ReleaseNativeWindow(NativeWindowHandle* Handle)
	{
	}

	internal static void ReleaseNativeObject(NativeObjectHandle* Handle)
	{
	}

	internal static void DestroyWxFileDialog(wxFileDialog* Dialog)
	{
	}

	internal static void DestructNativeContainerCRecord(NativeContainerC.NativeContainerCRecord* Record)
	{
	}

	internal static void DestructSizedIntBlock45(SizedIntBlock45* Record)
	{
	}

	internal static void DestructSizedIntBlock33(SizedIntBlock33* Record)
	{
	}

	internal static void DestructCabNative(CabNative* Record)
	{
	}

	internal static void DestructBztNative(BztNative* Record)
	{
	}

	internal static void DestructFwNative(FwNative* Record)
	{
	}

	internal static void DestructNativeRecord88A(NativeRecord88A* Record)
	{
	}

	internal static void DestructSizedIntBlock70(SizedIntBlock70* Record)
	{
	}

	internal static void DestructWispBlock(WispBlock* Record)
	{
	}

	internal static void DestructFileRevisionInfo(FSourceControl.FSourceControlFileRevisionInfo* Record)
	{
	}

	internal static void AssignOpaqueBlock35(OpaqueBlock35* Target, OpaqueBlock35* Source)
	{
	}

	internal static void OnWpfHwndSourceCreated()
	{
	}

	/// <summary>
	/// The host looks the text up in its localisation files; here the text is its own translation.
	/// </summary>
	internal static string LocalizeText(string Text, string Arg0, string Arg1, string Arg2)
	{
		return Text;
	}
}

/// <summary>
/// The host's opaque records.
/// </summary>
internal struct FContentBrowser
{
}

internal struct HWND__
{
}

internal struct WxFileDialog
{
}

internal struct wxFileDialog
{
}

internal struct NativeRecord5
{
}

internal struct NativeRecord20
{
}

internal struct NativeRecord78
{
}

internal struct NativeRecord79
{
}

internal struct NativeRecord83
{
}

internal struct NativeRecord88A
{
}

internal struct NativeRecord152
{
}

internal struct NativeRecord642
{
}

internal struct NativeRecord652
{
}

internal struct SizedIntBlock33
{
}

internal struct SizedIntBlock45
{
}

internal struct SizedIntBlock70
{
}

internal struct FrameHandleA
{
}

internal struct FrameHandleD
{
}

internal struct ContentBrowserHandleB
{
}

internal struct ContentBrowserHandleC
{
}

internal struct ColorPickerHandleA
{
}

internal struct ColorPickerHandleC
{
}

internal struct NativeBaseHandle
{
}

internal struct NativeWindowHandle
{
}

internal struct NativeObjectHandle
{
}

internal struct PtNative
{
}

internal struct CabNative
{
}

internal struct BztNative
{
}

internal struct FwNative
{
}

internal struct BmpNative
{
}

internal struct BmsNative
{
}

internal struct WispBlock
{
}

internal struct IntHolder50
{
}

internal struct OpaqueBlock35
{
}

internal struct FPerforceSourceControlProvider
{
}

/// <summary>
/// Begins with an FStringNoInit, which the module tears down.
/// </summary>
internal struct FDebugNavCost
{
	public FStringNoInit Name;
}

namespace bfa
{
	/// <summary>
	/// Begins with an FString, which the module tears down.
	/// </summary>
	internal struct FElement
	{
		public FString Name;
	}
}

namespace NativeContainerC
{
	internal struct NativeContainerCRecord
	{
	}
}

namespace FSourceControl
{
	internal struct FSourceControlFileRevisionInfo
	{
	}
}
