/*
 * Draws a score tile: two gray caption lines, a bitmap colored by the score, and the score as text
 * near the bottom edge. The score and captions come in through the first constructor and are only
 * read in OnDraw. The constructors that take attributes leave the score at 0 and the captions
 * unset. OnDraw picks green, orange or red at thresholds 6.66 and 3.33. It then places the score's
 * whole part and its fraction as separately sized pieces of text.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Text;
using Java.Util;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
    public class DrivingNotes : View
    {
        private double notes;
        private string t1;
        private string t2;

        Paint paint = new Paint();
        Path path = new Path();


        
        public DrivingNotes(Context context,double Notes, string T1, string T2) : base(context) 
        {
            notes=Notes;
            t1 = T1;
            t2 = T2;
            Initialize();
        }

        protected override void OnDraw(Canvas canvas)
        {
            // When the text of notes, split on the Java default locale's decimal separator, has no
            // fractional piece (as for 7), the separator and a 0 are appended and the text is
            // parsed back into notes.
            if (notes.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator).Count() == 1)
            {
                notes = double.Parse(notes.ToString() + DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator.ToString() + "0");
            }

            // One-decimal text used by every branch below; for example, 6.84 gives "6.8". It is
            // split again on the locale separator into whole part and fraction.
            var noteS = notes.ToString("N1");



            int FontSize = 25;

            //draw T1
            Paint p1 = new Paint();
            p1.AntiAlias = true;
            p1.Color = Android.Graphics.Color.Gray;
            p1.SetTypeface(Typeface.Default);
            p1.TextSize = FontSize;
            // Text is placed by its baseline, so the two captions sit at y = 25 and y = 50.
            canvas.DrawText(t1, 0, FontSize, p1);

            //draw T2
            canvas.DrawText(t2, 0, FontSize * 2, p1);


            //draw bitmap
            p1.SetTypeface(Typeface.DefaultBold);


            Bitmap myBitmap = null;

            // Scores of 6.66 and up are green, 3.33 up to 6.66 orange, and everything lower,
            // negatives included, red.
            if (notes >= 6.66)
            {
                myBitmap=BitmapFactory.DecodeResource(this.Context.Resources, Resource.Drawable.bitmap_green);
            }
            else if (notes >= 3.33)
            {
                myBitmap = BitmapFactory.DecodeResource(this.Context.Resources, Resource.Drawable.bitmap_orange);
            }
            else
            {
                myBitmap = BitmapFactory.DecodeResource(this.Context.Resources, Resource.Drawable.bitmap_red);
            }


                // The bitmap is stretched across the full clip width, from y = 52 just under the
                // captions down to 50 pixels above the clip bottom.
                canvas.DrawBitmap(myBitmap, new Rect(0, 0, myBitmap.Width, myBitmap.Height), new RectF(0, FontSize * 2 + 2, canvas.ClipBounds.Right - canvas.ClipBounds.Left, canvas.ClipBounds.Bottom - FontSize * 2), p1);
            

            //Draw the text                                       
            p1.Color = Android.Graphics.Color.Black;
            p1.TextSize = 20;
            // Scores strictly between 0 and 10 are drawn as the whole part at size 30, then "."
            // plus the fraction at size 25. Both sit on a baseline 2 pixels above the bottom, so
            // 7.5 gives "7" followed by ".5".
            if (notes < 10 & notes> 0)
            {
                float[] T1_1 = new float[1];
                p1.GetTextWidths(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0], T1_1);
                p1.TextSize = FontSize;
                float[] T_2 = new float[2];
                p1.GetTextWidths(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0], T_2);

                // Hal averages the first digit's width at sizes 20 and 25 and is subtracted from
                // the horizontal center to get the starting x.
                float Hal = (T1_1[0] + T_2[0]) / 2;
                
                // Width of the whole part at the size it is drawn with below.
                p1.TextSize = FontSize + 5;
                float W = p1.MeasureText(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0]);
                p1.TextSize = FontSize;

                // The fraction starts W to the right of the whole part, directly after its size-30
                // digits. The dot is a literal "." whatever the locale separator is.
                canvas.DrawText("." + noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[1], canvas.ClipBounds.Right / 2 - Hal + W, canvas.ClipBounds.Bottom - 2, p1);

                p1.TextSize = FontSize + 5;
                canvas.DrawText(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0], canvas.ClipBounds.Right / 2 - Hal, canvas.ClipBounds.Bottom - 2, p1);
            }
            else
            {
                // Exactly 10 is drawn as "10" at size 20, shifted left by half the summed width of
                // its two digits.
                if (notes == 10)
                {
                    float[] T1 = new float[2];
                    p1.GetTextWidths(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0], T1);

                    float Hal = (T1[0] + T1[1]) / 2;

                    canvas.DrawText(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0], canvas.ClipBounds.Right / 2 - Hal, canvas.ClipBounds.Bottom - 2, p1);

                }
                else
                {
                    // Negative scores and scores above 10 match no branch and get no number.
                    if (notes == 0)
                    {
                        // For "0" only the first width slot is filled and the second stays 0, so
                        // Hal is half the digit's width.
                        float[] T1 = new float[2];
                        p1.GetTextWidths(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0], T1);

                        float Hal = (T1[0] + T1[1]) / 2;

                        canvas.DrawText(noteS.ToString().Split(DecimalFormatSymbols.GetInstance(Locale.Default).DecimalSeparator)[0], canvas.ClipBounds.Right / 2 - Hal, canvas.ClipBounds.Bottom - 2, p1);

                    }

                }
            }
           


        }

        public DrivingNotes(Context context, IAttributeSet attrs) :  base(context, attrs)
        {
            
            Initialize();
        }
        public DrivingNotes(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

            Initialize();
        }

        private void Initialize()
        {
            
        }
    }
}
