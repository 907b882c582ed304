/// <summary>
/// The names and marks that system tags are built from: a system tag is "[TypeName]Value", and a
/// private collection's value begins with its user and the delimiter.
/// </summary>
internal static class GADDefs
{
	/// <summary>
	/// Indexed by ESystemTagType.
	/// </summary>
	public static readonly string[] SystemTagTypeNames = { "Invalid", "SharedCollection", "PrivateCollection" };

	public const char PrivateCollectionUserDelimiter = '|';
}

/// <summary>
/// The kinds of system tag; each value indexes GADDefs.SystemTagTypeNames.
/// </summary>
internal enum ESystemTagType
{
	Invalid,
	SharedCollection,
	PrivateCollection
}

namespace EGADCollection
{
	/// <summary>
	/// A static collection is shared by every user; a private one belongs to the user who made it.
	/// </summary>
	internal enum Type
	{
		Static,
		Private
	}
}
