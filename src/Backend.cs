namespace UnrealEd
{
	/// <summary>
	/// What the editor's managed side calls back into.
	/// </summary>
	internal interface IEditorBackend
	{
	}

	/// <summary>
	/// Keeps the editor backend that the module hands in at start.
	/// </summary>
	internal static class Backend
	{
		public static IEditorBackend EditorBackend;

		public static void InitBackend(IEditorBackend InEditorBackend)
		{
			EditorBackend = InEditorBackend;
		}
	}
}
