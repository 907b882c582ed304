/*
 * Exercises the module's file jobs: deleting and searching files, writing and appending text,
 * reading a WAV's length and checking asset paths, plus the sound tool's drag type mapping. Each
 * test gets its own folder under the temp path, named by a new Guid and made with a Sub folder in
 * the constructor; Dispose, which xUnit calls after each test, deletes it with everything in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;
using Xunit;

public unsafe class FileJobTests : IDisposable
{
	private readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

	public FileJobTests()
	{
		Directory.CreateDirectory(Path.Combine(Folder, "Sub"));
	}

	public void Dispose()
	{
		Directory.Delete(Folder, true);
	}

	private string Make(string Name)
	{
		string path = Path.Combine(Folder, Name);
		File.WriteAllText(path, Name);
		return path;
	}

	[Fact]
	public void DeleteFilesReportsWhatCouldNotBeDeleted()
	{
		string first = Make("a.txt"), second = Make("b.txt"), folder = Path.Combine(Folder, "Sub");
		OpaqueBlock87 toRemove = default(OpaqueBlock87), notDeleted = default(OpaqueBlock87);
		Module1.ListToFStringArray(new List<string> { first, folder, second }, &toRemove);

		// The folder in the middle of the list is not a file; the test expects both files around
		// it to be deleted anyway and only the folder to come back in notDeleted.
		Module1.appDeleteFilesCLR(&toRemove, &notDeleted);
		Assert.False(File.Exists(first) || File.Exists(second));
		Assert.Equal(new[] { folder }, Module1.FStringArrayToList(&notDeleted));
	}

	[Fact]
	public void SearchFilesWithAndWithoutSubfolders()
	{
		string top = Make("top.wav"), inner = Make(Path.Combine("Sub", "inner.wav"));
		Make("top.txt");
		OpaqueBlock87 here = default(OpaqueBlock87), everywhere = default(OpaqueBlock87);
		fixed (char* folder = Folder, pattern = "*.wav")
		{
			Module1.appSearchFilesCLR(folder, pattern, &here);
			// The trailing 1u takes in subfolders; without it only top.wav matches, and the
			// pattern leaves top.txt out of both calls.
			Module1.appSearchFilesCLR(folder, pattern, &everywhere, 1u);
		}
		Assert.Equal(new[] { top }, Module1.FStringArrayToList(&here));
		List<string> found = Module1.FStringArrayToList(&everywhere);
		// Sorted because the search order is not checked; both paths share Folder, and Sub sorts
		// before top.wav.
		found.Sort();
		Assert.Equal(new[] { inner, top }, found);
	}

	[Fact]
	public void WriteThenAppendJoinsTheTextsWithoutByteOrderMark()
	{
		string path = Path.Combine(Folder, "log.txt");
		fixed (char* file = path, first = "Größe ", second = "fertig")
		{
			Module1.WriteTextFile(file, first);
			Module1.AppendTextFile(file, second);
		}
		// The parameterless UTF8Encoding emits no byte order mark, so the expected bytes are the
		// joined text alone, with ö and ß two bytes each.
		Assert.Equal(new System.Text.UTF8Encoding().GetBytes("Größe fertig"), File.ReadAllBytes(path));
	}

	[Fact]
	public void MapDnDTypeNeedsTheCustomParameterForSamples()
	{
		Assert.Equal(AK.SoundFrame.ISoundFrame.DnDType.DnDType_AudioSample, Module1.MapDnDType(17, 1));
		Assert.Equal(AK.SoundFrame.ISoundFrame.DnDType.DnDType_Null, Module1.MapDnDType(17, 0));
		Assert.Equal(AK.SoundFrame.ISoundFrame.DnDType.DnDType_Null, Module1.MapDnDType(11, 1));
	}

	[Fact]
	public void BlurbLengthIsTheWavLengthInSeconds()
	{
		string path = Path.Combine(Folder, "blurb.wav");
		using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(4000, 16, 1)))
		{
			// At 4000 samples a second, 16-bit and mono, one second is 8000 bytes, so 16000 bytes
			// is 2 seconds.
			writer.Write(new byte[16000], 0, 16000);
		}
		FString name = default(FString);
		Module1.SetFStringText(&name, path);
		Assert.Equal(2f, Module1.GetBlurbAudioLengthCLR(&name));
	}

	[Fact]
	public void AssetPathIsPresentAvailableOrNeither()
	{
		FString present = default(FString), available = default(FString), missingFolder = default(FString);
		Module1.SetFStringText(&present, Make("Chair.upk"));
		Module1.SetFStringText(&available, Path.Combine(Folder, "Table.upk"));
		Module1.SetFStringText(&missingFolder, Path.Combine(Folder, "Missing", "Lamp.upk"));

		// An existing file is present but not available, a missing file in an existing folder is
		// available, and a file in a missing folder is neither.
		Assert.Equal(new[] { 1u, 0u }, new[] { Module1.IsAssetPathPresent(&present), Module1.IsAssetPathAvailable(&present) });
		Assert.Equal(new[] { 0u, 1u }, new[] { Module1.IsAssetPathPresent(&available), Module1.IsAssetPathAvailable(&available) });
		Assert.Equal(new[] { 0u, 0u }, new[] { Module1.IsAssetPathPresent(&missingFolder), Module1.IsAssetPathAvailable(&missingFolder) });
	}
}
