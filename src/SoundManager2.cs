/*
 * A second SoundManager on the same object, with its own set of clips.
 */
public class SoundManager2 : SoundManager
{
}
