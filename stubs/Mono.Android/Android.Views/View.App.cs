// The part of the android.view.View stand-in that the app (005) calls beyond 002: backgrounds and
// View.Inflate, and the animations loaded by resource id (AnimationUtils; the device fills
// AnimationUtils.Animations).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        Drawable background;

        /// <summary>The background drawable resource, or 0.</summary>
        public int BackgroundResource { get; private set; }

        public Drawable Background
        {
            get { return background ?? (background = new Drawable()); }
            set { background = value; }
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
            background = new Drawable(resid);
        }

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
        public static readonly Dictionary<int, Func<Context, Animation>> Animations = new Dictionary<int, Func<Context, Animation>>();

        public static Animation LoadAnimation(Context context, int id)
        {
            Func<Context, Animation> build;
            lock (Animations)
                if (!Animations.TryGetValue(id, out build))
                    throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return build(context);
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>A drawable: the resource it comes from and the colour filter set on it.</summary>
    public partial class Drawable : Java.Lang.Object
    {
        public Drawable()
        {
        }

        public Drawable(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; private set; }

        public Color? ColorFilter { get; private set; }

        public PorterDuff.Mode ColorFilterMode { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            ColorFilter = color;
            ColorFilterMode = mode;
        }
    }
}

namespace Android.Graphics
{
    public partial class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            Clear,
            Src,
            Dst,
            SrcOver,
            DstOver,
            SrcIn,
            DstIn,
            SrcOut,
            DstOut,
            SrcAtop,
            DstAtop,
            Xor,
            Darken,
            Lighten,
            Multiply,
            Screen,
        }
    }
}
