// Stand-in of Mono.Android's Android.Media: the audio manager's stream volumes (kept by the device) and
// the default ringtone's uri.
using System;
using System.Collections.Generic;

namespace Android.Media
{
    public enum Stream
    {
        VoiceCall = 0,
        System = 1,
        Ring = 2,
        Music = 3,
        Alarm = 4,
        Notification = 5
    }

    [Flags]
    public enum VolumeNotificationFlags
    {
        ShowUi = 1,
        PlaySound = 4
    }

    public class AudioManager : Java.Lang.Object
    {
        readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int>();

        public int GetStreamMaxVolume(Stream streamType)
        {
            // Fixed maximums, unlike Android, where they depend on the device.
            return streamType == Stream.Music ? 15 : 7;
        }

        public int GetStreamVolume(Stream streamType)
        {
            lock (volumes)
            {
                int volume;
                return volumes.TryGetValue(streamType, out volume) ? volume : GetStreamMaxVolume(streamType) / 2;
            }
        }

        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags)
        {
            lock (volumes)
            {
                volumes[streamType] = Math.Max(0, Math.Min(index, GetStreamMaxVolume(streamType)));
            }
            // PlaySound only logs here and ShowUi is ignored, where Android plays a sound and
            // shows a volume panel.
            if ((flags & VolumeNotificationFlags.PlaySound) != 0)
            {
                DeviceStandIn.Device.Log("sound: " + streamType + " volume " + volumes[streamType]);
            }
        }
    }

    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
        Alarm = 4
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
        }
    }
}
