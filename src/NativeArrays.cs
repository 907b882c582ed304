/// <summary>
/// The native editor's arrays, laid out as it lays them out: a data pointer, the element count and
/// the capacity. Their memory comes from Module1's native allocator.
/// </summary>
internal unsafe struct FString
{
	/// <summary>
	/// NUL-terminated UTF-16 text, or null while nothing was ever stored.
	/// </summary>
	public char* Data;
	/// <summary>
	/// The characters held, the terminator included.
	/// </summary>
	public int ArrayNum;
	public int ArrayMax;
}

/// <summary>
/// A file name: an FString and nothing more.
/// </summary>
internal struct FFilename
{
	public FString Text;
}

/// <summary>
/// An FString that the native side constructs without initialising it.
/// </summary>
internal struct FStringNoInit
{
	public FString Text;
}

/// <summary>
/// An array of FString elements, such as a list of file or asset names.
/// </summary>
internal unsafe struct OpaqueBlock87
{
	public FString* Data;
	public int ArrayNum;
	public int ArrayMax;
}

/// <summary>
/// An array of bytes that a call fills for the native side, such as the hardware survey.
/// </summary>
internal unsafe struct YokeBlock
{
	public byte* Data;
	public int ArrayNum;
	public int ArrayMax;
}
