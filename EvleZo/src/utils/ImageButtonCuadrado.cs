/*
 * An ImageButton that always lays itself out as a square whose side is the measured height.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace EvleZo.utils
{
    [Register("EvleZo.utils.ImageButtonCuadrado")]
    public class ImageButtonCuadrado : ImageButton
    {
        public ImageButtonCuadrado(Context context) : base(context)
        {
        }

        public ImageButtonCuadrado(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ImageButtonCuadrado(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // base.OnMeasure must run first so that MeasuredHeight holds a value. The measured
            // width is then dropped, so a button measured 300 wide and 120 tall ends up 120 by
            // 120.
            int width = MeasuredHeight;

            SetMeasuredDimension(width, width);
        }
    }
}
