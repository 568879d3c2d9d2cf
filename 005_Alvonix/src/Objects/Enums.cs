/*
 * Holds the enum types used across the mobile objects for statuses, options and results, nested in
 * Enums and, for tickets, in Enums.Ticket. Members marked HumanReadable supply display text read
 * by EnumToHumanReadableConverter. Types marked Flags give each member its own bit, so members can
 * be combined.
 */
using System;

namespace Objects
{
    public class Enums
    {
		public enum ActionTypes
		{
			Login = 1,
			Convertion = 2,
			FileCreate = 20,
			FileRemove = 22
		}

		public enum BoolExt
		{
			False = 0,
			True = 1,
			Both = 2
		}

		public enum Bitrates
		{
			/// <summary>
			/// Without a ResourceManager, the converter shows this text directly. With one, the
			/// text is only a fallback resource key, tried after "Bitrates.Kbps24".
			/// </summary>
			[HumanReadable("Default Quality")]
			Kbps24 = 1,
			[HumanReadable("Nice Quality")]
			Kbps32 = 2,
			[HumanReadable("Good Quality")]
			Kbps48 = 3,
			[HumanReadable("Very Good Quality")]
			Kbps64 = 4,
			[HumanReadable("Excellent Quality")]
			Kbps96 = 5,
			[HumanReadable("Insane Quality")]
			Kbps128 = 6			
		}

		public enum ConvertionResults
		{
			OK = 1,
			Backup = 2,
			Error = 3
		}

		public enum LoginMethod
		{
			None = 0,
			Facebook = 1,
			Normal = 2,
			Guest = 3
		}

		public enum Platform
		{
			Unknown = 0,
			Android = 1,
			iOS = 2,
			Windows = 3,				
			All = 4
		}

		/// <summary>
		/// Each member is one bit, e.g. Subscription is 1 &lt;&lt; 10 = 1024, so PromotionAndroid |
		/// Subscription is 32 + 1024 = 1056. MobileStore tests these bits with HasFlag.
		/// </summary>
		[Flags]
		public enum ProductProperties
		{
			ActiveApple = 1 << 0,
			ActiveAndroid = 1 << 1,
			OnSaleApple = 1 << 2,
			OnSaleAndroid = 1 << 3,
			PromotionApple = 1 << 4,
			PromotionAndroid = 1 << 5,
			NoneConsumeable = 1 << 6,
			DisableBanners = 1 << 7,
			AllowEditing = 1 << 8,
			UpgradeSubscription= 1 << 9,
			Subscription= 1 << 10,
			Membership = 1 << 11
		}

		public enum ProductType
		{
			None = 0,
			Pages = 1,
			Subscription = 2,
			SubscriptionBronze = 3,
			SubscriptionSilver = 4,
			SubscriptionGold = 5,
			SubscriptionPromotion = 6,
			MonthlyMembershipGold = 7
		}

		public enum ProjectActions
		{
			Create = 1,
			Remove = 2,
			Modify = 3
		}

		/// <summary>
		/// Codes 20, 40 and 100 mark failures, apart from the 0 to 10 progress codes.
		/// MobileProjectFile.SetLocalStatus maps each code to a local state and leaves Deleted
		/// unmapped.
		/// </summary>
		public enum ProjectFileStatus
		{
			NotAllowed = 0,
			ImageUploaded = 1,
			InOCR = 2,
			OCRFinished = 3,
			InTTS = 4,
			WaitingForDownload = 5,
			Downloaded = 6,
			InTranslation = 7,
			TranslationFinished = 8,
			Deleted = 9,
			OfflineTTS = 10,

			ErrorOCR = 20,
			ErrorTTS = 40,
			ErrorUnknown = 100
		}

		public enum ProjectFileType
		{
			Unknown = 0,
			Image = 1,
			TextInput = 2,
			URL = 3,
			PDF = 4,
			TXT = 5,
			DOCX = 6,
			Epub=7,
			Mobi=8
		}

		public enum ProjectsOrderBy
		{
			None = 0,
			Latest = 1,
			TopRated = 2,
			MostDownloaded = 3,
			Name = 4
		}

		/// <summary>
		/// Bits select which kinds of text to strip. Zero means none, since no member has that
		/// value.
		/// </summary>
		[Flags]
		public enum TextEditingOptions
		{
			RemoveTextInsideCurlyBrackets = 1 << 0,
			RemoveTextInsideSquareBrackets = 1 << 1,
			RemoveTextInsideAngleBrackets = 1 << 2,
			RemoveTextInsideParentheses = 1 << 3,
			RemoveLinks = 1 << 4
		}

		public enum UserCreationResults
		{
			/// <summary>
			/// These messages are display text, shown by EnumToHumanReadableConverter unless a
			/// resource lookup replaces them.
			/// </summary>
			[HumanReadable("There was an error connecting to the server. Please try again later.")]
			RequestError = 0,
			[HumanReadable("OK")]
			OK = 1,			
			[HumanReadable("You are not allowed to create a new user at this time. Perhaps this phone already has a user?")]
			NotAllowed = 2, 
			[HumanReadable("The email you have entered is already registered. Please enter a diffrent email.")]
			EmailExists = 3, 
			[HumanReadable("Incorrect captcha. Please try again.")]
			InvalidCaptcha = 4
		}

		public enum UserLoginResults
		{
			Ok = 0,
			InvalidUser = 1,
			Locked = 2,
			/// <summary>
			/// Set on the device when the login request got no answer; the server never sends it.
			/// </summary>
			Fail = -1
		}

		public enum UserRatingStatus
		{
			NotRated = 0,
			Rated = 1,
			WontRate = 2
		}

		/// <summary>
		/// Bit positions differ from the same-named ProductProperties members (DisableBanners is 1
		/// here and 128 there), so casting between the two types changes the meaning.
		/// </summary>
		[Flags]
		public enum UserSpecialFeatures
		{
			DisableBanners = 1 << 0,
			AllowEditing = 1 << 1
		}

		public enum VoxBoxSearchType
		{
			User = 1,
			Project = 2,
			BrowseTop = 3,
			BrowseCategories = 4
		}

		public static class Ticket
		{
			public enum Status
			{
				Open = 1,
				UnderReview = 2,
				Closed = 3				
			}

			public enum Type
			{
				General = 0,
				Purchase = 1,
				FeatureSuggestion = 2,
				CopyrightsInfringement = 3,
				Bug = 4,
				SpamOrScam = 5,
				ViolanceOrBadLanguage = 6
			}
		}

		public enum PurchaseStatus
		{
			OK = 0,
			VerificationFailed = 1,
			UnableToParseData = 2,
			DuplicateTransaction = 3,
			ProductNotFound = 4,
			InvalidTransactionData = 5,
			UnknownError = -1
		}
    }
}
