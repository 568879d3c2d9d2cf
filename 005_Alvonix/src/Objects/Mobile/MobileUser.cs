/*
 * Represents the signed-in user as a single-row SQLite record with a process-wide cached copy, and
 * wraps the server calls that change that user's page credits, subscription and projects. Get
 * loads the first row into a static cache, and SaveLocal and ApplyPurchase write the row back and
 * replace the cache under the same lock, so later Get calls return the written object. Promotion
 * bookkeeping keeps a comma-terminated list of page thresholds in PromotionsShownForPagesLeft,
 * which ShowPromotionForPages reads and PromotionShownForPages appends to. The Facebook and
 * plus-one paths take a page count from the server and keep the old count when it is not positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Eltadex.Infrastructure;
using Eltadex.Xamarin;
using Newtonsoft.Json;
using SQLite;
using Resource = Alvonix.Droid.Resource;
using Alvonix.Droid;

namespace Objects.Mobile
{
	public class MobileUser
	{
		/// <summary>
		/// Shared by Get, SaveLocal and ApplyPurchase so the cached _instance is replaced under one
		/// lock.
		/// </summary>
		private static readonly object _locker = new object();

		[PrimaryKey]
		public long Id { get; set; }
		public int PagesLeft { get; set; }
		public Enums.LoginMethod LoginMethod { get; set; }
		public string Password { get; set; }
		public DateTime DateOfBirth { get; set; }
		public string Country { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public bool Gender { get; set; }
		public string Email { get; set; }
		public decimal FacebookId { get; set; }
		public DateTime SubscriptionExpiration { get; set; }
		public bool HasPostedToFacebook { get; set; }
		public bool HasGivenPlusOne { get; set; }
		/// <summary>
		/// Lifetime means an expiration year more than ten years after the current year: in year Y,
		/// an expiration in Y+11 counts and Y+10 does not.
		/// </summary>
		public bool IsLifetimeUser { get { return SubscriptionExpiration.Date.Year > DateTime.Now.Year + 10; }}
		public Enums.ProductType SubscriptionType { get; set; }
		public Enums.UserSpecialFeatures EnabledFeatures { get; set; }
		/// <summary>
		/// Thresholds already promoted, each followed by a comma, for example "50,20,".
		/// </summary>
		public string PromotionsShownForPagesLeft { get; set; }

		public int ShowPromotionForPages(List<int> pagesLeftForPromotions)
		{
			// A return of 0 means no promotion is shown.
			if (this.IsLifetimeUser || PagesLeft < 1) return 0;
			// The trailing comma yields an empty last entry, which is dropped before conversion.
			List<int> pagesShownForPromotion = string.IsNullOrEmpty(this.PromotionsShownForPagesLeft) ?
				new List<int>() :
				PromotionsShownForPagesLeft.Split(',').Where(t => !string.IsNullOrEmpty(t)).Select(t => Convert.ToInt32(t)).ToList();

			// Picks the largest unshown threshold that is at or above PagesLeft: thresholds
			// {50,20,10} with none shown and PagesLeft 15 leave {50,20} and return 50, and once 50
			// is recorded the next call returns 20.
			return pagesLeftForPromotions.Except(pagesShownForPromotion).Where(i => this.PagesLeft <= i).OrderByDescending(i => i).FirstOrDefault();
		}

		public async Task PromotionShownForPages(int pages)
		{
			// Each entry is written with its own trailing comma, so appending keeps entries
			// separated.
			if (string.IsNullOrEmpty(this.PromotionsShownForPagesLeft))
				this.PromotionsShownForPagesLeft = pages + ",";
			else
				this.PromotionsShownForPagesLeft += pages + ",";
			await this.Save();
		}

		/// <summary>
		/// Kept out of both the SQLite table and JSON, so it lives only for the session.
		/// </summary>
		[Ignore, JsonIgnore]
		public bool IsLoggedIn { get; set; }

		#region Static Methods

		private static MobileUser _instance = null;
		/// <summary>
		/// Reads the table once and caches the result, and isRefresh forces a re-read of the first
		/// row, which is null when the table is empty.
		/// </summary>
		public static MobileUser Get(bool isRefresh = false)
		{
			if (_instance == null || isRefresh)
			{
				lock (_locker) _instance = Eltadex.Xamarin.Instances.Database.Run<MobileUser>(c => c.Table<MobileUser>().FirstOrDefault());

			}
			return _instance;
		}

		#endregion Static Methods

		public Task<ServerResponse<Enums.UserCreationResults, MobileUser>> Register()
		{
			// Sends this user paired with a new MobileDevice as a key-value pair.
			return Eltadex.Xamarin.Instances.Network.Post<ServerResponse<Enums.UserCreationResults, MobileUser>>("users/Register",	new KeyValuePair<MobileUser, MobileDevice>(this, new MobileDevice()));
		}

		public async Task Save()
		{
			try
			{
				// Failures are logged on the server rather than thrown, so callers continue even
				// when the row was not written.
				await Eltadex.Xamarin.Instances.Database.RunAsync(this.SaveLocal);
			}
			catch (Exception ex)
			{
				AlvonixApp.LogExceptionOnServer(ex, "Unable to save user: " + this.Id);
			}
		}

		private void SaveLocal(SQLite.SQLiteConnection c)
		{
			lock (_locker)
			{
				// InsertOrReplace is keyed on Id, and the cache then points at this object so Get
				// returns it.
				c.InsertOrReplace(this);
				_instance = this;
			}
		}

		public static string GetGuidLowerNoHyphen()
		{
			// Yields 32 lowercase hexadecimal characters.
			return Guid.NewGuid().ToString().ToLower().Replace("-", "");
		}

		public void ShareAppImageOnFacebook(Activity act, Action<bool> onDone = null, bool isOverrideLogin = true)
		{
			Eltadex.Xamarin.Instances.Facebook.PostOnWall(act, "http://app.example/getapp", act.GetString(Resource.String.FacebookShareValues_picture1Name),
				"http://sphotos-g.ak.fbcdn.net/hphotos-ak-prn2/1453455_525066074242476_1290277548_n.png",
				act.GetString(Resource.String.FacebookShareValues_picture1Caption),
				act.GetString(Resource.String.FacebookShareValues_picture1Desc),
				(isPosted) =>
				{
					// The assignment both stores the post result and chooses the branch.
					if (HasPostedToFacebook = isPosted)
					{
						int refreshedPagesLeft = Eltadex.Xamarin.Instances.Network.RestGet<int>("users/PostedToFacebook").Data;

						// Keeps the local count when the server returns 0 or less.
						PagesLeft = refreshedPagesLeft > 0 ? refreshedPagesLeft : PagesLeft;

						Save();
					}

					// onDone receives the post result whether or not the post succeeded.
					if (onDone != null) onDone(isPosted);
				}, isOverrideLogin);
		}

		public Task GivePlusOneCredits()
		{
			return Task.Factory.StartNew(() =>
			{
				int refreshedPagesLeft = Eltadex.Xamarin.Instances.Network.RestGet<int>("users/PlusOne").Data;

				PagesLeft = refreshedPagesLeft > 0 ? refreshedPagesLeft : PagesLeft;

				HasGivenPlusOne = true;

				this.Save();
			});
		}

		public Task<List<MobileProject>> GetAllProjectsFromServer()
		{
			return Task<List<MobileProject>>.Factory.StartNew(() =>
			{
				try
				{
					var projects = Eltadex.Xamarin.Instances.Network.RestGet<List<MobileProject>>("users/GetMyProjects").Data;
					if (projects != null)
					{
						foreach (var project in projects)
						{
							project.SaveLocal();

							var files = project.Files.Select(t =>
							{
								t.SetLocalStatus(t.ServerStatus);
								// Files that are not failed and not offline TTS, in projects that
								// are not offline TTS, are queued locally, while the rest keep the
								// server status.
								if (!project.IsOfflineTTS && !t.IsFailed() && !t.IsOfflineTTS) t.LocalStatus = MobileProjectFile.MobileStatus.WaitingInLocalQueue;
								return t;
							}).ToList();

							// The file list is rebuilt from the mapped copies.
							project.Files.Clear();
							project.AddFiles(files);
						}
					}
					return projects;
				}
				catch
				{
					// Any failure returns null, the same as the server returning no projects.
					return null;
				}
			});
		}


		public async Task<KeyValuePair<Enums.UserLoginResults, MobileUser>> Login()
		{
			var res = await Eltadex.Xamarin.Instances.Network.Post<ServerResponse<Enums.UserLoginResults, MobileUser>>("users/Login",
				new KeyValuePair<MobileUser, MobileDevice>(this, new MobileDevice()));
			if (res != null && res.Results == Enums.UserLoginResults.Ok &&
				res.Data != null && res.Data.Id > 0)
			{
				// Carries this object's local promotion history over to the user returned by the
				// server.
				res.Data.PromotionsShownForPagesLeft = this.PromotionsShownForPagesLeft;
				return new KeyValuePair<Enums.UserLoginResults, MobileUser>(Enums.UserLoginResults.Ok, res.Data);
			}
			else return new KeyValuePair<Enums.UserLoginResults, MobileUser>(res != null ? res.Results : Enums.UserLoginResults.Fail, null);
		}

		public async Task ApplyPurchase(PurchaseVerificationResults purchase)
		{
			this.PagesLeft = purchase.PagesLeft;
			this.SubscriptionExpiration = purchase.SubscriptionExpiration;
			this.EnabledFeatures = purchase.EnabledFeatures;
			this.SubscriptionType = purchase.SubscriptionType;

			// Update changes only an existing row, unlike InsertOrReplace in SaveLocal, and the
			// cache is then set to this object.
			await Eltadex.Xamarin.Instances.Database.RunAsync(this.UpdateLocal);

			lock (_locker) _instance = this;
		}

		private int UpdateLocal(SQLite.SQLiteConnection c)
		{
			return c.Update(this);
		}
	}
}
