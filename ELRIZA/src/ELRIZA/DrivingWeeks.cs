/*
 * Draws a ten-slot weekly bar chart. Each slot gets a gray background bar, then a bar for one
 * score scaled to a 0 to 10 range and colored by thresholds at 6.66 and 3.33. Month labels are
 * drawn underneath. LoadData supplies the scores, and OnDraw pads a short list with -1 at the
 * front so the last scores land in the rightmost slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
    public class DrivingWeeks : View
    {
        List<double> _Notes = new List<double>();

        Paint paint = new Paint();
        Path path = new Path();

        

        /// <summary>
        /// Applied with integer division to offsets and text sizes, so 25 becomes 12, 50 becomes 25
        /// and 60 becomes 30.
        /// </summary>
        public static int DIV = 2;
        public DrivingWeeks(Context context): base(context) 
        {
            Initialize();
            paint.AntiAlias = true;
            paint.Color = Color.LightGray;

        }

        protected override void OnDraw(Canvas canvas)
        {


            base.OnDraw(canvas);

            //num 10
            int width1 = (canvas.ClipBounds.Width()/16);


            for (int i = 0; i < 10; i++)
            {
                canvas.DrawRect(new RectF(width1 + width1 * (i * 1.5F), 30, (i + 1) * (width1 * 1.5F), canvas.ClipBounds.Bottom - 50/DIV), paint);
            }

            int _i = 0;

            string MonthC = "";





            Paint p = new Paint();
            p.AntiAlias = true;
            p.Color = Color.Black;
            p.SetTypeface(Typeface.Default);
            p.TextSize = 25/DIV;
            canvas.DrawText(Resources.GetString(Resource.String.top10), 10 / DIV, 25 / DIV, p);



            int l = _Notes.Count();
            if (l < 10)
            {
                // The padding goes into the caller's own list held from LoadData, so later draws
                // already find ten items. A list longer than ten is not trimmed.
                for (int _l=1;_l<=(10-l);_l++)
                {
                    _Notes.Insert(0, -1);
                }
            }
            
            



            foreach (double Note in _Notes)
            {
                double H = Note;
               



                // With bottom 230 and score 5, Percent is 200 - 200 × 0.5 = 100, so the bar runs
                // from y = 115 to 205.
                float Percent = (float)(canvas.ClipBounds.Bottom - 60 / DIV - (canvas.ClipBounds.Bottom - 60 / DIV) * (H / 10.00));
               
                Paint p2 = new Paint();
                p2.AntiAlias = true;
                if (H >= 6.66)
                {
                    p2.Color = Color.Green;
                }
                else if (H >= 3.33)
                {
                    p2.Color = Color.Orange;

                }
                else if (H >= 0)
                {
                    p2.Color = Color.Red;

                }
                else
                {
                    // Negative values, such as the -1 padding, are gray.
                    p2.Color = Color.LightGray;

                }


                canvas.DrawRect(new RectF(width1 + width1 * (_i * 1.5F), 30 / DIV + Percent, (_i + 1) * (width1 * 1.5F), canvas.ClipBounds.Bottom - 50 / DIV), p2);




                //draw T

                DateTime DT =  DateTime.Now.AddDays((10 - _i)*-7);
                // Slot i is dated (10 - i) weeks back, so slot 0 is 70 days ago and slot 9 is 7
                // days ago. A month name is drawn only when it differs from the previous label,
                // and MonthC starts empty, so the first slot is always labeled.
                if (DT.ToString("MMM") != MonthC )
                {
                    MonthC = DateTime.Now.AddDays((10 - _i) * -7).ToString("MMM");
                    Paint p1 = new Paint();
                    p1.AntiAlias = true;
                    p1.Color=Color.Black;
                    p1.SetTypeface(Typeface.Default);
                    p1.TextSize = 25/DIV;
                    canvas.DrawText(MonthC, width1 + width1 * (_i * 1.5F), canvas.ClipBounds.Bottom - 25 / DIV, p1);
                }

                 
                

                _i = _i + 1;
            }
        }

        /// <summary>
        /// Nothing here triggers a redraw; the list is read at the next OnDraw.
        /// </summary>
        public void LoadData(List<double> Notes)
        {
            _Notes = Notes;
        }
        public DrivingWeeks(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }
        public DrivingWeeks(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
    }
}
