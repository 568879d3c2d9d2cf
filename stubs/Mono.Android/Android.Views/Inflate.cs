// Stand-in for View.Inflate and AnimationUtils: both build what the device's resources define
// (LayoutInflater.Layouts, AnimationUtils.Animations); an id the device lacks is not found.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public partial class View
    {
        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }
    }
}

namespace Android.Views.Animations
{
    public static partial class AnimationUtils
    {
        /// <summary>Animation builders by animation resource id.</summary>
        public static readonly Dictionary<int, Func<Animation>> Animations = new Dictionary<int, Func<Animation>>();

        public static Animation LoadAnimation(Context context, int id)
        {
            Func<Animation> build;
            lock (Animations)
                Animations.TryGetValue(id, out build);
            if (build == null)
                throw new Android.Content.Res.Resources.NotFoundException("Animation resource ID #0x" + id.ToString("x"));
            return build();
        }
    }
}
