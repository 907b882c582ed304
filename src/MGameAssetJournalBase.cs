/*
 * Abstract journal of game asset entries: subclasses implement querying and batch sending, and
 * single entries go through the batch method.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;

internal abstract class MGameAssetJournalBase
{
	[return: MarshalAs(UnmanagedType.U1)]
	public abstract bool QueryJournalEntries(out List<MGameAssetJournalEntry> OutJournalEntries);

	[return: MarshalAs(UnmanagedType.U1)]
	public abstract bool SendJournalEntries(List<MGameAssetJournalEntry> JournalEntries);

	[return: MarshalAs(UnmanagedType.U1)]
	public bool SendJournalEntry(MGameAssetJournalEntry JournalEntry)
	{
		// A one-element list lets subclasses handle only the batch case.
		List<MGameAssetJournalEntry> list = new List<MGameAssetJournalEntry>(1);
		list.Add(JournalEntry);
		return SendJournalEntries(list);
	}

	public MGameAssetJournalBase()
	{
	}
}
