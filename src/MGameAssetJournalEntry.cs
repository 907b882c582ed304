/// <summary>
/// What a journal entry records.
/// </summary>
internal enum EJournalEntryType
{
	TagCreated,
	TagDeleted,
	AssetAddedToTag,
	AssetRemovedFromTag
}

/// <summary>
/// One change to the game asset database. Entries that create or delete a tag have an empty asset
/// name.
/// </summary>
internal class MGameAssetJournalEntry
{
	public readonly EJournalEntryType Type;
	public readonly string Tag;
	public readonly string AssetFullName;

	public MGameAssetJournalEntry(EJournalEntryType InType, string InTag, string InAssetFullName)
	{
		Type = InType;
		Tag = InTag;
		AssetFullName = InAssetFullName;
	}
}
