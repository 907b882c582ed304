using System;
using System.Collections.Generic;

/// <summary>
/// Plays the native editor's part: keeps a game asset database on the journal file named first,
/// creates the shared collection named second, adds the asset names that follow to it and prints
/// what the collection then holds.
/// </summary>
internal static unsafe class Program
{
	private static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Example.exe JOURNAL_FILE COLLECTION [ASSET_FULL_NAME ...]");
			return 2;
		}
		FGameAssetDatabase* database = (FGameAssetDatabase*)Module1.@new((ulong)sizeof(FGameAssetDatabase));
		FString connectionString = default(FString);
		FString journalFileName = default(FString);
		FString collectionName = default(FString);
		OpaqueBlock87 assetFullNames = default(OpaqueBlock87);
		OpaqueBlock87 collectionAssets = default(OpaqueBlock87);
		Module1.SetFStringText(&journalFileName, args[0]);
		Module1.SetFStringText(&collectionName, args[1]);
		Module1.ListToFStringArray(new List<string>(args).GetRange(2, args.Length - 2), &assetFullNames);

		Module1.InitGameAssetDatabase(database, &connectionString, &journalFileName);
		uint created = Module1.CreateCollection(database, &collectionName, EGADCollection.Type.Static);
		uint added = Module1.AddAssetsToCollection(database, &collectionName, EGADCollection.Type.Static, &assetFullNames);
		Module1.QueryAssetsInCollection(database, &collectionName, EGADCollection.Type.Static, &collectionAssets);

		Console.WriteLine("CreateCollection: {0}, AddAssetsToCollection: {1}", created, added);
		Console.WriteLine("{0} holds {1} assets:", args[1], Module1.GetArrayCount(&collectionAssets));
		for (int index = 0; index < Module1.GetArrayCount(&collectionAssets); index++)
		{
			Console.WriteLine("  " + Module1.FStringToString(Module1.GetArrayElement(&collectionAssets, index)));
		}
		return 0;
	}
}
