/*
 * Holds one movement of stock as public fields that may each be null: the item, job and stock ids,
 * then for pickup and dropoff a contact, asset, device, quantity, date and coordinates.
 */
using System;

namespace ELRIZA.MVC.BO
{
	public class STOCKMOVE
	{

		public int? 		_ITEM_ID;
		public int? 		_JOB_ID;
		public int? 		_STOCK_ID;

		public int? 		_PICKUP_CONTACT_ID;
		public int? 		_PICKUP_ASSET_ID;
		public string 		_PICKUP_DEVICE;
		public String		_DROPOFF_DEVICE;
		public int? 		_PICKUP_QUANTITY;
		public DateTime? 	_PICKUP_DATE;
		public Double? 		_PICKUP_LATITUDE;
		public Double? 		_PICKUP_LONGITUDE;

		public int? 		_DROPOFF_CONTACT_ID;
		public int? 		_DROPOFF_ASSET_ID;
		public DateTime? 	_DROPOFF_DATE;
		public Double? 		_DROPOFF_LATITUDE;
		public Double? 		_DROPOFF_LONGITUDE;

		public int? 		_DROPOFF_QUANTITY;

		public int? 		_DROPOFF_ITEM_ID;

		public STOCKMOVE ()
		{
		}
	}
}
