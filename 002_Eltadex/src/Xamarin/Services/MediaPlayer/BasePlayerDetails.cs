/*
 * Carries one snapshot of player state (status, duration, position and an extra integer) that the
 * media service sends to its listeners, together with a percentage helper and a copy method.
 */
using System;

namespace Eltadex.Xamarin.Services.MediaPlayer
{
    public class BasePlayerDetails : ICloneable
    {
        public enum PlayerStatus
        {
            Idle,
            Playing,
            FileNotReady,
            ErrorPreparing,
            FileNotFound,
            ProjectEnded,
            FileChanged,

            Preparing,
            Buffering,
            Finished,
            Prepared,
            SeekComplete,
            Stopped,

            // The names the app's player service and its listeners use for the states above.
            Started = Playing,
            PLAYING = Playing,
            // A loaded page that is not playing: the listen screen shows it ready to play.
            Paused = Prepared,
            Completed = Finished,
            End = Finished,
            Error = ErrorPreparing,
            ErrorOccurred = ErrorPreparing,
            Invalid = FileNotFound,
            FileDoesNotExists = FileNotFound,
        }

        public PlayerStatus Status { get; set; }

        public int Duration { get; set; }

        public int CurrentPosition { get; set; }

        /// <summary>
        /// The media service sets this to the buffered percentage in Buffering events and leaves it
        /// 0 in the other events it sends.
        /// </summary>
        public int CurrentIndex { get; set; }

        /// <summary>
        /// Copies through the protected constructor; subclasses can override Clone to copy their
        /// own fields too.
        /// </summary>
        public virtual object Clone()
        {
            return new BasePlayerDetails(this);
        }

        public BasePlayerDetails()
        {
        }

        /// <summary>
        /// A Duration under 1 returns 0, which avoids dividing by zero. Math.Round rounds halves to
        /// even: 125 of 1000 gives 12.5 and is reported as 12, while 1234 of 5000 gives 24.68 and
        /// is reported as 25.
        /// </summary>
        public int PercentCompleted
        {
            get
            {
                if (Duration < 1)
                    return 0;

                return Convert.ToInt32(Math.Round((double)CurrentPosition / Duration * 100));
            }
        }

        protected BasePlayerDetails(BasePlayerDetails details)
        {
            Status = details.Status;
            Duration = details.Duration;
            CurrentPosition = details.CurrentPosition;
            CurrentIndex = details.CurrentIndex;
        }
    }
}
