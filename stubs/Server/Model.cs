// Part of the server stand-in (stubs/Server): what the app's backend keeps - accounts, projects,
// pages, tickets, logged exceptions, coupons - and the enum numbers it exchanges with the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;

namespace Stubs.Server
{
    // Numbers as the app's Objects.Enums has them (they are exchanged, so they must match).
    public enum LoginMethod { None = 0, Facebook = 1, Normal = 2, Guest = 3 }
    public enum UserCreationResults { RequestError = 0, OK = 1, NotAllowed = 2, EmailExists = 3, InvalidCaptcha = 4 }
    public enum UserLoginResults { Ok = 0, InvalidUser = 1, Locked = 2 }
    public enum PurchaseStatus { OK = 0, VerificationFailed = 1, UnableToParseData = 2, DuplicateTransaction = 3, ProductNotFound = 4, InvalidTransactionData = 5, UnknownError = -1 }
    public enum TicketType { General = 0, Purchase = 1, FeatureSuggestion = 2, CopyrightsInfringement = 3, Bug = 4, SpamOrScam = 5, ViolanceOrBadLanguage = 6 }
    public enum ConvertionRequestType { NewProjectFile = 0, QueryStatus = 1, SetDownloaded = 2, MarkRemoved = 3 }
    public enum ProjectFileStatus
    {
        NotAllowed = 0, ImageUploaded = 1, InOCR = 2, OCRFinished = 3, InTTS = 4, WaitingForDownload = 5, Downloaded = 6,
        InTranslation = 7, TranslationFinished = 8, Deleted = 9, OfflineTTS = 10, ErrorOCR = 20, ErrorTTS = 40, ErrorUnknown = 100
    }

    public static class EnumNames
    {
        public static Dictionary<string, int> Of<T>() where T : struct, Enum
        {
            return System.Enum.GetValues<T>().ToDictionary(v => v.ToString(), v => Convert.ToInt32(v), StringComparer.OrdinalIgnoreCase);
        }
    }

    public class Account
    {
        public long Id { get; set; }
        public string Email { get; set; }
        public string PasswordHash { get; set; }
        public string Salt { get; set; }
        public LoginMethod LoginMethod { get; set; }
        public decimal FacebookId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Country { get; set; }
        public bool Gender { get; set; }
        public DateTime DateOfBirth { get; set; }
        public int PagesLeft { get; set; }
        public bool HasPostedToFacebook { get; set; }
        public bool HasGivenPlusOne { get; set; }
        public DateTime SubscriptionExpiration { get; set; }
        public int SubscriptionType { get; set; }
        public int EnabledFeatures { get; set; }
        public int FailedLogins { get; set; }
        public bool IsLocked { get; set; }
        public List<string> Devices { get; set; } = new List<string>();
        public List<string> RedeemedCoupons { get; set; } = new List<string>();

        public void SetPassword(string password)
        {
            Salt = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
            PasswordHash = Hash(password, Salt);
        }

        public bool CheckPassword(string password)
        {
            return password != null && PasswordHash != null &&
                   CryptographicOperations.FixedTimeEquals(Convert.FromBase64String(PasswordHash), Convert.FromBase64String(Hash(password, Salt)));
        }

        private static string Hash(string password, string salt)
        {
            return Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(password ?? "", Convert.FromBase64String(salt), 10000, HashAlgorithmName.SHA256, 32));
        }

        /// <summary>The app's MobileUser; the password is the one the caller sent (the app keeps it for its v_word header).</summary>
        public object ToMobileUser(string password)
        {
            return new
            {
                Id, PagesLeft, LoginMethod, Password = password, DateOfBirth, Country, FirstName, LastName, Gender, Email, FacebookId,
                SubscriptionExpiration, HasPostedToFacebook, HasGivenPlusOne, SubscriptionType, EnabledFeatures
            };
        }
    }

    public class TextOptions
    {
        public int StartFromPage { get; set; } = 1;
        public int EndAtPage { get; set; } = int.MaxValue;
        public int TopLinesToRemoveFromPage { get; set; }
        public int BottomLinesToRemoveFromPage { get; set; }
        /// <summary>Flags as the app's Enums.TextEditingOptions: 1 {}, 2 [], 4 &lt;&gt;, 8 (), 16 links.</summary>
        public int RemoveTextOptions { get; set; }
    }

    public class Project
    {
        public long Id { get; set; }
        public long OwnerId { get; set; }
        public string Name { get; set; }
        public string Author { get; set; }
        public int VoiceId { get; set; }
        public int ReadingSpeed { get; set; }
        public bool IsPublic { get; set; }
        public bool IsOfflineTTS { get; set; }
        public int TextLanguageVoiceId { get; set; }
        public int TextTranslatedToVoiceId { get; set; }
        public double Rating { get; set; }
        public int CurrentListenPage { get; set; }
        public string TTSEnginePackage { get; set; }
        public List<int> Categories { get; set; } = new List<int>();
        public TextOptions TextEditingOptions { get; set; }
        public bool Deleted { get; set; }
    }

    public class Page
    {
        public long Id { get; set; }
        public long ProjectId { get; set; }
        /// <summary>The page whose upload this page was cut from (0 for an uploaded page).</summary>
        public long ParentId { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }
        /// <summary>What the app sent as Data: free text, a URL, or its local path of the file.</summary>
        public string Original { get; set; }
        public string Text { get; set; }
        /// <summary>Text in the language of a translated project's voice (null until translated).</summary>
        public string TextTranslated { get; set; }
        public string SourceFile { get; set; }
        public string SourceName { get; set; }
        public string FilePassword { get; set; }
        public ProjectFileStatus Status { get; set; }
        public string Mp3File { get; set; }
        public double AudioDuration { get; set; }
        public bool Charged { get; set; }
        public bool Removed { get; set; }
    }

    public class Ticket
    {
        public int Id { get; set; }
        public long UserId { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
        public TicketType Type { get; set; }
        public DateTime Created { get; set; }
    }

    /// <summary>An exception the app reported through users/LogExceptionDebug.</summary>
    public class LoggedException
    {
        public DateTime Time { get; set; }
        public long UserId { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
    }

    /// <summary>Everything the backend stores; kept in memory and, with a data folder, in state.json.</summary>
    public class State
    {
        public long NextId { get; set; } = 1;
        public int NextTicket { get; set; }
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Project> Projects { get; set; } = new List<Project>();
        public List<Page> Pages { get; set; } = new List<Page>();
        public List<Ticket> Tickets { get; set; } = new List<Ticket>();
        public List<LoggedException> Exceptions { get; set; } = new List<LoggedException>();
        public Dictionary<string, int> Coupons { get; set; } = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public static State Load(string file)
        {
            if (file != null && File.Exists(file))
            {
                var state = JsonSerializer.Deserialize<State>(File.ReadAllText(file));
                state.Coupons = new Dictionary<string, int>(state.Coupons, StringComparer.OrdinalIgnoreCase);
                return state;
            }
            return new State();
        }

        public void Save(string file)
        {
            if (file != null)
            {
                File.WriteAllText(file, JsonSerializer.Serialize(this));
            }
        }
    }
}
