/*
 * Lets native memory hold references to managed objects by storing a GCHandle's IntPtr as a 64-bit
 * value in the first eight bytes of a native slot. The helpers then read, retarget or release that
 * handle. Alloc functions write a new handle into a slot, Set and Copy functions change what an
 * existing handle points to, and Get/Read/Has functions cast or test its Target. The Replace
 * functions dispose the old target before storing a new one, and Free releases the handle and
 * zeroes the slot. The Delete and Dispose functions run a native destructor on reinterpreted
 * memory, and the ReadWmi functions fetch typed WMI properties, reporting failures into a
 * caller-supplied string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.VisualC;
using msclr;

internal partial class Module1
{
	/// <summary>
	/// Releases the handle stored in the slot, then writes zero so the slot no longer holds the
	/// freed value. Any later accessor on that slot fails, because converting IntPtr.Zero to a
	/// GCHandle throws InvalidOperationException, so each slot must be freed exactly once and not
	/// used afterwards.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeColorPickerHandle(ColorPickerGCHandleSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Points the slot's existing handle at a new panel without disposing the previous one. The
	/// slot must already hold an allocated handle; this does not allocate one.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe ColorPickerGCHandleSlot* SetColorPickerTarget(ColorPickerGCHandleSlot* handle, MColorPickerPanel target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	/// <summary>
	/// Reads the panel from the source slot's handle and stores it as the target of this slot's own
	/// handle. When the two slots hold different handles, both end up referring to the same panel,
	/// and freeing one handle leaves the other valid.
	/// </summary>
	internal static unsafe ColorPickerGCHandleSlot* CopyColorPickerTarget(ColorPickerGCHandleSlot* handle, ColorPickerGCHandleSlot* source)
	{
		IntPtr value = new IntPtr(*(long*)source);
		GCHandle gCHandle = (GCHandle)value;
		MColorPickerPanel mColorPickerPanel = (MColorPickerPanel)gCHandle.Target;
		value = new IntPtr(*(long*)handle);
		gCHandle = (GCHandle)value;
		gCHandle.Target = mColorPickerPanel;
		return handle;
	}

	/// <summary>
	/// Casts the handle's target back to the panel type: a null target gives null, and a target of
	/// any other type throws InvalidCastException.
	/// </summary>
	internal static unsafe MColorPickerPanel GetColorPickerPanel(ColorPickerGCHandleSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MColorPickerPanel)gCHandle.Target;
	}

	/// <summary>
	/// Returns the same value as GetColorPickerPanel by the same decode-and-cast path.
	/// </summary>
	internal static unsafe MColorPickerPanel ReadColorPickerPanel(ColorPickerGCHandleSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MColorPickerPanel)gCHandle.Target;
	}

	/// <summary>
	/// Allocates a fresh Normal handle to the window and overwrites the slot with it, whatever the
	/// slot held before. The window stays reachable until that handle is freed.
	/// </summary>
	internal static unsafe MeshPaintHandle* AllocMeshPaintHandle(MeshPaintHandle* handle, MMeshPaintWindow _ptr)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(_ptr);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	/// <summary>
	/// Goes through ReplaceMeshPaintTarget rather than setting Target directly, so a different
	/// window already in the slot is disposed first.
	/// </summary>
	internal static unsafe MeshPaintHandle* AssignMeshPaintHandle(MeshPaintHandle* handle, MMeshPaintWindow _right)
	{
		ReplaceMeshPaintTarget(handle, _right);
		return handle;
	}

	/// <summary>
	/// Requires a non-zero slot; a null target comes back as null.
	/// </summary>
	internal static unsafe MMeshPaintWindow GetMeshPaintWindow(MeshPaintHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MMeshPaintWindow)gCHandle.Target;
	}

	internal static unsafe MMeshPaintWindow ReadMeshPaintWindow(MeshPaintHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MMeshPaintWindow)gCHandle.Target;
	}

	/// <summary>
	/// Swaps the slot's target and disposes the object it replaces. For example, if the slot holds
	/// window A and B is passed, A.Dispose() runs and then the slot targets B. If A is passed
	/// again, nothing happens. If null is passed, A is disposed and the handle stays allocated with
	/// a null target.
	/// </summary>
	internal static unsafe void ReplaceMeshPaintTarget(MeshPaintHandle* handle, MMeshPaintWindow _new_ptr)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		// Target is typed object, so this is a reference comparison; the early exit keeps the
		// object from being disposed while it is still the one being kept.
		if (gCHandle.Target != _new_ptr)
		{
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			if (gCHandle.Target != null)
			{
				value = new IntPtr(*(long*)handle);
				gCHandle = (GCHandle)value;
				// A cast rather than an as-test, so a non-null old target must implement
				// IDisposable or the cast throws before the new target is stored.
				IDisposable disposable = (IDisposable)gCHandle.Target;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// Runs after any disposal, so the old object is already disposed by the time the slot
			// stops referring to it.
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			gCHandle.Target = _new_ptr;
		}
	}

	/// <summary>
	/// Allocates a handle with a null target, so the slot is valid for Set and Get before any
	/// control exists; Get returns null until a Set runs.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe StartPageHandle* AllocStartPageHandle(StartPageHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	/// <summary>
	/// Same release-and-zero rule as the other Free functions: after this the slot must be
	/// reallocated before any accessor is used.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeStartPageHandle(StartPageHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Replaces the target directly; the previous control, if any, is not disposed here.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe StartPageHandle* SetStartPageControl(StartPageHandle* handle, MStartPageControl target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	/// <summary>
	/// Requires a slot filled by AllocStartPageHandle and not yet freed.
	/// </summary>
	internal static unsafe MStartPageControl GetStartPageControl(StartPageHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MStartPageControl)gCHandle.Target;
	}

	internal static unsafe MStartPageControl ReadStartPageControl(StartPageHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MStartPageControl)gCHandle.Target;
	}

	/// <summary>
	/// Same as AllocMeshPaintHandle: a new handle overwrites the slot without releasing any earlier
	/// one.
	/// </summary>
	internal static unsafe LightmapRatioHandle* AllocLightmapRatioHandle(LightmapRatioHandle* handle, MLightmapResRatioWindow _ptr)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(_ptr);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	/// <summary>
	/// Routes through the Replace function, so an existing, different window is disposed before the
	/// new one is stored.
	/// </summary>
	internal static unsafe LightmapRatioHandle* AssignLightmapRatioHandle(LightmapRatioHandle* handle, MLightmapResRatioWindow _right)
	{
		ReplaceLightmapRatioTarget(handle, _right);
		return handle;
	}

	internal static unsafe MLightmapResRatioWindow GetLightmapRatioWindow(LightmapRatioHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MLightmapResRatioWindow)gCHandle.Target;
	}

	internal static unsafe MLightmapResRatioWindow ReadLightmapRatioWindow(LightmapRatioHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MLightmapResRatioWindow)gCHandle.Target;
	}

	/// <summary>
	/// Same disposal rule as ReplaceMeshPaintTarget: same reference means no change, and a
	/// different non-null old target must be IDisposable and is disposed before the new target
	/// (possibly null) is stored.
	/// </summary>
	internal static unsafe void ReplaceLightmapRatioTarget(LightmapRatioHandle* handle, MLightmapResRatioWindow _new_ptr)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		if (gCHandle.Target != _new_ptr)
		{
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			if (gCHandle.Target != null)
			{
				value = new IntPtr(*(long*)handle);
				gCHandle = (GCHandle)value;
				IDisposable disposable = (IDisposable)gCHandle.Target;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			gCHandle.Target = _new_ptr;
		}
	}

	/// <summary>
	/// Starts the slot with a null-target handle, as AllocStartPageHandle does, so
	/// SetDirectorPanelHelper can fill it later.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe DirectorPanelHandle* AllocDirectorPanelHandle(DirectorPanelHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeDirectorPanelHandle(DirectorPanelHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Retargets without disposing the previous helper.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe DirectorPanelHandle* SetDirectorPanelHelper(DirectorPanelHandle* handle, MatineeWindows.MDirectorPanelHelper target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	internal static unsafe MatineeWindows.MDirectorPanelHelper GetDirectorPanelHelper(DirectorPanelHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MatineeWindows.MDirectorPanelHelper)gCHandle.Target;
	}

	internal static unsafe MatineeWindows.MDirectorPanelHelper ReadDirectorPanelHelper(DirectorPanelHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MatineeWindows.MDirectorPanelHelper)gCHandle.Target;
	}

	/// <summary>
	/// Null-target allocation; a later SetRecordPanelHelper supplies the helper.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe RecordPanelHandle* AllocRecordPanelHandle(RecordPanelHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeRecordPanelHandle(RecordPanelHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe RecordPanelHandle* SetRecordPanelHelper(RecordPanelHandle* handle, MatineeWindows.MRecordPanelHelper target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	internal static unsafe MatineeWindows.MRecordPanelHelper GetRecordPanelHelper(RecordPanelHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MatineeWindows.MRecordPanelHelper)gCHandle.Target;
	}

	internal static unsafe MatineeWindows.MRecordPanelHelper ReadRecordPanelHelper(RecordPanelHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MatineeWindows.MRecordPanelHelper)gCHandle.Target;
	}

	/// <summary>
	/// Allocates with a null target; AllocFileNotificationHandleFor is the variant that supplies
	/// the wrapper at allocation time.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe FileNotificationHandle* AllocFileNotificationHandle(FileNotificationHandle* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	/// <summary>
	/// Writes a new handle already pointing at the wrapper, with no separate Set step needed.
	/// </summary>
	internal static unsafe FileNotificationHandle* AllocFileNotificationHandleFor(FileNotificationHandle* handle, MFileSystemNotificationWrapper target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeFileNotificationHandle(FileNotificationHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe FileNotificationHandle* SetFileNotificationWrapper(FileNotificationHandle* handle, MFileSystemNotificationWrapper target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	/// <summary>
	/// Copies the wrapper reference from the source slot into this slot's existing handle; the
	/// source handle is left unchanged.
	/// </summary>
	internal static unsafe FileNotificationHandle* CopyFileNotificationWrapper(FileNotificationHandle* handle, FileNotificationHandle* source)
	{
		IntPtr value = new IntPtr(*(long*)source);
		GCHandle gCHandle = (GCHandle)value;
		MFileSystemNotificationWrapper mFileSystemNotificationWrapper = (MFileSystemNotificationWrapper)gCHandle.Target;
		value = new IntPtr(*(long*)handle);
		gCHandle = (GCHandle)value;
		gCHandle.Target = mFileSystemNotificationWrapper;
		return handle;
	}

	internal static unsafe MFileSystemNotificationWrapper GetFileNotificationWrapper(FileNotificationHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MFileSystemNotificationWrapper)gCHandle.Target;
	}

	internal static unsafe MFileSystemNotificationWrapper ReadFileNotificationWrapper(FileNotificationHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MFileSystemNotificationWrapper)gCHandle.Target;
	}

	/// <summary>
	/// Runs the NativeContainerCRecord destructor on this memory by reinterpreting the pointer; the
	/// memory itself is not released.
	/// </summary>
	internal static unsafe void DisposePtNative(PtNative* handle)
	{
		DestructNativeContainerCRecord((NativeContainerC.NativeContainerCRecord*)handle);
	}

	/// <summary>
	/// Destroys the object and frees its memory only when bit 0 of flags is set. For example, flags
	/// = 1 gives destruct then free, and flags = 0 gives destruct only, leaving the storage to the
	/// caller. The original pointer is returned either way, and after a free it must not be
	/// dereferenced.
	/// </summary>
	internal static unsafe void* DeleteFsObject(SizedIntBlock45* handle, uint flags)
	{
		DestructSizedIntBlock45(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// Same destruct-then-optionally-free rule as DeleteFsObject, keyed on bit 0 of flags.
	/// </summary>
	internal static unsafe void* DeleteFtObject(SizedIntBlock33* handle, uint flags)
	{
		DestructSizedIntBlock33(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// The CabNative destructor is run on this record through a pointer cast; bit 0 of flags then
	/// decides whether the memory is freed.
	/// </summary>
	internal static unsafe void* DeleteFuObject(NativeRecord79* handle, uint flags)
	{
		DestructCabNative((CabNative*)handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// Uses the BztNative destructor on the reinterpreted record, then frees when bit 0 of flags is
	/// set.
	/// </summary>
	internal static unsafe void* DeleteFvObject(NativeRecord78* handle, uint flags)
	{
		DestructBztNative((BztNative*)handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	internal static unsafe void* DeleteFwObject(FwNative* handle, uint flags)
	{
		DestructFwNative(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	internal static unsafe void* DeleteFxObject(NativeRecord88A* handle, uint flags)
	{
		DestructNativeRecord88A(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	internal static unsafe void* DeleteGaObject(SizedIntBlock70* handle, uint flags)
	{
		DestructSizedIntBlock70(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// The following Dispose functions only run a destructor on reinterpreted memory and never free
	/// it. Each one hands its record to either the BztNative or the CabNative destructor.
	/// </summary>
	internal static unsafe void DisposeBnzNative(NativeRecord642* handle)
	{
		DestructBztNative((BztNative*)handle);
	}

	internal static unsafe void DisposeBoaNative(NativeRecord652* handle)
	{
		DestructCabNative((CabNative*)handle);
	}

	internal static unsafe void DisposeFuNative(NativeRecord79* handle)
	{
		DestructCabNative((CabNative*)handle);
	}

	internal static unsafe void DisposeFvNative(NativeRecord78* handle)
	{
		DestructBztNative((BztNative*)handle);
	}

	internal static unsafe void DisposeBmpNative(BmpNative* handle)
	{
		DestructBztNative((BztNative*)handle);
	}

	internal static unsafe void DisposeBmsNative(BmsNative* handle)
	{
		DestructCabNative((CabNative*)handle);
	}

	/// <summary>
	/// Goes through ReplaceDictionaryTarget, which skips disposal for targets that are not
	/// IDisposable.
	/// </summary>
	internal static unsafe DictionaryGCHandleSlot* SetDictionaryHandle(DictionaryGCHandleSlot* handle, Dictionary<string, int> _right)
	{
		ReplaceDictionaryTarget(handle, _right);
		return handle;
	}

	/// <summary>
	/// Reports whether the handle currently targets an object; the result is marshaled as a single
	/// byte. The slot must still hold a live handle.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasDictionaryTarget(DictionaryGCHandleSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return gCHandle.Target != null;
	}

	/// <summary>
	/// Fills a DictionaryHandle slot, a distinct slot type from DictionaryGCHandleSlot with its own
	/// Alloc, Free and Set functions.
	/// </summary>
	internal static unsafe DictionaryHandle* AllocDictionaryHandle(DictionaryHandle* handle, Dictionary<string, int> target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeDictionaryHandle(DictionaryHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	internal static unsafe Dictionary<string, int> GetDictionaryTarget(DictionaryHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (Dictionary<string, int>)gCHandle.Target;
	}

	/// <summary>
	/// Routes through ReplaceJournalClientTarget, so a different existing client is disposed before
	/// the new one is stored.
	/// </summary>
	internal static unsafe JournalClientGCHandleSlot* SetJournalClientHandle(JournalClientGCHandleSlot* handle, MGameAssetJournalClient _right)
	{
		ReplaceJournalClientTarget(handle, _right);
		return handle;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasJournalClientTarget(JournalClientGCHandleSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return gCHandle.Target != null;
	}

	/// <summary>
	/// Allocates a new handle to the client in a JournalClientSlot, overwriting the slot's previous
	/// contents.
	/// </summary>
	internal static unsafe JournalClientSlot* AllocJournalClientHandle(JournalClientSlot* handle, MGameAssetJournalClient target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeJournalClientHandle(JournalClientSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	internal static unsafe MGameAssetJournalClient GetJournalClient(JournalClientSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MGameAssetJournalClient)gCHandle.Target;
	}

	/// <summary>
	/// Same replace-with-disposal path as SetJournalClientHandle, applied to journal files.
	/// </summary>
	internal static unsafe JournalFileGCHandleSlot* SetJournalFileHandle(JournalFileGCHandleSlot* handle, MGameAssetJournalFile _right)
	{
		ReplaceJournalFileTarget(handle, _right);
		return handle;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasJournalFileTarget(JournalFileGCHandleSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return gCHandle.Target != null;
	}

	/// <summary>
	/// New handle to the file, written over whatever the slot held.
	/// </summary>
	internal static unsafe JournalFileSlot* AllocJournalFileHandle(JournalFileSlot* handle, MGameAssetJournalFile target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeJournalFileHandle(JournalFileSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	internal static unsafe MGameAssetJournalFile GetJournalFile(JournalFileSlot* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MGameAssetJournalFile)gCHandle.Target;
	}

	/// <summary>
	/// Same effect as AssignMeshPaintHandle: both go through ReplaceMeshPaintTarget.
	/// </summary>
	internal static unsafe MeshPaintHandle* SetMeshPaintHandle(MeshPaintHandle* handle, MMeshPaintWindow _right)
	{
		ReplaceMeshPaintTarget(handle, _right);
		return handle;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMeshPaintTarget(MeshPaintHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return gCHandle.Target != null;
	}

	/// <summary>
	/// MeshPaintTargetHandle slots use plain Alloc/Set/Free with no disposal, unlike
	/// MeshPaintHandle slots, which dispose on replace.
	/// </summary>
	internal static unsafe MeshPaintTargetHandle* AllocMeshPaintTargetHandle(MeshPaintTargetHandle* handle, MMeshPaintWindow target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeMeshPaintTargetHandle(MeshPaintTargetHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Retargets directly; the old window is not disposed.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe MeshPaintTargetHandle* SetMeshPaintTargetHandle(MeshPaintTargetHandle* handle, MMeshPaintWindow target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	internal static unsafe MMeshPaintWindow GetMeshPaintTarget(MeshPaintTargetHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MMeshPaintWindow)gCHandle.Target;
	}

	/// <summary>
	/// Same as AssignLightmapRatioHandle, going through ReplaceLightmapRatioTarget.
	/// </summary>
	internal static unsafe LightmapRatioHandle* SetLightmapRatioHandle(LightmapRatioHandle* handle, MLightmapResRatioWindow _right)
	{
		ReplaceLightmapRatioTarget(handle, _right);
		return handle;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasLightmapRatioTarget(LightmapRatioHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return gCHandle.Target != null;
	}

	/// <summary>
	/// Plain allocation for the non-disposing LightmapRatioTargetHandle slot type.
	/// </summary>
	internal static unsafe LightmapRatioTargetHandle* AllocLightmapRatioTargetHandle(LightmapRatioTargetHandle* handle, MLightmapResRatioWindow target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)handle = (long)intPtr;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeLightmapRatioTargetHandle(LightmapRatioTargetHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe LightmapRatioTargetHandle* SetLightmapRatioTargetHandle(LightmapRatioTargetHandle* handle, MLightmapResRatioWindow target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	internal static unsafe MLightmapResRatioWindow GetLightmapRatioTarget(LightmapRatioTargetHandle* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (MLightmapResRatioWindow)gCHandle.Target;
	}

	/// <summary>
	/// Destroys an FString and frees its memory when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DeleteFStringObject(FString* handle, uint flags)
	{
		DestructFString(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// Both heap-allocator Dispose functions run the ForAnyElementType destructor on the
	/// reinterpreted nested allocator.
	/// </summary>
	internal static unsafe void DisposeHeapAllocatorIm(FHeapAllocator.HeapAllocatorImNested* handle)
	{
		DestructHeapAllocator((FHeapAllocator.ForAnyElementType*)handle);
	}

	internal static unsafe void DisposeHeapAllocatorIo(FHeapAllocator.HeapAllocatorIoNested* handle)
	{
		DestructHeapAllocator((FHeapAllocator.ForAnyElementType*)handle);
	}

	/// <summary>
	/// Runs the FStringNoInit destructor at the start of the record, then frees the record when bit
	/// 0 of flags is set.
	/// </summary>
	internal static unsafe void* DeleteDebugNavCostObject(FDebugNavCost* handle, uint flags)
	{
		DestructFStringNoInit((FStringNoInit*)handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	internal static unsafe void* DeleteBttObject(WispBlock* handle, uint flags)
	{
		DestructWispBlock(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// Same flow as the other Replace functions, except the old target is tested with as rather
	/// than cast.
	/// </summary>
	internal static unsafe void ReplaceDictionaryTarget(DictionaryGCHandleSlot* handle, Dictionary<string, int> _new_ptr)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		if (gCHandle.Target != _new_ptr)
		{
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			if (gCHandle.Target != null)
			{
				value = new IntPtr(*(long*)handle);
				gCHandle = (GCHandle)value;
				// Using as means a target that is not IDisposable yields null and is simply
				// dropped from the handle. A Dictionary<string, int> does not implement
				// IDisposable, so the old dictionary is never disposed here.
				IDisposable disposable = gCHandle.Target as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			gCHandle.Target = _new_ptr;
		}
	}

	internal static unsafe void ReplaceJournalClientTarget(JournalClientGCHandleSlot* handle, MGameAssetJournalClient _new_ptr)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		if (gCHandle.Target != _new_ptr)
		{
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			if (gCHandle.Target != null)
			{
				value = new IntPtr(*(long*)handle);
				gCHandle = (GCHandle)value;
				IDisposable disposable = (IDisposable)gCHandle.Target;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			gCHandle.Target = _new_ptr;
		}
	}

	internal static unsafe void ReplaceJournalFileTarget(JournalFileGCHandleSlot* handle, MGameAssetJournalFile _new_ptr)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		if (gCHandle.Target != _new_ptr)
		{
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			if (gCHandle.Target != null)
			{
				value = new IntPtr(*(long*)handle);
				gCHandle = (GCHandle)value;
				IDisposable disposable = (IDisposable)gCHandle.Target;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			value = new IntPtr(*(long*)handle);
			gCHandle = (GCHandle)value;
			gCHandle.Target = _new_ptr;
		}
	}

	/// <summary>
	/// Treats the element's memory as an FString for destruction, then frees it when bit 0 of flags
	/// is set.
	/// </summary>
	internal static unsafe void* DeleteFElementObject(bfa.FElement* handle, uint flags)
	{
		DestructFString((FString*)handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// Direct retarget of a DictionaryHandle slot, with no disposal of the old dictionary.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe DictionaryHandle* SetDictionaryTargetHandle(DictionaryHandle* handle, Dictionary<string, int> target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	/// <summary>
	/// Direct retarget with no disposal, in contrast to SetJournalClientHandle, which disposes
	/// through Replace.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe JournalClientSlot* SetJournalClientTargetHandle(JournalClientSlot* handle, MGameAssetJournalClient target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe JournalFileSlot* SetJournalFileTargetHandle(JournalFileSlot* handle, MGameAssetJournalFile target)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	/// <summary>
	/// Destroys the revision info record and frees it only when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DeleteRevisionInfoObject(FSourceControl.FSourceControlFileRevisionInfo* handle, uint flags)
	{
		DestructFileRevisionInfo(handle);
		if ((flags & 1) != 0)
		{
			FreeNativeMemory(handle);
		}
		return handle;
	}

	/// <summary>
	/// Returns the property as a string, or null on failure. When ErrStr is not null, a message is
	/// appended to it; passing null suppresses reporting.
	/// </summary>
	internal static string ReadWmiString(ManagementObject Obj, string Property, ref string ErrStr)
	{
		try
		{
			// An unknown property name makes GetPropertyValue throw, which lands in the catch,
			// while an existing property whose value is null takes the not-found branch below.
			object propertyValue = Obj.GetPropertyValue(Property);
			if (propertyValue != null)
			{
				// An unboxing cast, so a non-string value throws and is reported by the catch
				// instead of being converted.
				return (string)propertyValue;
			}
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' not found. \n\n";
			}
		}
		catch (Exception ex)
		{
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' threw exception. " + ex.ToString() + "\n\n";
			}
		}
		return null;
	}

	/// <summary>
	/// Returns 0 on failure, so a caller can tell a real 0 from a failure only through ErrStr.
	/// </summary>
	internal static ulong ReadWmiUInt64(ManagementObject Obj, string Property, ref string ErrStr)
	{
		try
		{
			object propertyValue = Obj.GetPropertyValue(Property);
			if (propertyValue != null)
			{
				// Unboxing needs the exact boxed type: a property stored as a boxed uint, such as
				// 42u, throws InvalidCastException here. The catch then appends a message and the
				// method returns 0 rather than 42.
				return (ulong)propertyValue;
			}
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' not found. \n\n";
			}
		}
		catch (Exception ex)
		{
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' threw exception. " + ex.ToString() + "\n\n";
			}
		}
		return 0uL;
	}

	/// <summary>
	/// Same pattern for 16-bit properties; a value boxed as any type other than ushort ends in the
	/// catch and returns 0.
	/// </summary>
	internal static ushort ReadWmiUInt16(ManagementObject Obj, string Property, ref string ErrStr)
	{
		try
		{
			object propertyValue = Obj.GetPropertyValue(Property);
			if (propertyValue != null)
			{
				return (ushort)propertyValue;
			}
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' not found. \n\n";
			}
		}
		catch (Exception ex)
		{
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' threw exception. " + ex.ToString() + "\n\n";
			}
		}
		return 0;
	}

	/// <summary>
	/// Same pattern for 32-bit properties, returning 0u when the property is missing, null or of
	/// another boxed type.
	/// </summary>
	internal static uint ReadWmiUInt32(ManagementObject Obj, string Property, ref string ErrStr)
	{
		try
		{
			object propertyValue = Obj.GetPropertyValue(Property);
			if (propertyValue != null)
			{
				return (uint)propertyValue;
			}
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' not found. \n\n";
			}
		}
		catch (Exception ex)
		{
			if (ErrStr != null)
			{
				ErrStr = ErrStr + "WMI property '" + Property + "' threw exception. " + ex.ToString() + "\n\n";
			}
		}
		return 0u;
	}

	/// <summary>
	/// Assigns source to handle by treating both as OpaqueBlock35, and returns handle so the result
	/// can be used like an assignment expression.
	/// </summary>
	[SpecialName]
	internal static unsafe IntHolder50* AssignWv(IntHolder50* handle, IntHolder50* source)
	{
		AssignOpaqueBlock35((OpaqueBlock35*)handle, (OpaqueBlock35*)source);
		return handle;
	}
}
