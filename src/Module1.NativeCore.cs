using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// The native records' memory: blocks come from Marshal.AllocHGlobal, arrays grow with
/// ReAllocHGlobal and everything goes back through FreeNativeMemory.
/// </summary>
internal unsafe partial class Module1
{
	internal static VectorRegister VectorZeroRegister;
	internal static VectorRegister VectorOneRegister;

	/// <summary>
	/// What GetFStringChars hands out for an FString with no data: one NUL that is never freed.
	/// </summary>
	private static readonly char* EmptyFStringChars = (char*)Marshal.StringToHGlobalUni(string.Empty);

	[DllImport("user32.dll")]
	internal static extern long SendMessageW(HWND__* hWnd, uint Msg, ulong wParam, long lParam);

	internal static void* @new(ulong Size)
	{
		return (void*)Marshal.AllocHGlobal(new IntPtr((long)Size));
	}

	internal static void FreeNativeMemory(void* Memory)
	{
		Marshal.FreeHGlobal(new IntPtr(Memory));
	}

	internal static VectorRegister MakeVectorRegister(float X, float Y, float Z, float W)
	{
		VectorRegister result;
		result.X = X;
		result.Y = Y;
		result.Z = Z;
		result.W = W;
		return result;
	}

	/// <summary>
	/// Compares two NUL-terminated strings ignoring case: below 0, 0 or above 0, as A sorts.
	/// </summary>
	internal static int appStricmp(char* A, char* B)
	{
		for (; ; A++, B++)
		{
			int difference = char.ToUpperInvariant(*A) - char.ToUpperInvariant(*B);
			if (difference != 0 || *A == '\0')
			{
				return difference;
			}
		}
	}

	/// <summary>
	/// Frees the allocation and leaves its data pointer null.
	/// </summary>
	internal static void DestructHeapAllocator(FHeapAllocator.ForAnyElementType* Allocator)
	{
		FreeNativeMemory(Allocator->Data);
		Allocator->Data = null;
	}

	/// <summary>
	/// Makes room for at least Count elements of ElementSize bytes and returns the data, which may
	/// have moved.
	/// </summary>
	private static void* ReserveElements(void* Data, int* ArrayMax, int Count, int ElementSize)
	{
		if (Count > *ArrayMax)
		{
			int newMax = Math.Max(Count, *ArrayMax * 2);
			IntPtr size = new IntPtr((long)newMax * ElementSize);
			Data = (void*)(Data == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal(new IntPtr(Data), size));
			*ArrayMax = newMax;
		}
		return Data;
	}

	/// <summary>
	/// The characters of the string, never a null pointer.
	/// </summary>
	internal static char* GetFStringChars(FString* InFString)
	{
		return InFString->Data != null ? InFString->Data : EmptyFStringChars;
	}

	/// <summary>
	/// The number of characters, without the terminator.
	/// </summary>
	internal static int GetFStringLength(FString* InFString)
	{
		return InFString->ArrayNum > 0 ? InFString->ArrayNum - 1 : 0;
	}

	/// <summary>
	/// Stores a copy of Text and its terminator in Target.
	/// </summary>
	internal static void SetFStringText(FString* Target, string Text)
	{
		Target->Data = (char*)ReserveElements(Target->Data, &Target->ArrayMax, Text.Length + 1, sizeof(char));
		Marshal.Copy(Text.ToCharArray(), 0, new IntPtr(Target->Data), Text.Length);
		Target->Data[Text.Length] = '\0';
		Target->ArrayNum = Text.Length + 1;
	}

	internal static void AssignFString(FString* Target, FString* Source)
	{
		SetFStringText(Target, FStringToString(Source));
	}

	/// <summary>
	/// Tears the string down: frees its data and leaves it empty.
	/// </summary>
	internal static void DestructFString(FString* InFString)
	{
		DestructHeapAllocator((FHeapAllocator.ForAnyElementType*)InFString);
		InFString->ArrayNum = 0;
		InFString->ArrayMax = 0;
	}

	internal static void DestructFStringNoInit(FStringNoInit* InFString)
	{
		DestructFString((FString*)InFString);
	}

	internal static int GetArrayCount(OpaqueBlock87* Array)
	{
		return Array->ArrayNum;
	}

	internal static FString* GetArrayElement(OpaqueBlock87* Array, int Index)
	{
		return Array->Data + Index;
	}

	private static void AddArrayElement(OpaqueBlock87* Array, string Text)
	{
		Array->Data = (FString*)ReserveElements(Array->Data, &Array->ArrayMax, Array->ArrayNum + 1, sizeof(FString));
		FString* element = Array->Data + Array->ArrayNum;
		*element = default(FString);
		SetFStringText(element, Text);
		Array->ArrayNum++;
	}

	/// <summary>
	/// Appends a copy of Item; Item may be an element of the same array.
	/// </summary>
	internal static void AddFileListItem(OpaqueBlock87* Array, FString* Item)
	{
		AddArrayElement(Array, FStringToString(Item));
	}

	internal static void ListToFStringArray(List<string> InStrings, OpaqueBlock87* OutFStrings)
	{
		foreach (string text in InStrings)
		{
			AddArrayElement(OutFStrings, text);
		}
	}

	/// <summary>
	/// Tears down each element, then frees the array's data and leaves it empty.
	/// </summary>
	internal static void DestructOpaqueBlock(OpaqueBlock87* Array)
	{
		for (int index = 0; index < Array->ArrayNum; index++)
		{
			DestructFString(Array->Data + index);
		}
		DestructHeapAllocator((FHeapAllocator.ForAnyElementType*)Array);
		Array->ArrayNum = 0;
		Array->ArrayMax = 0;
	}

	/// <summary>
	/// Makes room for Count bytes in all, without adding any.
	/// </summary>
	internal static void ReservePayload(YokeBlock* Payload, int Count)
	{
		Payload->Data = (byte*)ReserveElements(Payload->Data, &Payload->ArrayMax, Count, sizeof(byte));
	}

	/// <summary>
	/// Adds Count bytes, left as they are, and returns the index of the first.
	/// </summary>
	internal static int AddPayloadBytes(YokeBlock* Payload, int Count)
	{
		int index = Payload->ArrayNum;
		ReservePayload(Payload, index + Count);
		Payload->ArrayNum = index + Count;
		return index;
	}

	internal static byte* GetPayloadData(YokeBlock* Payload)
	{
		return Payload->Data;
	}

	internal static byte* GetPayloadElement(YokeBlock* Payload, int Index)
	{
		if (Index < 0 || Index >= Payload->ArrayNum)
		{
			throw new IndexOutOfRangeException(string.Format("Payload index {0} is outside its {1} bytes", Index, Payload->ArrayNum));
		}
		return Payload->Data + Index;
	}
}
