namespace InteropTools
{
	/// <summary>
	/// The module's editor backend.
	/// </summary>
	internal class MEditorBackend : UnrealEd.IEditorBackend
	{
	}
}
