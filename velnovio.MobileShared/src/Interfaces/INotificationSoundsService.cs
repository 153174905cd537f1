namespace velnovio.MobileShared.Interfaces
{
    /// <summary>
    /// Provides service for playing notification sounds.
    /// </summary>
    public interface INotificationSoundsService
    {
        /// <summary>
        /// Plays an error sound
        /// </summary>
        void PlayError();

        /// <summary>
        /// Plays a success sound
        /// </summary>
        void PlaySuccess();

        /// <summary>
        /// Plays a tone
        /// </summary>
        void PlayTone();
    }
}
