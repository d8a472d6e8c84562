/*
 * Records vehicle trips and captures on-screen signatures. MyTrip listens to IxsaRiaService trip
 * start, point and stop events and turns each one into serialized CLS_TRIP or CLS_TRACKPOINT
 * records queued in BO_Outbox. Picture is a touch view that draws black or red strokes and keeps
 * them as text in Data and DataBO; it can replay that text onto a path or into an image file.
 * Attach_adaptor binds a list of BO_Attach items to rows. ACTIVITY_SIGN_OFF builds the sign-off
 * screen around a Signature view and passes its DataBO to the current user activity when the user
 * confirms.
 */
using System;
using System.Collections.Generic;
using Android.Locations;
using Android.App;
using Newtonsoft.Json;
using ELRIZA.MVC.BO;
using System.IO;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using TaskRunner = System.Threading.Tasks.Task;

namespace IxsaRia
{
		/// <summary>
		/// Keeps the start time and position of the current trip so later point and stop events can
		/// fall back on them when BO_Trip record 1 does not exist.
		/// </summary>
		public class MyTrip {
			private DateTime STARTTRIP;
			private double _Lat;
			private double _Long;

			/// <summary>
			/// Only the first instance subscribes to the service events and registers itself in
			/// ELRIZA.Util.TRIP; any later instance built while TRIP is set receives no events.
			/// </summary>
			public MyTrip() {
				if (ELRIZA.Util.TRIP == null) {
					IxsaRiaService.OnTripStart += HandleOnTripStart;
					IxsaRiaService.OnTripPoint += HandleOnTripPoint1;
					IxsaRiaService.OnTripStop += HandleOnTripStop;
					ELRIZA.Util.TRIP = this;
				}
			}

			public void EndMyTrip() {
			}

			/// <summary>
			/// Queues one TRIPPOINT message with event code 2 for each position update, using the
			/// trip start date as the link to its trip.
			/// </summary>
			void HandleOnTripPoint1(double Lat, double Long, DateTime Dt, decimal Distance, decimal speed, decimal heading) {	
				BO_Trip TRIP = BO_Trip.GetByID(1);

				// Latitudes outside -90..90 are treated as invalid fixes and produce no message;
				// the stop and start handlers apply the same filter.
				if (Lat >= -90 && Lat <= 90) {
					CLS_TRACKPOINT TRackpoint = new CLS_TRACKPOINT();

					TRackpoint._START_TRIP_DATE = TRIP == null ? this.STARTTRIP : TRIP.DATE;
					TRackpoint._TRACKPOINT_DATE = Dt;
					TRackpoint._SPEED = (double)speed;
					// The distance is divided by 1000 before storing, so 2500 becomes 2.5.
					TRackpoint._DISTANCE = (double)Distance/1000;
					TRackpoint._LATITUDE = Lat;
					TRackpoint._LONGITUDE = Long;
					TRackpoint._VEHICLE_EVENT = 2;
					TRackpoint._HEADING = (double)heading;

						BO_Outbox O=new BO_Outbox();
						O.MessageType="TRIPPOINT";
						O.JSON=Newtonsoft.Json.JsonConvert.SerializeObject(TRackpoint);
						// A message is saved only when a current user exists with a nonzero
						// TrackProfile; otherwise the serialized record is discarded. The record
						// is tagged with that user's ID.
						if(BO_User.GetLastCurrent()!=null && BO_User.GetLastCurrent().TrackProfile!=0){
							O.ResID=BO_User.GetLastCurrent().User_ID;
							O.Save();
						}
				}
			}

			/// <summary>
			/// Closes the trip by queuing two TRIP messages with end type 2 and then a final
			/// TRIPPOINT with event code 4 at the stop position, with speed and heading set to 0.
			/// </summary>
			void HandleOnTripStop(double Lat, double Long, DateTime Dt, decimal Distance, decimal MaxSpeed) {
				BO_Trip TRIP = BO_Trip.GetByID(1);

				if (Lat >= -90 && Lat <= 90) {
					CLS_TRIP T = new CLS_TRIP ();

					// Start coordinates and date come from BO_Trip record 1 when it exists,
					// otherwise from the values HandleOnTripStart stored in this instance.
					T._START_LATITUDE=TRIP == null ? _Lat : TRIP.LAT;
					T._START_LONGITUDE=TRIP == null ? _Long : TRIP.LONG;
					T._START_TRIP_DATE=TRIP == null ? this.STARTTRIP : TRIP.DATE;
					T._END_LATITUDE = Lat;
					T._END_LONGITUDE = Long;
					T._END_TRIP_DATE = Dt;
					T._END_TYPE = 2;
					T._START_TYPE = 1;
					T._TOTAL_IDLING = 0;
					T._DISTANCE = (double)Distance/1000;
					T._MAX_SPEED = (double)MaxSpeed;
					T._LEVEL = 1;

						// The same trip object is serialized twice, first with _LEVEL 1 and then
						// with _LEVEL 2; each copy passes through the same user check.
						BO_Outbox O=new BO_Outbox();
						O.MessageType="TRIP";
						O.JSON=Newtonsoft.Json.JsonConvert.SerializeObject(T);
						if(BO_User.GetLastCurrent()!=null && BO_User.GetLastCurrent().TrackProfile!=0){
							O.ResID=BO_User.GetLastCurrent().User_ID;
							O.Save();
						}

					T._LEVEL = 2;
				
						O=new BO_Outbox();
						O.MessageType="TRIP";
						O.JSON=Newtonsoft.Json.JsonConvert.SerializeObject(T);
						if(BO_User.GetLastCurrent()!=null && BO_User.GetLastCurrent().TrackProfile!=0){
							O.ResID=BO_User.GetLastCurrent().User_ID;
							O.Save();
						}

						CLS_TRACKPOINT TRackpoint = new CLS_TRACKPOINT();

						TRackpoint._START_TRIP_DATE = TRIP == null ? this.STARTTRIP : TRIP.DATE;
						TRackpoint._TRACKPOINT_DATE = Dt;
						TRackpoint._SPEED = 0;
						TRackpoint._DISTANCE = (double)Distance/1000;
						TRackpoint._LATITUDE = Lat;
						TRackpoint._LONGITUDE = Long;
						TRackpoint._VEHICLE_EVENT = 4;
						TRackpoint._HEADING = 0;

						O=new BO_Outbox();
						O.MessageType="TRIPPOINT";
						O.JSON=Newtonsoft.Json.JsonConvert.SerializeObject(TRackpoint);

						if(BO_User.GetLastCurrent()!=null && BO_User.GetLastCurrent().TrackProfile!=0){
							O.ResID=BO_User.GetLastCurrent().User_ID;
							O.Save();
						}
				}
			}

			/// <summary>
			/// Stores the start time and position for the later handlers, then queues two TRIP
			/// messages (levels 1 and 2) and a TRIPPOINT with event code 3.
			/// </summary>
			void HandleOnTripStart(double Lat, double Long, DateTime Dt) {
				if (Lat >= -90 && Lat <= 90) {
					this.STARTTRIP = Dt;
					this._Lat = Lat;
					this._Long = Long;
					CLS_TRIP T = new CLS_TRIP ();

					T._START_LATITUDE = Lat;
					T._START_LONGITUDE = Long;
					T._START_TRIP_DATE = Dt;
					// At start the end fields repeat the start fields and end type is 0, because
					// no stop has been seen yet.
					T._END_LATITUDE = Lat;
					T._END_LONGITUDE = Long;
					T._END_TRIP_DATE = Dt;
					T._END_TYPE = 0;
					T._START_TYPE = 1;
					T._TOTAL_IDLING = 0;
					T._DISTANCE = 0;
					T._MAX_SPEED = 0;
					T._LEVEL = 1;
				
						BO_Outbox O=new BO_Outbox();
						O.MessageType="TRIP";
						O.JSON=Newtonsoft.Json.JsonConvert.SerializeObject(T);

						if(BO_User.GetLastCurrent()!=null && BO_User.GetLastCurrent().TrackProfile!=0){
							O.ResID=BO_User.GetLastCurrent().User_ID;
							O.Save();
						}

						T._LEVEL = 2;
				
						O=new BO_Outbox();
						O.MessageType="TRIP";
						O.JSON=Newtonsoft.Json.JsonConvert.SerializeObject(T);

						if(BO_User.GetLastCurrent()!=null && BO_User.GetLastCurrent().TrackProfile!=0){
							O.ResID=BO_User.GetLastCurrent().User_ID;
							O.Save();
						}

						CLS_TRACKPOINT TRackpoint = new CLS_TRACKPOINT();

						// Unlike the other handlers, this uses the date just stored and never
						// reads BO_Trip record 1.
						TRackpoint._START_TRIP_DATE = this.STARTTRIP;
						TRackpoint._TRACKPOINT_DATE = Dt;
						TRackpoint._SPEED = 0;
						TRackpoint._DISTANCE = 0;
						TRackpoint._LATITUDE = Lat;
						TRackpoint._LONGITUDE = Long;
						TRackpoint._VEHICLE_EVENT = 3;
						TRackpoint._HEADING = 0;

						O=new BO_Outbox();
						O.MessageType="TRIPPOINT";
						O.JSON=Newtonsoft.Json.JsonConvert.SerializeObject(TRackpoint);
						if(BO_User.GetLastCurrent()!=null && BO_User.GetLastCurrent().TrackProfile!=0){
							O.ResID=BO_User.GetLastCurrent().User_ID;
							O.Save();
						}
				}
			}
		}
}

namespace ELRIZA
{
	/// <summary>
	/// Signature canvas with two pens: strokes go to path (black) or pathR (red), depending on
	/// IsBlack at the moment each touch arrives.
	/// </summary>
	public class Picture : View {
		float lastTouchX;
		float lastTouchY;

		public static float STROKE_WIDTH = 5f;
		/// <summary>
		/// Computed once when the type initializes, from the initial 5f, so it stays 2.5 even after
		/// constructors change STROKE_WIDTH.
		/// </summary>
		private static float HALF_STROKE_WIDTH = STROKE_WIDTH / 2;
		
		private Paint paint = new Paint();
		private Paint paintR = new Paint();
		private Android.Graphics.Path path = new Android.Graphics.Path ();
		private Android.Graphics.Path pathR = new Android.Graphics.Path ();
	
		private RectF dirtyRect = new RectF();

		public string File;
		Canvas CV;
		private bool IsBlack=true;
		private bool DRAW=true;
		/// <summary>
		/// Pos codes: 10 or 11 mark a touch-down in black or red; 20 or 21 mark a line point in
		/// black or red.
		/// </summary>
		private List<MyPoint> Points=new List<MyPoint>();
		/// <summary>
		/// Segments as "startX;startY;endX;endY;color|" in view pixels, where color is 0 for black
		/// and 1 for red.
		/// </summary>
		public string Data="";
		/// <summary>
		/// Segments as "startX;startY;endX;endY|" rescaled to a 450 by 172 grid and stored as
		/// integers.
		/// </summary>
		public string DataBO="";
		
		public ScrollView V;
		
		public Picture(Context context) : base(context) {
			DisplayMetrics metrics = Resources.DisplayMetrics;
			if (metrics.DensityDpi == DisplayMetricsDensity.Low)
				STROKE_WIDTH =5f;
			else
				STROKE_WIDTH = 10f;
			
			// The final width is 2 density-independent pixels converted for this screen, and this
			// value replaces the one chosen from DensityDpi.
			STROKE_WIDTH = TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, metrics);
			paint.AntiAlias = true;
			paint.Color = Color.Black;
			paint.SetStyle(Paint.Style.Stroke);
			paint.StrokeJoin = Paint.Join.Round;
			paint.StrokeWidth = STROKE_WIDTH;

			paintR.AntiAlias = true;
			paintR.Color = Color.Red;
			paintR.SetStyle(Paint.Style.Stroke);
			paintR.StrokeJoin = Paint.Join.Round;
			paintR.StrokeWidth = STROKE_WIDTH;

				// Signature mode is switched on while the view exists and off again in Dispose;
				// any exception from the hardware call is ignored.
				try{
					Micronet.Hardware.MicronetHardware.Instance.SetSignatureMode(true);
				}catch{
					
				}
		}

		public void setblack(){
			this.IsBlack=true;
		}

		public void setred(){
			this.IsBlack=false;
		}
		
		protected override void Dispose(bool disposing){
				try{
					Micronet.Hardware.MicronetHardware.Instance.SetSignatureMode(false);
				}catch{
					
				}
		}
		
		/// <summary>
		/// CV keeps the last canvas drawn on. After SavePic sets DRAW to false, neither path is
		/// painted any more.
		/// </summary>
		protected override void OnDraw(Canvas canvas) {
			base.OnDraw(canvas);
			if(this.DRAW){
				canvas.DrawPath(path, paint);
				canvas.DrawPath(pathR, paintR);
				this.CV=canvas;
			}
		}
		
		
		/// <summary>
		/// Burns the strokes into the image file named by File: the file is decoded, copied to a
		/// mutable RGB565 bitmap, the Data segments are redrawn scaled to the bitmap size, and the
		/// result is written back to the same file as JPEG at quality 100. Any exception is
		/// swallowed.
		/// </summary>
		public void SavePic(){
			try{
				this.DRAW=false;
					var Options=new BitmapFactory.Options();
					Bitmap bitmap=BitmapFactory.DecodeFile(File);

					Bitmap new1=bitmap;
					new1=new1.Copy(Bitmap.Config.Rgb565,true);
					bitmap.Dispose();

					Canvas c=new Canvas(new1);
					var W=Width;
					var H=Height;

					#region bitmap
					{
						this.path.Reset();
						this.pathR.Reset();
						float lastX=0;
						float lastY=0;
					
					
						// Both paths are rebuilt from Data rather than reused, because the stored
						// view coordinates must first be scaled to the bitmap's pixel size.
						foreach(string s in Data.Split('|')){
							if(s!=""){
								// Scaling example: with a 600-pixel-wide view and a
								// 1200-pixel-wide bitmap, x = 150 becomes 150*1200/600 = 300.
								var dX=float.Parse(s.Split(';')[0])*new1.Width/W;
								var dY=float.Parse(s.Split(';')[1])*new1.Height/H;
								var eventX=float.Parse(s.Split(';')[2])*new1.Width/W;
								var eventY=float.Parse(s.Split(';')[3])*new1.Height/H;
								var T=int.Parse(s.Split(';')[4]);
						
								this.lastTouchX=dX;
								this.lastTouchY=dY;
						
								this.resetDirtyRect(eventX, eventY);
								this.expandDirtyRect(eventX, eventY);
						
									// A new subpath starts only when this segment does not begin
									// where the previous one ended, so consecutive segments form
									// one continuous line. Example: "10;20;30;40;0" followed by
									// "30;40;50;60;0" draws a single polyline.
									if(dX!=lastX | dY!=lastY){
										if(T==0){
											this.path.MoveTo(dX, dY);
										}else{
											this.pathR.MoveTo(dX, dY);
										}
									}
						
									if(T==0){
										path.LineTo(eventX, eventY);
									}else{
										this.pathR.LineTo(eventX, eventY);
									}
						
								lastX=eventX;
								lastY=eventY;
							}
						}
					}
					#endregion
					
					c.DrawPath(path,paint);
					c.DrawPath(pathR,paintR);
					
					this.Background.Dispose();
					
					
					
					var Quality=100;
						// The JPEG overwrites the source file opened for reading above, so File
						// must be writable.
						FileStream stream=new FileStream(File,FileMode.OpenOrCreate); 
						new1.Compress (Bitmap.CompressFormat.Jpeg, Quality, stream);
						Quality-=10;
						var TamFile = stream.Length;
						stream.Close();
						new1.Dispose();
						System.GC.Collect();
			}catch{
				
			}
		}

		/// <summary>
		/// Restores a saved signature into the black path only, without scaling. The color field is
		/// not read, so red segments are redrawn as black.
		/// </summary>
		public void LoadData(string DataS,string DataBo){
			this.Data=DataS;
			this.DataBO=DataBo;
			float lastX=0;
			float lastY=0;


			foreach(string s in DataS.Split('|')){
			if(s!=""){
			var dX=float.Parse(s.Split(';')[0]);
			var dY=float.Parse(s.Split(';')[1]);
			var eventX=float.Parse(s.Split(';')[2]);
			var eventY=float.Parse(s.Split(';')[3]);

			this.lastTouchX=dX;
			this.lastTouchY=dY;

			this.resetDirtyRect(eventX, eventY);
			this.expandDirtyRect(eventX, eventY);

				if(dX!=lastX | dY!=lastY)
				{
					path.MoveTo(dX, dY);
				}

				path.LineTo(eventX, eventY);

			lastX=eventX;
			lastY=eventY;
				}
			}
		}

		/// <summary>
		/// Down starts a subpath. Move and Up add every historical sample plus the current point as
		/// line points. On Up the whole point list is serialized into Data and DataBO.
		/// </summary>
		public override bool OnTouchEvent(MotionEvent e) {
			float eventX = e.GetX();
			float eventY = e.GetY();
			
			Log.Debug("GGG", e.Action.ToString());
			switch (e.Action) {
			case  MotionEventActions.Down:
			    // Stops the enclosing ScrollView from taking the gesture as a scroll while the
			    // finger is drawing; Up releases it again.
			    if (V != null) V.RequestDisallowInterceptTouchEvent(true); 
				if(this.IsBlack){
					path.MoveTo(eventX, eventY);
					Points.Add(new MyPoint(eventX, eventY, 10));
				}else{
					pathR.MoveTo(eventX, eventY);
					Points.Add(new MyPoint(eventX, eventY, 11));
				}
				
				lastTouchX = eventX;
				lastTouchY = eventY;
				return true;

			// Move has no body of its own and falls through to the Up branch, so both add line
			// points.
			case MotionEventActions.Move:
				

			case MotionEventActions.Up:
				resetDirtyRect(eventX, eventY);
				// Android batches intermediate samples taken since the last event; adding them
				// keeps fast strokes smooth, and each one also grows the dirty rectangle.
				var HistorySize = e.HistorySize;
				for (int i = 0; i < HistorySize; i++) {
					float historicalX = e.GetHistoricalX(i);
					float historicalY = e.GetHistoricalY(i);
					expandDirtyRect(historicalX, historicalY);
					if(this.IsBlack){
						path.LineTo(historicalX, historicalY);
						Points.Add(new MyPoint(historicalX, historicalY, 20));
					}else{
						pathR.LineTo(historicalX, historicalY);
						Points.Add(new MyPoint(historicalX, historicalY, 21));
					}
				}

				if(this.IsBlack){
				path.LineTo(eventX, eventY);
					Points.Add(new MyPoint(eventX, eventY, 20));
				}else{
				pathR.LineTo(eventX, eventY);
					Points.Add(new MyPoint(eventX, eventY, 21));
				}
				// Each line point pairs with the point before it in Points, so a segment begins at
				// the preceding touch-down or line point. Touch-down points only serve as segment
				// starts. Before begins at (0,0).
				if (e.Action == MotionEventActions.Up) {
					if (V != null) V.RequestDisallowInterceptTouchEvent(false); 
					MyPoint Before=new MyPoint(0,0,0);
					foreach(MyPoint e1 in Points){
						if(e1.Pos==20 | e1.Pos==21){
							Data+=string.Format("{0};{1};{2};{3};{4}|",Before.X,Before.Y,e1.X,e1.Y,(e1.Pos-20));
							
							var WidthResolution=this.Width;
							var HeightResolution=this.Height;
							// Grid example: on a 900-pixel-wide view, x = 300 maps to
							// (int)(300*450/900) = 150.
							var Wmm=(int)(Before.X*450 / WidthResolution);
							var Xmm=(int)(e1.X*450 / WidthResolution);
							var Hmm=(int)(Before.Y*172 / HeightResolution);
							var Ymm=(int)(e1.Y*172 / HeightResolution);
			
							
							DataBO+=string.Format("{0};{1};{2};{3}|",Wmm,Hmm,Xmm,Ymm);
						}
						Before=e1;
					}
					Log.Debug("DATASIGNATURE",Data);
				}

				break;

			default:
				return true;
			}
			
			// Only the area the stroke touched is redrawn, padded by half a stroke width so the
			// line's edges are included.
			Invalidate((int) (dirtyRect.Left - HALF_STROKE_WIDTH),
				(int) (dirtyRect.Top - HALF_STROKE_WIDTH),
				(int) (dirtyRect.Right + HALF_STROKE_WIDTH),
				(int) (dirtyRect.Bottom + HALF_STROKE_WIDTH));

			lastTouchX = eventX;
			lastTouchY = eventY;


			return true;
		}

		/// <summary>
		/// Resets both paths, both strings and the point list, so the next Up serializes only
		/// strokes drawn after the clear.
		/// </summary>
		public void ClearSignature() {
			this.path.Reset();
			this.pathR.Reset();
			Data="";
			DataBO="";
			Points=new List<MyPoint>();
			this.RefreshDrawableState();
			this.Invalidate();
		}
		
		/// <summary>
		/// Grows dirtyRect to include a point. Each axis is compared against one bound at a time,
		/// which is enough because resetDirtyRect always produces an ordered rectangle.
		/// </summary>
		private void expandDirtyRect(float historicalX, float historicalY) {
			if (historicalX < dirtyRect.Left) {
				dirtyRect.Left = historicalX;
			} else if (historicalX > dirtyRect.Right) {	
				dirtyRect.Right = historicalX;
			}
			
			if (historicalY < dirtyRect.Top) {
				dirtyRect.Top = historicalY;
			} else if (historicalY > dirtyRect.Bottom) {
				dirtyRect.Bottom = historicalY;
			}
		}
		
		/// <summary>
		/// Starts the rectangle as the span between the last touch and the current point.
		/// </summary>
		private void resetDirtyRect(float eventX, float eventY) {
			dirtyRect.Left = System.Math.Min(lastTouchX, eventX);
			dirtyRect.Right = System.Math.Max(lastTouchX, eventX);
			dirtyRect.Top = System.Math.Min(lastTouchY, eventY);
			dirtyRect.Bottom = System.Math.Max(lastTouchY, eventY);
		}
	}
	

	//Adaptor
	public class Attach_adaptor : BaseAdapter<BO_Attach>, ISectionIndexer
	{
		/// <summary>
		/// Activity used to inflate rows. The adapter serves BO_Attach items by position from
		/// Books.
		/// </summary>
		protected Activity context = null;
		protected IList<BO_Attach> Books = new List<BO_Attach>();
		
		/// <summary>
		/// sectionsO holds Java string copies of sections, in the form GetSections returns for the
		/// fast-scroll indexer.
		/// </summary>
		string[] sections;
		Java.Lang.Object[] sectionsO;
		
		Dictionary<string, int> alphaIndexer;
		
		/// <summary>
		/// Section arrays are built from the keys of alphaIndexer, which is created empty just
		/// before.
		/// </summary>
		public Attach_adaptor(Activity context, IList<BO_Attach> exhibitors): base()
		{
			this.context = context;
			this.Books = exhibitors;
			
			this.alphaIndexer = new Dictionary<string, int>();
			
			this.sections = new string[this.alphaIndexer.Keys.Count];
			alphaIndexer.Keys.CopyTo(sections,0);
			this.sectionsO = new Java.Lang.Object[sections.Length];
			for(int i=0; i<sections.Length; i++)
			{
				this.sectionsO[i] = new Java.Lang.String(sections[i]);
			}			
		}
		
		public override BO_Attach this[int position]  
		{  
			get { return Books[position]; }  
		}
		
		/// <summary>
		/// The row position doubles as the item ID.
		/// </summary>
		public override long GetItemId(int position)  
		{  
			return position;  
		}
		
		public override int Count  
		{  
			get { return Books.Count; }  
		}  
		
		/// <summary>
		/// Inflates a new row on every call, shows the attachment name, hides the checkbox view and
		/// stores the position in Tag.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = Books[position];
			
				var view = context.LayoutInflater.Inflate(Resource.Layout.Layout_BoardRowAttach, parent, false) as LinearLayout;
			view.Tag = position;
			view.FindViewById<TextView> (Resource.Id.Layout_BoardRowAttach_Name).SetText(item.Name,TextView.BufferType.Normal);
			view.FindViewById<TextView> (Resource.Id.Layout_BoardRowAttach_CheckBox).Visibility=ViewStates.Gone;
			return view;
		}
		
		/// <summary>
		/// Any lookup failure, such as an out-of-range section or a missing key, maps to position
		/// 0.
		/// </summary>
		public int GetPositionForSection(int section)  
		{  
			try {
				return alphaIndexer[sections[section]];
			} catch (Exception ) {
				return 0;
			}
		}  
		
		public int GetSectionForPosition(int position)  
		{  
			return 1;
		}  
		
		public Java.Lang.Object[] GetSections()  
		{  
			return sectionsO;
		}
		

	}
	
	/// <summary>
	/// Declaring orientation and screen-size changes keeps the activity alive on rotation;
	/// OnConfigurationChanged then runs Load again instead of recreating the activity.
	/// </summary>
	[Activity (Label = "ACTIVITY_SIGN_OFF", ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class ACTIVITY_SIGN_OFF : MENU
	{		
		
		ImageButton BT;
		
		Signature mSignature;
		
		/// <summary>
		/// All screen setup lives in Load so that creation and configuration changes share one
		/// path.
		/// </summary>
		protected override  void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			Load();
		}
		
		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			Load();
		}
		
		/// <summary>
		/// Inflates the signature layout into the main switcher, picks controls by layout variant,
		/// creates the Signature view inside Layout_Signature and wires the buttons.
		/// </summary>
		private void Load(){
			
			// Handlers are removed before either branch adds one back, so repeated Load calls
			// leave at most one subscription each.
			OnMenuBtClick -= HandleOnMenuBtClick;
			OnKeyDownF-=HandleOnKeyDownF;
			
			LayoutInflater inflater=LayoutInflater.FromContext(this);
			View P;
			
			P= inflater.Inflate (Resource.Layout.Layout_Signature, null);
			
			FindViewById<ViewSwitcher>(Resource.Id.Layout_MainMenu_ViewSwitcher).AddView(P);
			
			BT=FindViewById<ImageButton>(Resource.Id.Layout_MainMenu_MenuButton);
			LoadMenu(Resource.Layout.Layout_MenuUser);
			
			// Without the horizontal switcher the screen uses function keys and a 5-pixel stroke;
			// with it, a context button bar and a main menu button that opens ACTIVITY_LIST.
			if(FindViewById<ViewSwitcher>(Resource.Id.Layout_MainMenu_ViewSwitcherHorizontal)==null){
				
				this.LoadMenuContext1(Resource.Layout.Layout_PartUTS);
				this.LoadMenuContext2(Resource.Layout.Layout_PartTemporary);
				OnKeyDownF+=HandleOnKeyDownF;
				
				Signature.STROKE_WIDTH =5f;
			}else{			
				this.LoadMenuContext(Resource.Layout.Layout_ButtonsSignatureOff);
				this.SetMainButtonImage(Resource.Drawable.login);
				OnMenuBtClick+=HandleOnMenuBtClick;
			}
			
			
			LinearLayout B=FindViewById<LinearLayout>(Resource.Id.Layout_Signature);
			
			
			
			mSignature = new Signature(this);
			mSignature.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.Layout_TrailerInspectionListRow));
			// Giving the signature its ScrollView lets it block scrolling while the user draws.
			mSignature.V=FindViewById<ScrollView>(Resource.Id.Layout_Signature_ScrollView);
			B.AddView(mSignature, LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);
			
			FindViewById<TextView>(Resource.Id.Layout_Signature_TotalHours).Text=BO_Activity_User_Main.GetTotalHours();
			
			if(FindViewById<Button>(Resource.Id.Layout_Signature_Button_Back)!=null)
				FindViewById<Button>(Resource.Id.Layout_Signature_Button_Back).Click += Back;
			
			FindViewById<Button>(Resource.Id.Layout_Signature_Button_ok).Click += Ok;
			FindViewById<Button>(Resource.Id.Layout_Signature_Button_Clear).Click += ClearSign;

			this.Window.SetSoftInputMode(Android.Views.SoftInput.StateAlwaysHidden | Android.Views.SoftInput.AdjustPan);	
			
			FindViewById<TextView>(Resource.Id.Layout_MainMenu_UserLoged).SetText(Resource.String.Message_SignOff12);
		}
		
		/// <summary>
		/// F1, F7 and F8 act as Back, Ok and Clear by clicking the matching buttons.
		/// </summary>
		private void HandleOnKeyDownF (Keycode keycode)
		{
			switch(keycode){
			case Keycode.F1:
				FindViewById<Button>(Resource.Id.Layout_Signature_Button_Back).PerformClick();
				break;
			
			case Keycode.F7:
				FindViewById<Button>(Resource.Id.Layout_Signature_Button_ok).PerformClick();
				break;
				
			case Keycode.F8:
				FindViewById<Button>(Resource.Id.Layout_Signature_Button_Clear).PerformClick();
				break;
			}
		}
		
		private void HandleOnMenuBtClick ()
		{
			var intent = new Intent();
			intent.SetClass(this, typeof(ACTIVITY_LIST));
			StartActivity(intent);
			this.Finish();
		}
		
		/// <summary>
		/// The power manager is read before base.OnStop. Finish is called again only when the
		/// screen is on and the activity is already finishing.
		/// </summary>
		protected override void OnStop ()
		{
			PowerManager pm = PowerManager.FromContext (this);
			base.OnStop ();
			if(pm.IsScreenOn & IsFinishing ){
				Finish();
			}
		}
		
		void ClearSign(object sender, EventArgs e)
		{
			this.HideContextMenu();
			mSignature.ClearSignature();
		}
		
		/// <summary>
		/// An empty DataBO means nothing was drawn, so an alert is shown and the user stays on the
		/// screen. Otherwise the current activity is ended with the note text and signature data,
		/// and ACTIVITY_LIST opens.
		/// </summary>
		void Ok(object sender, EventArgs e)
		{
			this.HideContextMenu();
			
			if(mSignature.DataBO!=""){
				BO_Activity_User_Main.GetCurrent(DateTime.Now).End(FindViewById<EditText>(Resource.Id.Layout_Signature_Text).Text,mSignature.DataBO);
				
				var intent = new Intent();
				intent.SetClass(this, typeof(ACTIVITY_LIST));
				StartActivity(intent);
				this.Finish();
			}else{
				AlertDialog.Builder builder = new AlertDialog.Builder(this);
				builder.SetTitle(Android.Resource.String.DialogAlertTitle);
				builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				builder.SetMessage(Resource.String.Message_SignOff17);
				builder.SetPositiveButton(Resource.String.Yes, delegate(object senderrr, DialogClickEventArgs er){ });
				builder.Show();
				return;
			}
		}
		
		/// <summary>
		/// Leaves without saving anything and returns to ACTIVITY_LIST.
		/// </summary>
		void Back(object sender, EventArgs e)
		{			
			this.HideContextMenu();
			var intent = new Intent();
			intent.SetClass(this, typeof(ACTIVITY_LIST));
			StartActivity(intent);
			this.Finish();
		}
		
		void MENU_CLICK(object sender, EventArgs e)
		{			
			ShowMenu();
		}
		
		void MENU_CLICK_CLOSE(object sender, EventArgs e)
		{			
			Toggle();
		}
	}
}
