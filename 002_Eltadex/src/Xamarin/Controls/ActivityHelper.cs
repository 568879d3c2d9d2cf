using System;
using System.Reflection;
using Android.Content;
using Eltadex.Xamarin.Base.Infrastructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Eltadex.Xamarin.Controls
{
    /// <summary>
    /// Carries one object in an Intent's extras as JSON. The object's concrete type is written
    /// with it, so an object read back through its abstract base type comes back as what it was.
    /// </summary>
    public static class ActivityHelper
    {
        public const string DATA_OBJECT_EXTRA = "Eltadex.DataObject";

        /// <summary>
        /// The holder's property is typed object, so the serializer records the value's type.
        /// </summary>
        private class DataObjectHolder
        {
            public object Value { get; set; }
        }

        /// <summary>
        /// The object is carried whole: members the server's JSON leaves out ([JsonIgnore], such as
        /// a project's locale and creation time) are written too.
        /// </summary>
        private class WholeObjectResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Ignored = false;
                return property;
            }
        }

        private static readonly JsonSerializerSettings WholeObjectSettings = Json.GetDefaultSettings();

        static ActivityHelper()
        {
            WholeObjectSettings.ContractResolver = new WholeObjectResolver();
        }

        public static Intent SetDataObject(object obj, Intent intent)
        {
            intent.PutExtra(DATA_OBJECT_EXTRA, Json.Serialize(new DataObjectHolder { Value = obj }, WholeObjectSettings));
            return intent;
        }

        public static Intent SetDataObject(this Intent intent, object obj)
        {
            return SetDataObject(obj, intent);
        }

        /// <summary>
        /// A new Intent holding the object, e.g. for an activity result.
        /// </summary>
        public static Intent SetDataObject(this object obj)
        {
            return SetDataObject(obj, new Intent());
        }

        /// <summary>
        /// The object the Intent holds, or default(T) when it holds none or one of another type.
        /// </summary>
        public static T GetDataObject<T>(this Intent intent)
        {
            var json = intent == null ? null : intent.GetStringExtra(DATA_OBJECT_EXTRA);
            if (string.IsNullOrEmpty(json))
                return default(T);

            var holder = Json.Deserialize<DataObjectHolder>(json, WholeObjectSettings);
            return holder != null && holder.Value is T ? (T)holder.Value : default(T);
        }
    }
}
