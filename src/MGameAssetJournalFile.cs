using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The journal in a text file: one entry a line, its type, tag and asset separated by tabs. A file
/// that does not exist yet holds no entries.
/// </summary>
internal class MGameAssetJournalFile : MGameAssetJournalBase, IDisposable
{
	private readonly string FileName;

	public MGameAssetJournalFile(string InFileName)
	{
		FileName = InFileName;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool QueryJournalEntries(out List<MGameAssetJournalEntry> OutJournalEntries)
	{
		OutJournalEntries = new List<MGameAssetJournalEntry>();
		if (!File.Exists(FileName))
		{
			return true;
		}
		try
		{
			foreach (string line in File.ReadAllLines(FileName, Encoding.UTF8))
			{
				string[] fields = line.Split('\t');
				EJournalEntryType type = (EJournalEntryType)Enum.Parse(typeof(EJournalEntryType), fields[0]);
				OutJournalEntries.Add(new MGameAssetJournalEntry(type, fields[1], fields[2]));
			}
		}
		catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
		{
			return false;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool SendJournalEntries(List<MGameAssetJournalEntry> JournalEntries)
	{
		StringBuilder lines = new StringBuilder();
		foreach (MGameAssetJournalEntry entry in JournalEntries)
		{
			lines.Append(entry.Type).Append('\t').Append(entry.Tag).Append('\t').Append(entry.AssetFullName).Append('\n');
		}
		try
		{
			File.AppendAllText(FileName, lines.ToString(), new UTF8Encoding());
		}
		catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The file is opened for each read and write, so nothing stays open.
	/// </summary>
	public void Dispose()
	{
	}
}
