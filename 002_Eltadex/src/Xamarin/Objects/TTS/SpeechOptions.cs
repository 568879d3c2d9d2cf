    namespace Eltadex.Xamarin.Objects.TTS
{
        /// <summary>
        /// Defaults give normal pitch and rate and sentence tracking.
        /// </summary>
        public class SpeechOptions
        {
                /// <summary>
                /// Speech pitch
                /// </summary>
                public float Pitch { get; set; }

                /// <summary>
                /// Speech rate
                /// </summary>
                public float Rate { get; set; }

                /// <summary>
                /// Speak the Text sentence by sentence, in order to track it
                /// </summary>
                public bool IsReadSentenceBySentece { get; set; }

                /// <summary>
                /// Set to 300 by default; no unit is stated.
                /// </summary>
                public int PauseBetweenSentences { get; set; }

                public SpeechOptions ()
                {
                        Pitch = 1;
                        Rate = 1;
                        IsReadSentenceBySentece = true;
                        PauseBetweenSentences = 300;
                }
        }
}
