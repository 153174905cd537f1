/*
 * Plays the short error and success sounds from a SoundPool created and loaded once in the
 * constructor, and can play a blocking error tone.
 */
using Android.Media;
using Android.OS;
using velnovio.MobileShared.Interfaces;
using Xamarin.Forms;
using static Xamarin.Forms.Internals.GIFBitmap;

namespace velnovio.Mobile.Droid.Services
{
    public class NotificationSoundsService : INotificationSoundsService
    {
        private readonly SoundPool _soundPool;
        private readonly int _error;
        private readonly int _success;

        public NotificationSoundsService()
        {
            // From Lollipop onward the pool is built with sonification attributes. Older versions
            // use the stream-type constructor. Both allow up to 10 simultaneous streams.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                var builder = new SoundPool.Builder();
                builder.SetMaxStreams(10);
                var attributes = new AudioAttributes.Builder()
                    .SetContentType(AudioContentType.Sonification)
                    .SetUsage(AudioUsageKind.NotificationCommunicationInstant)
                    .Build();
                builder.SetAudioAttributes(attributes);
                _soundPool = builder.Build();
            }
            else
            {
                _soundPool = new SoundPool(10, Stream.System, 0);
            }
            // Load returns sample IDs right away while decoding continues in the background.
            _error = _soundPool.Load(Android.App.Application.Context, Resource.Raw.error, 1);
            _success = _soundPool.Load(Android.App.Application.Context, Resource.Raw.success , 1);
        }

        public void PlayError()
        {
            PlaySound(_error);
        }

        public void PlaySuccess()
        {
            PlaySound(_success);
        }

        public void PlayTone()
        {
            // The tone plays on the notification stream at volume 100. The calling thread sleeps
            // 500 ms before the generator is released, so the call blocks for that time.
            var toneGenerator = new ToneGenerator(Stream.Notification, 100);
            toneGenerator.StartTone(global::Android.Media.Tone.SupError);
            global::Android.OS.SystemClock.Sleep(500);
            toneGenerator.Release();
        }

        private void PlaySound(int soundId)
        {
            // Plays at full left and right volume, priority 0, no loop, and normal rate.
            _soundPool.Play(soundId, 1, 1, 0, 0, 1);
        }
    }
}
