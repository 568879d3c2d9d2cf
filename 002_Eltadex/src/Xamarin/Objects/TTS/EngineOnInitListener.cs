/*
 * Passes the platform's text-to-speech init callback on to a managed action set with
 * SetOnInitAction; if no action has been set, OnInit ignores the status. The IntPtr constructor
 * lets the Android runtime wrap an existing Java instance of this listener.
 */
using System;
using Android.Runtime;
using Android.Speech.Tts;

namespace Eltadex.Xamarin.Objects.TTS
{
        internal class EngineOnInitListener : Java.Lang.Object, Android.Speech.Tts.TextToSpeech.IOnInitListener
        {
                private Action<OperationResult> _onInit;

                public EngineOnInitListener ()
                {
                }

                public EngineOnInitListener (IntPtr handle, JniHandleOwnership transfer)
                        : base (handle, transfer)
                {
                }

                /// <summary>
                /// TextToSpeech sets this before handing the listener to the platform engine, so
                /// its own OnInit receives the result.
                /// </summary>
                internal void SetOnInitAction (Action<OperationResult> onInit)
                {
                        _onInit = onInit;
                }

                #region Implementation of OnInitListener

                public void OnInit (OperationResult status)
                {
                        if (_onInit != null)
                                _onInit (status);
                }

                #endregion
        }
}
