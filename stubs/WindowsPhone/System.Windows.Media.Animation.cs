// Stand-in for the phone: Silverlight's animations (System.Windows.Media.Animation). Nothing is drawn,
// so Begin sets each animation's To value on its target at once.
using System.Collections.Generic;

namespace System.Windows.Media.Animation
{
    public abstract class Timeline : DependencyObject
    {
        internal DependencyObject Target;
        internal PropertyPath TargetProperty;

        public Duration Duration { get; set; }
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
    }

    public sealed class Storyboard : Timeline
    {
        public List<Timeline> Children { get; } = new List<Timeline>();

        public static void SetTarget(Timeline element, DependencyObject value) => element.Target = value;

        public static void SetTargetProperty(Timeline element, PropertyPath path) => element.TargetProperty = path;

        public void Begin()
        {
            // From and Duration go unused and each child must be a DoubleAnimation, unlike
            // Silverlight, which animates over time.
            foreach (DoubleAnimation animation in Children)
            {
                if (animation.To.HasValue)
                {
                    animation.Target.GetType().GetProperty(animation.TargetProperty.Path).SetValue(animation.Target, animation.To.Value);
                }
            }
        }
    }
}
