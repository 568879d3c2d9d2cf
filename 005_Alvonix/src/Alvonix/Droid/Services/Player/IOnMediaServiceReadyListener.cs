/*
 * One callback that reports when the media player is ready.
 */
namespace Alvonix.Droid.Services.Player
{
   public interface IOnMediaServiceReadyListener
    {
       void OnMediaPlayerReady();
    }
}
