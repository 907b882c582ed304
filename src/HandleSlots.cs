/// <summary>
/// The slots that native records keep managed objects in: each is the 8-byte value of a GCHandle,
/// which Module1 reads and writes through *(long*). 0 means no handle.
/// </summary>
internal struct GCHandleSlot
{
	public long Handle;
}

internal struct FrameGCHandleSlot
{
	public long Handle;
}

internal struct FileNotificationHandle
{
	public long Handle;
}

internal struct ColorPickerGCHandleSlot
{
	public long Handle;
}

internal struct MeshPaintHandle
{
	public long Handle;
}

internal struct MeshPaintTargetHandle
{
	public long Handle;
}

internal struct LightmapRatioHandle
{
	public long Handle;
}

internal struct LightmapRatioTargetHandle
{
	public long Handle;
}

internal struct DictionaryGCHandleSlot
{
	public long Handle;
}

internal struct DictionaryHandle
{
	public long Handle;
}

internal struct StartPageHandle
{
	public long Handle;
}

internal struct RecordPanelHandle
{
	public long Handle;
}

internal struct DirectorPanelHandle
{
	public long Handle;
}

internal struct JournalClientGCHandleSlot
{
	public long Handle;
}

internal struct JournalClientSlot
{
	public long Handle;
}

internal struct JournalFileGCHandleSlot
{
	public long Handle;
}

internal struct JournalFileSlot
{
	public long Handle;
}

internal struct SwarmInterfaceHandle
{
	public long Handle;
}
