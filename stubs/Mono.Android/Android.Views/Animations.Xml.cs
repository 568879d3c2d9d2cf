// Stand-in for android.view.animation.AnimationSet and ScaleAnimation, the kinds an animation
// resource (Resources/anim/*.xml) holds besides alpha and translate; the device builds them from
// the XML (Android.Headless.Device.LoadResources).
using System.Collections.Generic;
using System.Linq;

namespace Android.Views.Animations
{
    /// <summary>Animations run together: the set lasts as long as its longest member.</summary>
    public partial class AnimationSet : Animation
    {
        readonly List<Animation> animations = new List<Animation>();

        public AnimationSet(bool shareInterpolator)
        {
        }

        public IList<Animation> Animations
        {
            get { return animations; }
        }

        public void AddAnimation(Animation a)
        {
            animations.Add(a);
            Duration = animations.Max(x => x.StartOffset + x.Duration);
        }
    }

    public partial class ScaleAnimation : Animation
    {
        public ScaleAnimation(float fromX, float toX, float fromY, float toY)
        {
            FromX = fromX;
            ToX = toX;
            FromY = fromY;
            ToY = toY;
        }

        public float FromX { get; }
        public float ToX { get; }
        public float FromY { get; }
        public float ToY { get; }
    }
}
