// Stand-in for the MasterAudio sound package: it only holds the volumes (audio output is a device).
namespace DarkTonic.MasterAudio
{
    public class MasterAudio
    {
        public static float MasterVolumeLevel = 1f;
        public static float PlaylistMasterVolume = 1f;
    }
}
