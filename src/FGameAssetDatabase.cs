/// <summary>
/// The native record the host holds for the game asset database: the journal client on a SQL
/// Server, when it has one, and the journal file.
/// </summary>
internal struct FGameAssetDatabase
{
	public JournalClientGCHandleSlot JournalClient;
	public JournalFileGCHandleSlot JournalFile;
}
