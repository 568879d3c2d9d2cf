/*
 * ServerResponse pairs a result value with a data payload. StartupMessage describes a message that
 * applies to an inclusive range of app versions.
 */
namespace Objects.Mobile
{
    public class ServerResponse<T, Y>
    {
        public T Results { get; set; }
        public Y Data { get; set; }

        public ServerResponse()
        {
        }

        public ServerResponse(T res, Y data)
        {
            this.Results = res;
            this.Data = data;
        }        
    }

    public class StartupMessage
    {
        public enum ContinuationMode
        {
            None,
            Offline,
            Online
        }

        public bool IsEnabled { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public ContinuationMode Continuation { get; set; }
        public int MinVersion { get; set; }
        public int MaxVersion { get; set; }

        /// <summary>
        /// False for a null or disabled message; with MinVersion 3 and MaxVersion 5, versions 3
        /// through 5 pass and 6 fails.
        /// </summary>
        public static bool IsValid(StartupMessage message, int version)
        {
            return message != null && message.IsEnabled && version >= message.MinVersion && version <= message.MaxVersion;
        }
    }
}
