using System;

/// <summary>
/// The lightmap resolution ratio window. Its slot disposes the window it replaces.
/// </summary>
internal class MLightmapResRatioWindow : IDisposable
{
	/// <summary>
	/// The window holds nothing that needs releasing.
	/// </summary>
	public void Dispose()
	{
	}
}
