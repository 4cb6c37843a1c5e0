// Stand-in for the sound output device the player's graph ends in (the audio renderer on the sound
// card). This machine has no sound device, so the sink takes the samples it is given and plays nothing.
public sealed class SoundSink
{
	/// <summary>Takes nCount bytes of samples from abSamples; nothing is heard.</summary>
	public void Write(byte[] abSamples, int nCount)
	{
	}
}
