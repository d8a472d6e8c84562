using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using ELRIZA.MVC;
using Android.Media;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.DIALOG;

namespace ELRIZA
{
	public class MrBat1 : BroadcastReceiver
	{
		// It fires whenever intent action has been achieved
		public ImageView Bat;
		public TextView BatLevel;
		
		// OnReceive gets executed when a system returns intent events after some action
		public override void OnReceive (Context context, Intent intent)
		{
			
			// Falls back to 0 when the broadcast carries no level, so the label then reads "0 %".
			int Ntfctnlevel = intent.GetIntExtra("level", 0);
			
			if(Bat!=null) {
				// The extra holds a drawable resource id; 0 means none was supplied.
				int BatIcon = intent.GetIntExtra("icon-small", 0);
				 Bat.SetImageResource(BatIcon);
			}
			// Either view may be left unassigned, so each is updated only when set.
			if(BatLevel!=null)
			{
				BatLevel.Text =  Ntfctnlevel.ToString()+" %";
			}
		}
	}
}
