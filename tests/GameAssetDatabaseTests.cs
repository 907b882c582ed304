/*
 * Tests the game asset database that the module keeps on a journal file with no server: tags,
 * collections built on system tags, moves, queries across several of them, and a second record
 * reading the first one's writes. Each test opens a fresh record on a new journal file name under
 * the temp path, and Dispose deletes that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public unsafe class GameAssetDatabaseTests : IDisposable
{
	private readonly string JournalFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".journal");
	private readonly FGameAssetDatabase* Database;

	public GameAssetDatabaseTests()
	{
		Database = OpenDatabase();
	}

	public void Dispose()
	{
		File.Delete(JournalFileName);
	}

	/// <summary>
	/// As the host does it: a fresh record initialised on the journal file, with no server.
	/// </summary>
	private FGameAssetDatabase* OpenDatabase()
	{
		// The record is allocated with Module1.@new at the struct's size, then initialised with an
		// empty connection string, on which the test expects InitGameAssetDatabase to return 1.
		FGameAssetDatabase* database = (FGameAssetDatabase*)Module1.@new((ulong)sizeof(FGameAssetDatabase));
		FString connectionString = default(FString), journalFileName = default(FString);
		Module1.SetFStringText(&journalFileName, JournalFileName);
		Assert.Equal(1u, Module1.InitGameAssetDatabase(database, &connectionString, &journalFileName));
		return database;
	}

	private List<string> Find(string Tag)
	{
		return FindIn(Database, Tag);
	}

	private static List<string> FindIn(FGameAssetDatabase* InDatabase, string Tag)
	{
		List<string> assets;
		Module1.FindAssetsWithTag(InDatabase, Tag, out assets);
		return assets;
	}

	[Fact]
	public void TagsAreCreatedFilledEmptiedAndDeleted()
	{
		FString tag = default(FString);
		OpaqueBlock87 assets = default(OpaqueBlock87);
		Module1.SetFStringText(&tag, "Props");
		Module1.ListToFStringArray(new List<string> { "Chair", "Table" }, &assets);

		// Adding to a tag not yet created returns 0, and creating it returns 1 once and 0 for a
		// duplicate; the test expects PROPS to count as the same tag, so names compare without
		// case.
		Assert.Equal(0u, Module1.AddAssetsToTag(Database, &assets, &tag));
		Assert.Equal(1u, Module1.CreateTag(Database, &tag));
		Assert.Equal(0u, Module1.CreateTag(Database, &tag));
		Assert.False(Module1.CreateTag(Database, "PROPS"));
		Assert.Equal(1u, Module1.AddAssetsToTag(Database, &assets, &tag));
		Assert.Equal(new[] { "Chair", "Table" }, Find("Props"));
		Assert.Equal(1u, Module1.RemoveAssetsFromTag(Database, &assets, &tag));
		Assert.Empty(Find("Props"));
		Assert.Equal(1u, Module1.DeleteTag(Database, &tag));
		Assert.Equal(0u, Module1.DeleteTag(Database, &tag));
		Assert.False(Module1.RemoveAssetsFromTag(Database, new[] { "Chair" }, "Props"));
	}

	[Fact]
	public void MoveTagCopiesOrMovesAndRefusesACaseOnlyRename()
	{
		Module1.CreateTag(Database, "Old");
		Module1.AddAssetsToTag(Database, new[] { "Chair" }, "Old");

		// With false the assets are copied and Old stays; with true Old is renamed, so the later
		// DeleteTag of Old fails. Moving Copy onto the existing New is refused, and a rename that
		// changes only case throws a SystemException.
		Assert.True(Module1.MoveTag(Database, "Old", "Copy", false));
		Assert.True(Module1.MoveTag(Database, "Old", "New", true));
		Assert.False(Module1.MoveTag(Database, "Copy", "New", true));
		Assert.Equal(new[] { "Chair" }, Find("Copy"));
		Assert.Equal(new[] { "Chair" }, Find("New"));
		Assert.False(Module1.DeleteTag(Database, "Old"));
		Assert.Throws<SystemException>(() => Module1.MoveTag(Database, "New", "NEW", true));
	}

	[Fact]
	public void CollectionsAreSharedOrCarryTheirUser()
	{
		Module1.CreateCollection(Database, "Level", EGADCollection.Type.Static);
		Module1.CreateCollection(Database, "Mine", EGADCollection.Type.Private);
		// A shared collection's tag is its type in brackets followed by the name; a private one
		// adds the current user name and a bar before the name, and GetTagUserValue returns the
		// name alone from either.
		string sharedTag = Module1.BuildTag(ESystemTagType.SharedCollection, "Level");
		string privateTag = Module1.BuildTag(ESystemTagType.PrivateCollection, "Mine");

		Assert.Equal("[SharedCollection]Level", sharedTag);
		Assert.Equal("[PrivateCollection]" + Environment.UserName + "|Mine", privateTag);
		Assert.True(Module1.IsTagOfType(privateTag, EGADCollection.Type.Private));
		Assert.False(Module1.IsTagOfType(privateTag, EGADCollection.Type.Static));
		Assert.Equal("Mine", Module1.GetTagUserValue(privateTag));
		Assert.Equal("Level", Module1.GetTagUserValue(sharedTag));
		Assert.Equal(ESystemTagType.Invalid, Module1.ParseSystemTagType("[Unknown]Level"));
		// Mine was made private, so there is no shared tag of that name to delete.
		Assert.False(Module1.DeleteTag(Database, "[SharedCollection]Mine"));
		Assert.True(Module1.DeleteTag(Database, privateTag));
	}

	[Fact]
	public void MoveCollectionTakesItsAssetsToTheOtherType()
	{
		Module1.CreateCollection(Database, "Level", EGADCollection.Type.Static);
		Module1.AddAssetsToCollection(Database, "Level", EGADCollection.Type.Static, new[] { "Chair" });

		// Moving with true leaves no static Level behind, so destroying it afterwards fails.
		Assert.True(Module1.MoveCollection(Database, "Level", EGADCollection.Type.Static, "Level", EGADCollection.Type.Private, true));
		List<string> assets;
		Module1.QueryAssetsInCollection(Database, "Level", EGADCollection.Type.Private, out assets);
		Assert.Equal(new[] { "Chair" }, assets);
		Assert.False(Module1.DestroyCollection(Database, "Level", EGADCollection.Type.Static));
	}

	[Fact]
	public void QueriesAcrossCollectionsAndTags()
	{
		Module1.CreateCollection(Database, "A", EGADCollection.Type.Static);
		Module1.CreateCollection(Database, "B", EGADCollection.Type.Static);
		Module1.AddAssetsToCollection(Database, "A", EGADCollection.Type.Static, new[] { "Chair", "Table" });
		Module1.AddAssetsToCollection(Database, "B", EGADCollection.Type.Static, new[] { "Table", "Lamp" });
		Module1.CreateCollection(Database, "C", EGADCollection.Type.Static);
		Module1.AddAssetsToCollection(Database, "C", EGADCollection.Type.Static, new[] { "Rug" });

		List<string> inCollections, withTags;
		Module1.GetAssetsInCollections(Database, new[] { "A", "B" }, EGADCollection.Type.Static, out inCollections);
		Module1.FindAssetsWithTags(Database, new List<string> { "[SharedCollection]A", "[SharedCollection]B" }, out withTags);
		// GetAssetsInCollections gives the union of A and B in first-seen order with Table once,
		// while FindAssetsWithTags over the same two shared tags gives only the asset in both; C's
		// Rug is in neither.
		Assert.Equal(new[] { "Chair", "Table", "Lamp" }, inCollections);
		Assert.Equal(new[] { "Table" }, withTags);
	}

	[Fact]
	public void ASecondRecordOnTheJournalFileSeesTheFirstOnesWrites()
	{
		Module1.CreateTag(Database, "Props");
		Module1.AddAssetsToTag(Database, new[] { "Chair" }, "Props");

		// A new record opened on the same journal file finds Chair under Props and refuses to
		// create Props again.
		FGameAssetDatabase* second = OpenDatabase();
		Assert.Equal(new[] { "Chair" }, FindIn(second, "Props"));
		Assert.False(Module1.CreateTag(second, "Props"));
	}
}
