/*
 * Custom view that captures a finger-drawn signature as a smoothed path and keeps two text
 * encodings of its strokes. Touch down, move and up build the path and a point list. On touch up
 * each segment is appended to Data in view pixels and to DataBO scaled to a fixed grid. LoadData
 * redraws a path from a saved Data string. The constructor turns the Micronet signature mode on
 * and Dispose turns it off, with failures ignored on other hardware.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Lang;
using Micronet.Hardware;

namespace ELRIZA
{
	public class Signature : View
	{
		private Paint paint = new Paint();
		private Paint paintR = new Paint();
		private Path path = new Path();
		private Path pathR = new Path();
		private RectF dirtyRect = new RectF();
		/// <summary>
		/// Points of the current stroke. Pos 0 marks the first point and 1 each following point.
		/// The list is emptied after each TouchUp.
		/// </summary>
		private List<MyPoint> Points = new List<MyPoint>();
		
	    float lastTouchX;
	    float lastTouchY;
		private float _mX;
		private float _mY;
		/// <summary>
		/// Minimum move in pixels on either axis before a new curve segment is added, so small
		/// jitter adds nothing.
		/// </summary>
		private const float TOUCH_TOLERANCE = 4f;
		
	    /// <summary>
	    /// When set, the enclosing scroll view is told not to intercept touches once a stroke
	    /// starts, so moves draw instead of scrolling.
	    /// </summary>
	    public ScrollView V;
	
		public Signature(Context context): base (context)
		{
	        paint.AntiAlias = true;
	        paint.Color = Color.Black;
	        paint.SetStyle(Paint.Style.Stroke);
	        paint.StrokeJoin = Paint.Join.Round;
	        paint.StrokeWidth = STROKE_WIDTH;
	        try {
            MicronetHardware.Instance.SetSignatureMode(true);
        } catch 
        {
        }
		}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            try {
                        MicronetHardware.Instance.SetSignatureMode(false);
                    } catch 
            {
            }
        }

		protected override void OnDraw (Canvas canvas)
		{
			DisplayMetrics metrics = Resources.DisplayMetrics;
			 // The width is recomputed on each draw as 2 dp in pixels, so it is 4 px at density
			 // 2.0. This also overwrites the static STROKE_WIDTH shared by all instances.
			 STROKE_WIDTH = Android.Util.TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, metrics); 
               
			paint.StrokeWidth=STROKE_WIDTH;
			
			base.OnDraw (canvas);
			
            canvas.DrawPath(path, paint);
		}
		public string Data="";
		public string DataBO="";
		/// <summary>
		/// Restores a path from Data-format text, where each '|' entry is "x1;y1;x2;y2". An entry
		/// starting where the previous one ended continues the path, and any other entry starts a
		/// new subpath. Each entry adds a curve to the midpoint, so "10;20;30;40|" moves to (10,20)
		/// and curves to (20,30). An entry with fewer than four fields throws.
		/// </summary>
		public void LoadData(string DataS,string DataBo)
		{
			Data = DataS;
			DataBO =DataBo;
									

			float X=0;
			float Y=0;
			foreach(string s in DataS.Split('|'))
			{
				if(s!="")
				{
			float xx = Convert.ToSingle(s.Split(';')[0]);
			float yy= Convert.ToSingle(s.Split(';')[1]);
			float xxx=Convert.ToSingle(s.Split(';')[2]);
			float yyy=Convert.ToSingle(s.Split(';')[3]);
			
			
			lastTouchX = xx;
            lastTouchY = yy;
            resetDirtyRect(xxx, yyy);
            expandDirtyRect(xxx, yyy);
			
			
			

                if((xx == X)&&(yy == Y))
                {
                   
                }
                else
                {
                    path.MoveTo(xx, yy);
                }
                path.QuadTo(xx, yy, (xxx + xx) / 2, (yyy + yy) / 2);
                X = xxx;
                Y = yyy;
				
				}
			}
			
		}
		
		
		 
		private Android.Graphics.Canvas _canvas;
		
		/// <summary>
		/// Public and static, so every Signature view shares it. HALF_STROKE_WIDTH is fixed at 5
		/// when the type initializes.
		/// </summary>
		public static float STROKE_WIDTH = 10f;
		private static float HALF_STROKE_WIDTH = STROKE_WIDTH / 2f; 
		protected override void OnSizeChanged(int w, int h, int oldw, int oldh) 
		{
            base.OnSizeChanged(w, h, oldw, oldh);

            // A bitmap of the view's size backs _canvas, which TouchUp draws on. A zero size keeps
            // the previous canvas.
            if ((w > 0) && (h > 0)) 
			{
                Bitmap image = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
                _canvas = new Canvas(image);
            }
        }

		private void TouchStart (float x, float y)
		{
			if(V!=null)
			{
				
				V.RequestDisallowInterceptTouchEvent(true);
			}
			Points.Add(new MyPoint(x, y, 0));
			path.MoveTo(x,y);
            _mX = x;
            _mY = y;
        }
        /// <summary>
        /// Moving from (100,100) to (103,102) adds nothing. Moving to (104,100) adds a curve with
        /// its control point at (100,100), ending halfway at (102,100).
        /// </summary>
        private void TouchMove(float x, float y)
        {
            float dx = System.Math.Abs(x - _mX);
            float dy = System.Math.Abs(y - _mY);
			
			
			
            if (dx >= TOUCH_TOLERANCE || dy >= TOUCH_TOLERANCE)
            {
                path.QuadTo(_mX,_mY,(x + _mX) / 2,(y + _mY) / 2);
                Points.Add(new MyPoint(x, y, 1));
                _mX = x;
                _mY = y;
            }
        }
        private void TouchUp()
        {
            // Ends the stroke with a straight line to the last accepted point and records that
            // point again.
            path.LineTo(_mX, _mY);
            _canvas.DrawPath( path, paint);
            Points.Add(new MyPoint(_mX, _mY, 1));
            
			
			
			
			// Each Pos 1 point appends a segment from the point before it: Data uses view pixels,
			// and DataBO scales X to 0..450 and Y to 0..172 when the view is wider than tall, and
			// the reverse otherwise. In a 900x344 view, point (450,172) becomes (225,86).
			MyPoint PRE = new MyPoint(0, 0, 0);
			foreach(MyPoint P in Points)
			{
				if(P.Pos!=0)
				{
					Data+=string.Format("{0};{1};{2};{3}|",PRE.X,PRE.Y,P.X,P.Y);
					
					int Hei = Width;
					int Wid = Height;
					bool GERORENTATION=false;
					
					
					if (Height < Width)
					{
						GERORENTATION=true;
					}
					
					
					int X1 = (int)((PRE.X * (GERORENTATION ? 450 : 172)) / Hei);
					int X2 = (int)((P.X * (GERORENTATION ? 450 : 172)) / Hei);
					int Y1 = (int)((PRE.Y * (GERORENTATION ? 172 : 450)) / Wid);
					int Y2 = (int)((P.Y *(GERORENTATION ? 172 : 450)) / Wid);
					DataBO +=string.Format("{0};{1};{2};{3}|",X1,Y1,X2,Y2);
				}
				PRE=P;
			}
			// Emptying Points keeps the next stroke from being joined to this one, while Data and
			// DataBO keep growing across strokes.
			Points = new List<MyPoint>();
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            float eventX = e.GetX();
            float eventY = e.GetY();
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    TouchStart(eventX, eventY);
                    Invalidate();
                    break;
                case MotionEventActions.Move:
                    TouchMove(eventX, eventY);
                    Invalidate();
                    break;
                case MotionEventActions.Up:
                    TouchUp();
                    Invalidate();
                    break;
            }

            // Returning true for every event keeps the move and up events of the gesture coming.
            // Other actions, such as Cancel, are consumed without changes.
            return true;
        }

		
		public void ClearSignature()
		{
			// Resets the path, both strings and the pending points, then redraws.
			path.Reset ();
			Data="";
			DataBO="";
			Points= new List<MyPoint>();
			RefreshDrawableState();
			Invalidate();
		}

		
		/// <summary>
		/// Widens dirtyRect to include the given point. It is used only by LoadData.
		/// </summary>
		void expandDirtyRect(float historicalX, float historicalY) 
		{
            if (historicalX < dirtyRect.Left)
            {
                dirtyRect.Left = historicalX;
            }
            else if (historicalX > dirtyRect.Right)
            {
                dirtyRect.Right = historicalX;
            }
            if (historicalY < dirtyRect.Top)
            {
                dirtyRect.Top = historicalY;
            }
            else if (historicalY > dirtyRect.Bottom)
            {
                dirtyRect.Bottom = historicalY;
            }
        }


		/// <summary>
		/// Sets dirtyRect to the box spanning the last touch and the given point.
		/// </summary>
		void resetDirtyRect(float eventX, float eventY) 
		{
            dirtyRect.Left = System.Math.Min(lastTouchX, eventX);
            dirtyRect.Right = System.Math.Max(lastTouchX, eventX);
            dirtyRect.Top = System.Math.Min(lastTouchY, eventY);
            dirtyRect.Bottom = System.Math.Max(lastTouchY, eventY);
        }
		
		
		
	}
	/// <summary>
	/// A recorded touch point. Pos 0 starts a stroke, and any other value marks a point that
	/// TouchUp joins to the previous one.
	/// </summary>
	class MyPoint
    {
        public MyPoint(float x, float y,int pos)
        {
            X = x;
            Y = y;
            Pos = pos;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public int Pos;
    }
}
