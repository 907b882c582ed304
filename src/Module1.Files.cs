using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Appends the full path of each file in the directory whose name matches the pattern. With bit 1
	/// of flags set, the subfolders are searched too.
	/// </summary>
	internal static void appSearchFilesCLR(char* _pDirectory, char* _pPattern, OpaqueBlock87* _rFoundFiles, uint flags)
	{
		SearchOption option = (flags & 1u) != 0u ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
		List<string> foundFiles = new List<string>();
		foreach (string file in Directory.GetFiles(new string(_pDirectory), new string(_pPattern), option))
		{
			foundFiles.Add(Path.GetFullPath(file));
		}
		ListToFStringArray(foundFiles, _rFoundFiles);
	}

	/// <summary>
	/// Whether a file stands at the path.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CheckAssetPathPresent(string AssetPathName)
	{
		return File.Exists(AssetPathName);
	}

	/// <summary>
	/// Whether a file can be made at the path: none stands there yet and its folder exists.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CheckAssetPathAvailable(string AssetPathName)
	{
		return !File.Exists(AssetPathName) && Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(AssetPathName)));
	}
}
