/*
 * Checks the module's native core helpers: strings and string arrays moving between native blocks
 * and managed lists, case-blind comparison, swapping the objects behind GC handle slots, the zero
 * and one vector registers, and bounds on payload bytes.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class NativeCoreTests
{
	[Fact]
	public void StringsAndArraysCrossBetweenNativeAndManaged()
	{
		OpaqueBlock87 array = default(OpaqueBlock87);
		Module1.ListToFStringArray(new List<string> { "Chair", "", "Table" }, &array);
		Assert.Equal(new[] { "Chair", "", "Table" }, Module1.FStringArrayToList(&array));

		FFilename target = default(FFilename);
		// The filename is copied from the third element before the array is torn down and still
		// reads Table afterwards, so target holds its own text; the destructed array reports 0
		// elements.
		Module1.AssignFilename(&target, (FFilename*)Module1.GetArrayElement(&array, 2));
		Module1.DestructOpaqueBlock(&array);
		Assert.Equal("Table", Module1.FStringToString((FString*)&target));
		Assert.Equal(0, Module1.GetArrayCount(&array));
	}

	[Fact]
	public void CompareFStringsIgnoresCase()
	{
		FString lower = default(FString), upper = default(FString), longer = default(FString);
		Module1.SetFStringText(&lower, "props.chair");
		Module1.SetFStringText(&upper, "PROPS.Chair");
		Module1.SetFStringText(&longer, "Props.Chairs");
		Assert.Equal(0, Module1.CompareFStrings(&lower, &upper));
		// Equal up to case gives 0; props.chair is a prefix of Props.Chairs, so the shorter one
		// sorts first.
		Assert.True(Module1.CompareFStrings(&lower, &longer) < 0);
		Assert.True(Module1.CompareFStrings(&longer, &upper) > 0);
	}

	[Fact]
	public void DisposingSwapStoresKeepsAndEmpties()
	{
		MMeshPaintWindow first = new MMeshPaintWindow(), second = new MMeshPaintWindow();
		MeshPaintHandle slot;
		Module1.AllocMeshPaintHandle(&slot, first);
		Module1.AssignMeshPaintHandle(&slot, second);
		Assert.Same(second, Module1.GetMeshPaintWindow(&slot));
		// Assigning the object a slot already holds keeps it there, and assigning null leaves the
		// slot with no target.
		Module1.AssignMeshPaintHandle(&slot, second);
		Assert.Same(second, Module1.GetMeshPaintWindow(&slot));
		Module1.AssignMeshPaintHandle(&slot, null);
		Assert.False(Module1.HasMeshPaintTarget(&slot));

		Dictionary<string, int> replacement = new Dictionary<string, int>();
		DictionaryGCHandleSlot dictionarySlot;
		Module1.AllocDictionaryHandle(&dictionarySlot, new Dictionary<string, int>());
		Module1.AssignDictionaryHandle(&dictionarySlot, replacement);
		Assert.Same(replacement, Module1.GetDictionaryFromHandle(&dictionarySlot));
	}

	[Fact]
	public void FreeColorPickerHandleZeroesTheSlot()
	{
		ColorPickerGCHandleSlot slot;
		Module1.AllocColorPickerHandle(&slot, new MColorPickerPanel());
		Module1.FreeColorPickerHandle(&slot);
		Assert.Equal(0L, slot.Handle);
	}

	[Fact]
	public void VectorRegistersHoldZeroAndOne()
	{
		Module1.InitZeroVector();
		Module1.InitOneVector();
		Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { Module1.VectorZeroRegister.X, Module1.VectorZeroRegister.Y, Module1.VectorZeroRegister.Z, Module1.VectorZeroRegister.W });
		Assert.Equal(new[] { 1f, 1f, 1f, 1f }, new[] { Module1.VectorOneRegister.X, Module1.VectorOneRegister.Y, Module1.VectorOneRegister.Z, Module1.VectorOneRegister.W });
	}

	[Fact]
	public void PayloadElementOutsideTheBytesThrows()
	{
		YokeBlock payload = default(YokeBlock);
		Module1.AddPayloadBytes(&payload, 2);
		*Module1.GetPayloadElement(&payload, 1) = 7;
		Assert.Equal(7, Module1.GetPayloadData(&payload)[1]);
		YokeBlock* added = &payload;
		// After AddPayloadBytes(2) only indices 0 and 1 exist, so index 2 throws. The address goes
		// through the added local because a lambda cannot use the address of a local it captures.
		Assert.Throws<System.IndexOutOfRangeException>(() => Module1.GetPayloadElement(added, 2));
	}
}
