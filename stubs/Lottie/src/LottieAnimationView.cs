// Stand-in for the Lottie library (Com.Airbnb.Lottie) on the Android host stand-in: the animation view
// keeps its progress range and play state; no animation is loaded or drawn.
using System;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : ImageView
    {
        float progress;
        float minProgress;
        float maxProgress = 1f;

        public LottieAnimationView(Context context) : base(context) { }
        public LottieAnimationView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LottieAnimationView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public event EventHandler AnimationEnd;

        /// <summary>The progress, kept within the min/max range.</summary>
        public float Progress
        {
            get => progress;
            set => progress = Math.Max(minProgress, Math.Min(maxProgress, value));
        }

        public bool IsAnimating { get; private set; }
        public int RepeatCount { get; set; }
        public float Speed { get; set; } = 1f;
        public string AnimationName { get; private set; }

        public void SetAnimation(string assetName) => AnimationName = assetName;

        readonly System.Collections.Generic.List<Android.Animation.Animator.IAnimatorListener> listeners = new System.Collections.Generic.List<Android.Animation.Animator.IAnimatorListener>();
        public void AddAnimatorListener(Android.Animation.Animator.IAnimatorListener listener) => listeners.Add(listener);
        public void RemoveAnimatorListener(Android.Animation.Animator.IAnimatorListener listener) => listeners.Remove(listener);
        public void RemoveAllAnimatorListeners() => listeners.Clear();

        public void SetMinAndMaxProgress(float min, float max)
        {
            minProgress = Math.Max(0f, Math.Min(min, max));
            maxProgress = Math.Min(1f, Math.Max(min, max));
            Progress = progress;
        }

        /// <summary>
        /// Unlike Lottie, which hands listeners its animator and then moves the progress frame by
        /// frame until the animation ends, this stub passes null and leaves the progress at the
        /// minimum until something sets it.
        /// </summary>
        public void PlayAnimation()
        {
            progress = minProgress;
            IsAnimating = true;
            foreach (var l in listeners.ToArray()) l.OnAnimationStart(null);
        }

        public void ResumeAnimation() => IsAnimating = true;
        public void PauseAnimation() => IsAnimating = false;

        /// <summary>Stops the animation and tells the listeners.</summary>
        public void CancelAnimation()
        {
            if (!IsAnimating) return;
            IsAnimating = false;
            foreach (var l in listeners.ToArray()) l.OnAnimationCancel(null);
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
    }
}
