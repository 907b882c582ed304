using System;

/// <summary>
/// The mesh paint window. Its slot disposes the window it replaces.
/// </summary>
internal class MMeshPaintWindow : IDisposable
{
	/// <summary>
	/// The window holds nothing that needs releasing.
	/// </summary>
	public void Dispose()
	{
	}
}
