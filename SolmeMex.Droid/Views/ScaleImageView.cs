/*
 * Zooms the whole view with pinch gestures by setting ScaleX and ScaleY, keeping the scale between
 * 1 and MaxScale.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// Image the user zooms with two fingers, between its own size and five times that.
    /// </summary>
    public class ScaleImageView : ImageView
    {
        private const float MaxScale = 5f;
        private readonly ScaleGestureDetector _scaleDetector;
        private float _scale = 1f;

        public ScaleImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            _scaleDetector = new ScaleGestureDetector(context, new ScaleListener(this));
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            _scaleDetector.OnTouchEvent(e);
            // Returning true for every event, including the first down, keeps the rest of each
            // gesture coming to this view.
            return true;
        }

        private class ScaleListener : ScaleGestureDetector.SimpleOnScaleGestureListener
        {
            private readonly ScaleImageView _view;

            public ScaleListener(ScaleImageView view)
            {
                _view = view;
            }

            public override bool OnScale(ScaleGestureDetector detector)
            {
                // The new scale is the old one times the pinch factor, then clamped. At 4 with a
                // factor of 1.5 it gives 6, which is kept at 5; at 1.2 with a factor of 0.5 it
                // gives 0.6, which is kept at 1.
                _view._scale = Math.Max(1f, Math.Min(_view._scale * detector.ScaleFactor, MaxScale));
                _view.ScaleX = _view._scale;
                _view.ScaleY = _view._scale;
                return true;
            }
        }
    }
}
