/*
 * Static helpers that connect native editor code to managed services: forwarding window messages,
 * setting the shared zero and one vector registers, searching, deleting and writing files, mapping
 * drag-and-drop type codes, and reading sound lengths. Strings arrive as native character pointers
 * or FString and are turned into managed strings before use. The Swarm interface is created on the
 * first request and cached in SwarmInterfaceInstance. The handle helpers store a GCHandle's
 * pointer value in the first eight bytes of a SwarmInterfaceHandle, so AllocHandle must run before
 * SetHandleTarget, GetHandleTarget or FreeHandle.
 */
using System;
using System.Runtime.InteropServices;
  #pragma warning disable IDE1006 // Naming Styles
using System.IO;
using System.Text;

internal unsafe partial class Module1
{
	internal static long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
	{
		return SendMessageW(hWnd, Msg, wParam, lParam);
	}

	internal static void InitZeroVector()
	{
		VectorZeroRegister = MakeVectorRegister(0f, 0f, 0f, 0f);
	}

	internal static void InitOneVector()
	{
		VectorOneRegister = MakeVectorRegister(1f, 1f, 1f, 1f);
	}

	internal static unsafe void appSearchFilesCLR(char* _pDirectory, char* _pPattern, OpaqueBlock87* _rFoundFiles)
	{
		appSearchFilesCLR(_pDirectory, _pPattern, _rFoundFiles, 0u);
	}

	internal static unsafe void appDeleteFilesCLR(OpaqueBlock87* _rFilesToRemove, OpaqueBlock87* _rFilesNotDeleted)
	{
		// Each file is tried on its own. A failed delete does not stop the loop, and its FString
		// is appended to _rFilesNotDeleted so the caller learns which paths remain.
		int count = GetArrayCount(_rFilesToRemove);
		for (int i = 0; i < count; ++i)
		{
			try
			{
				File.Delete(new string(GetFStringChars(GetArrayElement(_rFilesToRemove, i))));
			}
			catch (Exception)
			{
				AddFileListItem(_rFilesNotDeleted, GetArrayElement(_rFilesToRemove, i));
			}
		}
	}

	internal static AK.SoundFrame.ISoundFrame.DnDType MapDnDType(int in_lType, int in_lCustomParam)
	{
		// Unlisted type codes fall through to DnDType_Null. Code 17 yields DnDType_AudioSample
		// only when in_lCustomParam is nonzero.
		switch (in_lType)
		{
			case 10:
			{
				return AK.SoundFrame.ISoundFrame.DnDType.DnDType_MusicTrack;
			}
			case 12:
			{
				return AK.SoundFrame.ISoundFrame.DnDType.DnDType_MusicPlaylist;
			}
			case 14:
			{
				return AK.SoundFrame.ISoundFrame.DnDType.DnDType_MusicSwitchContainer;
			}
			case 17:
			{
				if (in_lCustomParam != 0)
				{
					return AK.SoundFrame.ISoundFrame.DnDType.DnDType_AudioSample;
				}
				return AK.SoundFrame.ISoundFrame.DnDType.DnDType_Null;
			}
			case 21:
			{
				return AK.SoundFrame.ISoundFrame.DnDType.DnDType_MusicSegment;
			}
			case 40:
			{
				return AK.SoundFrame.ISoundFrame.DnDType.DnDType_AudioBus;
			}
		}
		return AK.SoundFrame.ISoundFrame.DnDType.DnDType_Null;
	}

	internal static unsafe float GetBlurbAudioLengthCLR(FString* _rAudioFilePath)
	{
		return UnrealEdCSharp.SoundInfo.GetSoundLength(new string(GetFStringChars(_rAudioFilePath)));
	}

	internal static unsafe void WriteTextFile(char* _Filename, char* _Text)
	{
		// The parameterless UTF8Encoding writes no byte order mark. WriteAllText replaces any
		// existing content, unlike AppendTextFile below.
		System.IO.File.WriteAllText(new string(_Filename), new string(_Text), new System.Text.UTF8Encoding());
	}

	internal static unsafe void AppendTextFile(char* _Filename, char* _Text)
	{
		System.IO.File.AppendAllText(new string(_Filename), new string(_Text), new System.Text.UTF8Encoding());
	}

	internal static unsafe FFilename* AssignFilename2(FFilename* target, FFilename* source)
	{
		AssignFString((FString*)target, (FString*)source);
		return target;
	}

	internal static unsafe NSwarm.FSwarmInterface* GetSwarmInterface()
	{
		// If the allocation returns null, instance stays null, the cache is left null and the next
		// call tries again.
		if (SwarmInterfaceInstance == null)
		{
			NSwarm.FSwarmInterfaceImpl* memory = (NSwarm.FSwarmInterfaceImpl*)@new(16ul);
			NSwarm.FSwarmInterfaceImpl* instance = null;
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					instance = ConstructSwarmInterfaceImpl(memory);
				}
				constructed = true;
			}
			finally
			{
				// Reached only when ConstructSwarmInterfaceImpl throws, so the raw block is freed
				// before the exception propagates.
				if (!constructed)
				{
					FreeNativeMemory(memory);
				}
			}
			SwarmInterfaceInstance = (NSwarm.FSwarmInterface*)instance;
		}
		return SwarmInterfaceInstance;
	}

	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe SwarmInterfaceHandle* AllocHandle(SwarmInterfaceHandle* handle)
	{
		// The handle starts with no target; SetHandleTarget fills it in later.
		IntPtr pointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)handle = (long)pointer;
		return handle;
	}

	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe void FreeHandle(SwarmInterfaceHandle* handle)
	{
		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(long*)handle);
		// Frees the GCHandle, then zeroes the stored value so the slot no longer refers to a freed
		// handle.
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static unsafe SwarmInterfaceHandle* SetHandleTarget(SwarmInterfaceHandle* handle, NSwarm.FSwarmInterfaceManagedImpl target)
	{
		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(long*)handle);
		gcHandle.Target = target;
		return handle;
	}

	internal static unsafe NSwarm.FSwarmInterfaceManagedImpl GetHandleTarget(SwarmInterfaceHandle* handle)
	{
		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(long*)handle);
		return (NSwarm.FSwarmInterfaceManagedImpl)gcHandle.Target;
	}
}
