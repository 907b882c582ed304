using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// The game asset database: tags and the assets that carry them, as the journal's entries say when
/// they are replayed in order. Changes go to the journal client when the record holds one, else to
/// the journal file. Tag and asset names compare ignoring case.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// The host's start: the journal file, and the journal client when there is a connection
	/// string. Returns 0 when the client could not connect.
	/// </summary>
	internal static uint InitGameAssetDatabase(FGameAssetDatabase* Database, FString* InConnectionString, FString* InJournalFileName)
	{
		AllocJournalFileHandle(&Database->JournalFile, new MGameAssetJournalFile(FStringToString(InJournalFileName)));
		string connectionString = FStringToString(InConnectionString);
		MGameAssetJournalClient client = connectionString.Length > 0 ? new MGameAssetJournalClient(connectionString) : null;
		AllocJournalClientHandle(&Database->JournalClient, client);
		return (uint)(client == null || client.IsConnected ? 1 : 0);
	}

	internal static string AddPrivateCollectionUser(string TagValue)
	{
		return Environment.UserName + GADDefs.PrivateCollectionUserDelimiter + TagValue;
	}

	private static MGameAssetJournalBase GetJournal(FGameAssetDatabase* Database)
	{
		if (HasJournalClientTarget(&Database->JournalClient))
		{
			return GetJournalClientFromHandle(&Database->JournalClient);
		}
		return GetJournalFileFromHandle(&Database->JournalFile);
	}

	/// <summary>
	/// Each tag with its assets, in the order they were added; null when the journal cannot be read.
	/// </summary>
	private static Dictionary<string, List<string>> ReplayJournal(FGameAssetDatabase* Database)
	{
		List<MGameAssetJournalEntry> entries;
		if (!GetJournal(Database).QueryJournalEntries(out entries))
		{
			return null;
		}
		Dictionary<string, List<string>> tags = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
		foreach (MGameAssetJournalEntry entry in entries)
		{
			List<string> assets;
			if (entry.Type == EJournalEntryType.TagCreated)
			{
				tags[entry.Tag] = new List<string>();
			}
			else if (entry.Type == EJournalEntryType.TagDeleted)
			{
				tags.Remove(entry.Tag);
			}
			else if (tags.TryGetValue(entry.Tag, out assets))
			{
				assets.RemoveAll(asset => asset.Equals(entry.AssetFullName, StringComparison.OrdinalIgnoreCase));
				if (entry.Type == EJournalEntryType.AssetAddedToTag)
				{
					assets.Add(entry.AssetFullName);
				}
			}
		}
		return tags;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private static bool TagHasAsset(Dictionary<string, List<string>> Tags, string Tag, string AssetFullName)
	{
		List<string> assets;
		return Tags.TryGetValue(Tag, out assets) && assets.Contains(AssetFullName, StringComparer.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Fails for a tag that exists already.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CreateTag(FGameAssetDatabase* Database, string InTag)
	{
		Dictionary<string, List<string>> tags = ReplayJournal(Database);
		return tags != null && !tags.ContainsKey(InTag) && GetJournal(Database).SendJournalEntry(new MGameAssetJournalEntry(EJournalEntryType.TagCreated, InTag, string.Empty));
	}

	/// <summary>
	/// Fails for a tag that does not exist.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DeleteTag(FGameAssetDatabase* Database, string InTag)
	{
		Dictionary<string, List<string>> tags = ReplayJournal(Database);
		return tags != null && tags.ContainsKey(InTag) && GetJournal(Database).SendJournalEntry(new MGameAssetJournalEntry(EJournalEntryType.TagDeleted, InTag, string.Empty));
	}

	/// <summary>
	/// Sends one entry an asset, all together. Fails for a tag that does not exist.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private static bool SendAssetEntries(FGameAssetDatabase* Database, ICollection<string> InAssetFullNames, string InTag, EJournalEntryType InType)
	{
		Dictionary<string, List<string>> tags = ReplayJournal(Database);
		if (tags == null || !tags.ContainsKey(InTag))
		{
			return false;
		}
		List<MGameAssetJournalEntry> entries = new List<MGameAssetJournalEntry>(InAssetFullNames.Count);
		foreach (string assetFullName in InAssetFullNames)
		{
			entries.Add(new MGameAssetJournalEntry(InType, InTag, assetFullName));
		}
		return GetJournal(Database).SendJournalEntries(entries);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AddAssetsToTag(FGameAssetDatabase* Database, ICollection<string> InAssetFullNames, string InTag)
	{
		return SendAssetEntries(Database, InAssetFullNames, InTag, EJournalEntryType.AssetAddedToTag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool RemoveAssetsFromTag(FGameAssetDatabase* Database, ICollection<string> InAssetFullNames, string InTag)
	{
		return SendAssetEntries(Database, InAssetFullNames, InTag, EJournalEntryType.AssetRemovedFromTag);
	}

	/// <summary>
	/// The tag's assets; an empty list for a tag that does not exist.
	/// </summary>
	internal static void FindAssetsWithTag(FGameAssetDatabase* Database, string InTag, out List<string> OutAssetFullNames)
	{
		Dictionary<string, List<string>> tags = ReplayJournal(Database);
		List<string> assets;
		OutAssetFullNames = tags != null && tags.TryGetValue(InTag, out assets) ? assets : new List<string>();
	}

	/// <summary>
	/// The assets that carry every tag of InAllTags and, when InAnyTags is not empty, at least one of
	/// InAnyTags.
	/// </summary>
	internal static void QueryAssetsByTags(FGameAssetDatabase* Database, ICollection<string> InAllTags, ICollection<string> InAnyTags, out List<string> OutAssetFullNames)
	{
		List<string> result = new List<string>();
		Dictionary<string, List<string>> tags = ReplayJournal(Database) ?? new Dictionary<string, List<string>>();
		foreach (List<string> assets in tags.Values)
		{
			foreach (string asset in assets)
			{
				if (!result.Contains(asset, StringComparer.OrdinalIgnoreCase)
					&& InAllTags.All(tag => TagHasAsset(tags, tag, asset))
					&& (InAnyTags.Count == 0 || InAnyTags.Any(tag => TagHasAsset(tags, tag, asset))))
				{
					result.Add(asset);
				}
			}
		}
		OutAssetFullNames = result;
	}
}
