/*
 * Draws the graphic for one coffee maker care status item onto the canvas of a FrameLayout. The
 * Item setter invalidates the view, and OnDraw picks a shape by widget type: a horizontal bar with
 * a rounded square for days left, a ring for cups left; other types draw nothing. Both shapes fit
 * a centred square whose side is the smaller of width and height minus twice the spacing
 * dimension. Both draw a full track in the fill level colour, then an accent overlay sized by one
 * minus Value over FullValue.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Widget;
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;

namespace Torrito.Appliances.Droid.Views
{
    [Register("Torrito.Appliances.Droid.Views.CareStatusGraphView")]
    public class CareStatusGraphView : FrameLayout
    {
        /// <summary>
        /// Angles are in degrees; -90 starts the arc at the top, and positive sweeps run clockwise.
        /// </summary>
        private const float _startAngle = -90;
        private const float _maxAngle = 360;
        /// <summary>
        /// Stroke widths and the corner radius are in dp and are multiplied by display density when
        /// drawn.
        /// </summary>
        private const float _progressStrokeWidth = 4.64f;
        private const float _squareStrokeWidth = 1f;
        private const float _squareLineStrokeWidth = 3f;
        private const float _squareCornerRadius = 3.49f;

        /// <summary>
        /// Progress ratio at which the ring counts as full; larger ratios are clamped to it.
        /// </summary>
        private float _maxValue = 1f;

        private CareStatusWidgetItem _item;

        public CareStatusWidgetItem Item
        {
            get { return _item; }
            set
            {
                // Assigning an item equal to the current one skips the redraw.
                if (_item == value)
                {
                    return;
                }

                _item = value;
                Invalidate();
            }
        }

        public CareStatusGraphView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public CareStatusGraphView(Context context) : base(context)
        {
            Initialize();
        }

        public CareStatusGraphView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CareStatusGraphView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public CareStatusGraphView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        private void Initialize()
        {
            // A ViewGroup such as FrameLayout skips OnDraw by default; clearing the will-not-draw
            // flag makes OnDraw run.
            SetWillNotDraw(false);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (Item == null)
            {
                return;
            }

            var spacing = Resources.GetDimension(Resource.Dimension.coffeemaker_care_status_widget_spacing);
            // For example, a 100 by 80 px view with 8 px spacing gives graphSize 80 - 16 = 64.
            var graphSize = (Width < Height ? Width : Height) - 2 * spacing;

            // One brush is shared with the chosen drawing method, which recolours it before each
            // stroke.
            var brush = new Paint
            {
                StrokeWidth = _progressStrokeWidth * Resources.DisplayMetrics.Density,
                Color = new Color(ContextCompat.GetColor(Context, Resource.Color.AccentColor)),
                AntiAlias = true,
                StrokeCap = Paint.Cap.Round,
                StrokeJoin = Paint.Join.Round
            };
            brush.SetStyle(Paint.Style.Stroke);

            switch (Item.WidgetType)
            {
                case CareStatusWidgetType.DaysLeft:
                    OnDrawHorizontalProgress(canvas, graphSize, brush);
                    OnDrawSquare(canvas, graphSize);
                    break;

                case CareStatusWidgetType.CupsLeft:
                    OnDrawCircle(canvas, graphSize, brush);
                    break;
            }
        }

        private void OnDrawSquare(Canvas canvas, float graphSize)
        {
            var squareBrush = new Paint
            {
                StrokeWidth = _squareStrokeWidth * Resources.DisplayMetrics.Density,
                Color = new Color(ContextCompat.GetColor(Context, Resource.Color.SeparatorsColor)),
                AntiAlias = true,
                StrokeCap = Paint.Cap.Round,
                StrokeJoin = Paint.Join.Round
            };
            squareBrush.SetStyle(Paint.Style.Stroke);

            var cornerRadius = _squareCornerRadius * Resources.DisplayMetrics.Density;
            // Centred square of side graphSize, stroked with the thinner separator-coloured brush.
            var rect = new RectF(Width / 2f - graphSize / 2, Height / 2f - graphSize / 2, Width / 2f + graphSize / 2, Height / 2f + graphSize / 2);
            canvas.DrawRoundRect(rect, cornerRadius, cornerRadius, squareBrush);

            squareBrush.StrokeWidth = _squareLineStrokeWidth * Resources.DisplayMetrics.Density;

            var spacing = Resources.GetDimension(Resource.Dimension.coffeemaker_care_status_widget_spacing);
            // Two short vertical ticks straddle the square's top edge, reaching spacing/2 above
            // and below it, placed graphSize/6 left and right of centre.
            var lineMinY = Height / 2 - graphSize / 2 - spacing / 2;
            var lineMaxY = Height / 2 - graphSize / 2 + spacing / 2;

            var lineMinX = Width / 2f - graphSize / 6;
            var lineMaxX = Width / 2f + graphSize / 6;

            canvas.DrawLine(lineMinX, lineMinY, lineMinX, lineMaxY, squareBrush);
            canvas.DrawLine(lineMaxX, lineMinY, lineMaxX, lineMaxY, squareBrush);
        }

        private void OnDrawHorizontalProgress(Canvas canvas, float graphSize, Paint brush)
        {
            var spacing = Resources.GetDimension(Resource.Dimension.coffeemaker_care_status_widget_spacing);
            // The bar sits spacing above the square's bottom edge and is inset by spacing from
            // each side.
            var bottom = Height / 2 + graphSize / 2 - spacing;
            var left = Width / 2 - graphSize / 2 + spacing;
            var right = Width / 2 + graphSize / 2 - spacing;

            brush.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.TwinDosFillLevelColor));
            canvas.DrawLine(left, bottom, right, bottom, brush);

            // With Value 3 and FullValue 12 the ratio is 0.25, so progressX lies three quarters of
            // the way from left to right. A FullValue of zero gives an infinite or NaN float, not
            // an exception.
            var progressX = ((right - left) * (1 - (float)Item.Value / (float)Item.FullValue) + left);

            brush.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.AccentColor));

            canvas.DrawLine(left, bottom, progressX, bottom, brush);
        }

        private void OnDrawCircle(Canvas canvas, float circleSize, Paint brush)
        {
            var rect = new RectF(Width / 2f - circleSize / 2, Height / 2f - circleSize / 2, Width / 2f + circleSize / 2, Height / 2f + circleSize / 2);

            // Value 3 of 12 gives progress 0.25 and sweep 90, so the accent arc covers the
            // remaining 270 degrees clockwise from the top.
            var progress = (float)Item.Value / (float)Item.FullValue;
            var sweep = Math.Min(progress, _maxValue) / _maxValue * _maxAngle;

            brush.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.TwinDosFillLevelColor));
            canvas.DrawArc(rect, _startAngle, _maxAngle, false, brush);

            brush.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.AccentColor));
            canvas.DrawArc(rect, _startAngle, _maxAngle - sweep, false, brush);
        }
    }
}
