using System;
using Android.Content;
using Eltadex.Xamarin.Base.Infrastructure;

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

        public static Intent SetDataObject(object obj, Intent intent)
        {
            intent.PutExtra(DATA_OBJECT_EXTRA, Json.Serialize(new DataObjectHolder { Value = obj }));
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

            var holder = Json.Deserialize<DataObjectHolder>(json);
            return holder != null && holder.Value is T ? (T)holder.Value : default(T);
        }
    }
}
