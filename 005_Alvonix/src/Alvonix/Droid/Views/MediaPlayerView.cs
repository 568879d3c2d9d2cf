/*
 * A horizontal player bar: a play/pause image, a seek bar and a text label, all built in code. It
 * is driven by whatever BaseMediaPlayerService the owner puts in Player. Controls stay disabled
 * until Prepare, SetProgress updates them as playback advances, and Remove tears them down. Every
 * UI change goes through View.Post so the methods can be called from any thread. Each posted
 * action checks its field again, because Remove may have set it to null before the action runs.
 * While the user drags the seek bar, playback is paused, and a view tag records whether to resume.
 */
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Eltadex.Xamarin.Infrastructure;
using Eltadex.Xamarin.Services.MediaPlayer;
using Java.Lang;

namespace Alvonix.Droid.Views
{
    public class MediaPlayerView : LinearLayout
    {
        /// <summary>
        /// Tag key on the seek bar under which SbProgressStartTrackingTouch stores whether playback
        /// was running when the drag began.
        /// </summary>
        private const int WAS_PLAYING_TAG = -221;

        #region Fields

        private TextView _txtDuration;
        private ImageView _btn;
        private SeekBar _sbProgress;

        /// <summary>
        /// Assigned by the owner and may be null or invalid; IsPlaying and the handlers check it
        /// before use.
        /// </summary>
        public BaseMediaPlayerService Player;

        #endregion

        #region Constructors

        protected MediaPlayerView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public MediaPlayerView(Context context) : base(context)
        {
            Initialize();
        }

        public MediaPlayerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MediaPlayerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        #endregion

        #region Initialization

        private void Initialize()
        {
            Orientation = Orientation.Horizontal;
            SetGravity(GravityFlags.CenterVertical);
            this.SetBackgroundResource(Resource.Drawable.White_BkG);

            // -2 is WRAP_CONTENT. The button stays disabled until Prepare or
            // AllowInteraction(true).
            _btn = new ImageView(Context){LayoutParameters = new LinearLayout.LayoutParams(-2, -2)};
            _btn.SetScaleType(ImageView.ScaleType.FitCenter);
            _btn.Click += BtnClick;
            _btn.Enabled = false;
            _btn.SetImageResource(Resource.Drawable.control_blue30_play);
            AddView(_btn);


            _sbProgress = new SeekBar(Context);
            // Width 0 with weight 1 lets the seek bar take all the space between the button and
            // the label.
            LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(0, -2) {Weight = 1f, LeftMargin = 10, RightMargin = 5};
            _sbProgress.LayoutParameters = param;
            _sbProgress.StartTrackingTouch += SbProgressStartTrackingTouch;
            _sbProgress.StopTrackingTouch += SbProgressStopTrackingTouch;
            // Starts as false, so a stop-drag with no start-drag before it never resumes playback.
            _sbProgress.SetTag(WAS_PLAYING_TAG, false);
            _sbProgress.Enabled = false;
            AddView(_sbProgress);

            _txtDuration = new TextView(Context);
            LinearLayout.LayoutParams param2 = new LinearLayout.LayoutParams(-2, -2) {RightMargin = 10};
            _txtDuration.LayoutParameters = param2;
            _txtDuration.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
            AddView(_txtDuration);
        }

        #endregion

        #region Listeners

        /// <summary>
        /// IsPlaying is false when Player is null or invalid, so this never calls Pause on a
        /// missing player.
        /// </summary>
        void SbProgressStartTrackingTouch(object sender, SeekBar.StartTrackingTouchEventArgs e)
        {
            bool isWasPlaying = IsPlaying();
            if (isWasPlaying)
            {
                Player.Pause();    
            }
            _sbProgress.SetTag(WAS_PLAYING_TAG, isWasPlaying);
            
        }

        /// <summary>
        /// Seeks to the bar's progress, which uses the same unit as the duration passed to Prepare
        /// or SetProgress. It resumes only if the drag began during playback, then clears the flag.
        /// With no Player, nothing happens and the flag stays as it was.
        /// </summary>
        void SbProgressStopTrackingTouch(object sender, SeekBar.StopTrackingTouchEventArgs e)
        {
            if (Player != null)
            {
                Player.SeekTo(e.SeekBar.Progress);
                if (System.Convert.ToBoolean(_sbProgress.GetTag(WAS_PLAYING_TAG)))
                {
                    Player.Play();    
                }
                _sbProgress.SetTag(WAS_PLAYING_TAG, false);
            }
        }

        /// <summary>
        /// Toggles playback. On play, the pause icon is posted before Play is called. With no
        /// Player and nothing playing, the click does nothing.
        /// </summary>
        void BtnClick(object sender, System.EventArgs e)
        {
            if (IsPlaying())
            {
                Player.Pause();
                _btn.Post(() => _btn.SetImageResource(Resource.Drawable.control_blue30_play));
            }
            else
            {
                if (Player != null)
                {
                    _btn.Post(() => _btn.SetImageResource(Resource.Drawable.control_blue30_pause));
                    Player.Play();    
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// True only when Player is valid, has details, and reports status Playing.
        /// </summary>
        private bool IsPlaying()
        {
            return Utils.IsObjectValid(Player) && Player.BaseDetails != null && Player.BaseDetails.Status == BasePlayerDetails.PlayerStatus.Playing;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Max is written only when it changes. Every call also posts the pause icon. For offline
        /// TTS the label shows a 1-based position over the total, so position 2 of 10 shows "3/10".
        /// Otherwise it shows the remaining time: duration 60000 at position 15000 gives
        /// GetDurationString(45000).
        /// </summary>
        public void SetProgress(int duration, int currentPostion, bool isOfflineTTS = false)
        {
            if (_sbProgress != null)
            {
                _sbProgress.Post(() =>
                                     {
                                         if (_sbProgress != null)
                                         {
                                             _sbProgress.Progress = currentPostion;
                                             if (_sbProgress.Max != duration)
                                             {
                                                 _sbProgress.Max = duration;                                                 
                                             }
                                         }
                                       
                                     });
            }
            if (_txtDuration != null)
            {
                _txtDuration.Post(() =>
                                      {
                                          if (_txtDuration != null)
                                          {
                                              _txtDuration.Text = isOfflineTTS ? System.String.Concat(currentPostion + 1, "/", duration) : Utils.GetDurationString(duration - currentPostion);                                              
                                          }
                                          
                                      });
            }
            if (_btn != null)
            {
                _btn.Post(() =>
                              {
                                  if (_btn != null)
                                  {
                                      _btn.SetImageResource(Resource.Drawable.control_blue30_pause);
                                  }
                                  
                              });
            }
        }

        /// <summary>
        /// ResetUI disables and clears the controls, then Max is set and SetProgress runs.
        /// SetProgress posts the pause icon, but the play icon is posted after it and posts run in
        /// order, so play is what shows. Must not be called after Remove, since _sbProgress and
        /// _btn are used here without a null check.
        /// </summary>
        public void Prepare(int duration, int currentPostion, bool isOfflineTTS = false)
        {
            ResetUI();
            _sbProgress.Post(() =>
                                 {
                                     if (_sbProgress != null)
                                     {
                                         _sbProgress.Max = duration;
                                     }
                                     
                                 });
            SetProgress(duration, currentPostion, isOfflineTTS);
            _btn.Post(() =>
                          {
                              if (_btn != null)
                              {
                                  _btn.SetImageResource(Resource.Drawable.control_blue30_play);    
                              }
                             
                          });
            AllowInteraction(true);
        }

        /// <summary>
        /// Play and Pause both go through BtnClick, so the icon and the player stay in step; each
        /// does nothing if the player is already in that state.
        /// </summary>
        public void Play()
        {
            if (!IsPlaying())
            {
                BtnClick(null, null);
            }
        }

        public void Pause()
        {
            if (IsPlaying())
            {
                BtnClick(null, null);
            }
        }

        /// <summary>
        /// Disables the controls by default and posts a reset to zero progress, the play icon and
        /// an empty label; any exception while posting is swallowed.
        /// </summary>
        private void ResetUI(bool isAllowInteraction = false)
        {
            AllowInteraction(isAllowInteraction);
            try
            {
                if (_sbProgress != null)
                {
                    _sbProgress.Post(() =>
                                         {
                                             if (_sbProgress != null)
                                             {
                                                 _sbProgress.Progress = 0;
                                             }
                                             
                                         });
                }
                if (_btn != null)
                {
                    _btn.Post(() =>
                                  {
                                      if (_btn != null)
                                      {
                                          _btn.SetImageResource(Resource.Drawable.control_blue30_play); 
                                      }
                                      
                                  });
                }
                if (_txtDuration != null)
                {
                    _txtDuration.Post(() =>
                                          {
                                              if (_txtDuration != null)
                                              {
                                                  _txtDuration.Text = "";    
                                              }
                                              
                                          });
                }
            }catch {}
        }

        /// <summary>
        /// The Enabled flags are posted, so they change only after any UI updates already queued.
        /// </summary>
        public void AllowInteraction(bool isAllow)
        {
            if (_sbProgress != null)
            {
                _sbProgress.Post(() =>
                                     {
                                         if (_sbProgress != null)
                                         {
                                             _sbProgress.Enabled = isAllow;    
                                         }
                                        
                                     });
            }
            if (_btn != null)
            {
                _btn.Post(() =>
                              {
                                  if (_btn != null)
                                  {
                                      _btn.Enabled = isAllow;    
                                  }
                                  
                              });
            }
        }

        /// <summary>
        /// Each control is unhooked, disposed and set to null under a lock on itself. Any posted
        /// action that runs later sees null and skips. Other public methods check for null, but
        /// Prepare does not, so it must not follow Remove.
        /// </summary>
        public virtual void Remove()
        {
            if (_sbProgress != null)
            {
                lock (_sbProgress)
                {
                    _sbProgress.StartTrackingTouch -= SbProgressStartTrackingTouch;
                    _sbProgress.StopTrackingTouch -= SbProgressStopTrackingTouch;
                    _sbProgress.Dispose();
                    _sbProgress = null;
                }
            }
            if (_btn != null)
            {
                lock (_btn)
                {
                    _btn.Click -= BtnClick;                    
                    _btn.Dispose();
                    _btn = null;
                }
            }
            if (_txtDuration != null)
            {
                lock (_txtDuration)
                {
                    _txtDuration.Dispose();
                    _txtDuration = null;
                }
            }           
            RemoveAllViews();
        }

        #endregion
    
    }
}
