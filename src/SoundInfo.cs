using NAudio.Wave;

namespace UnrealEdCSharp
{
	/// <summary>
	/// Facts about sound files that the editor shows.
	/// </summary>
	internal static class SoundInfo
	{
		/// <summary>
		/// The length of a WAV file in seconds.
		/// </summary>
		public static float GetSoundLength(string SoundFileName)
		{
			using (WaveFileReader reader = new WaveFileReader(SoundFileName))
			{
				return (float)reader.TotalTime.TotalSeconds;
			}
		}
	}
}
