// A stand-in for the sound tool's SDK, which no package registry serves: only the drag-and-drop
// types that the module maps the tool's object types to.

namespace AK.SoundFrame
{
	internal interface ISoundFrame
	{
		/// <summary>
		/// The kinds of object that can be dragged out of the sound tool.
		/// </summary>
		enum DnDType
		{
			DnDType_Null,
			DnDType_MusicTrack,
			DnDType_MusicPlaylist,
			DnDType_MusicSwitchContainer,
			DnDType_AudioSample,
			DnDType_MusicSegment,
			DnDType_AudioBus
		}
	}
}
