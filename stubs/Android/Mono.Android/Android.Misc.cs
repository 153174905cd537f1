// Stands in for Mono.Android's smaller namespaces: Android.Util, Android.Media, Android.Telephony, Android.Runtime, and the namespaces the code only imports.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Util
{
    public sealed class Size : Java.Lang.Object
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }
}

namespace Android.Media
{
    /// <summary>Loads raw sounds of the app; what plays is recorded, as there is no speaker.</summary>
    public class SoundPool : Java.Lang.Object
    {
        private readonly Dictionary<int, string> _sounds = new Dictionary<int, string>();

        public SoundPool(int maxStreams, Stream streamType, int srcQuality)
        {
        }

        /// <summary>The raw resources played, by name ("raw/error"), oldest first.</summary>
        internal static List<string> Played { get; } = new List<string>();

        public int Load(Context context, int resId, int priority)
        {
            var entry = context.Resources.GetEntry(resId);
            using (context.Resources.Open(resId))
            {
            }
            _sounds[_sounds.Count + 1] = entry.Type + "/" + entry.Name;
            return _sounds.Count;
        }

        public int Play(int soundId, float leftVolume, float rightVolume, int priority, int loop, float rate)
        {
            if (!_sounds.TryGetValue(soundId, out var sound))
            {
                return 0;
            }
            lock (Played)
            {
                Played.Add(sound);
                return Played.Count;
            }
        }

        public class Builder : Java.Lang.Object
        {
            public Builder SetMaxStreams(int maxStreams) => this;

            public Builder SetAudioAttributes(AudioAttributes attributes) => this;

            public SoundPool Build() => new SoundPool(0, Stream.Music, 0);
        }
    }

    public class AudioAttributes : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder SetContentType(AudioContentType contentType) => this;

            public Builder SetUsage(AudioUsageKind usage) => this;

            public AudioAttributes Build() => new AudioAttributes();
        }
    }

    /// <summary>Plays tones; the tones started are recorded with the sounds ("tone/SupError").</summary>
    public class ToneGenerator : Java.Lang.Object
    {
        public ToneGenerator(Stream streamType, int volume)
        {
        }

        public bool StartTone(Tone toneType)
        {
            lock (SoundPool.Played)
            {
                SoundPool.Played.Add("tone/" + toneType);
            }
            return true;
        }

        public void Release()
        {
        }
    }

    public enum Stream
    {
        System = 1,
        Music = 3,
        Notification = 5
    }

    public enum Tone
    {
        SupError = 25
    }

    public enum AudioContentType
    {
        Sonification = 4
    }

    public enum AudioUsageKind
    {
        NotificationCommunicationInstant = 7
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public string Imei { get; } = "352099001761481";

        public string DeviceId => Imei;
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>The ids are constants of the app's Resource class; nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Icu.Text
{
    // SnackbarService imports its static members only; it has none here.
    public abstract class CaseMap : Java.Lang.Object
    {
        private CaseMap()
        {
        }
    }
}

namespace Android.Provider
{
    public sealed class ContactsContract
    {
        private ContactsContract()
        {
        }

        // SnackbarService imports its static members only; it has none here.
        public sealed class CommonDataKinds
        {
            private CommonDataKinds()
            {
            }
        }
    }
}

namespace Android.Nfc
{
    // DataWedgeService imports the namespace only.
    internal static class NamespaceHolder
    {
    }
}
