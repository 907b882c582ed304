/// <summary>
/// The native heap allocator that the editor's containers keep their data in.
/// </summary>
internal static class FHeapAllocator
{
	/// <summary>
	/// The allocation itself: the data pointer at the head of every container.
	/// </summary>
	internal unsafe struct ForAnyElementType
	{
		public void* Data;
	}

	internal struct HeapAllocatorImNested
	{
		public ForAnyElementType Allocator;
	}

	internal struct HeapAllocatorIoNested
	{
		public ForAnyElementType Allocator;
	}
}
