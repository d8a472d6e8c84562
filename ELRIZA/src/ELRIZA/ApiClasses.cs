/*
 * Plain data holders with settable properties: a contact record with group, address, phone, email
 * and optional coordinates, and an error report with an action, a message and an integer priority.
 */
using System;
using Newtonsoft.Json;
using ELRIZA.MVC;
using Android.Util;
using ELRIZA.MVC.BO;



namespace ELRIZA
{
   /// <summary>
	/// Maps the JSON request
	/// </summary>
	public class CONTACTCREATE
	{
		public int _GROUP_ID { get; set; }
		public string _NAME { get; set; }
		public string _PERSON { get; set; }
		public string _STREET { get; set; }
		public string _POSTCODE { get; set; }
		public string _TOWN { get; set; }
		public string _TEL { get; set; }
		
		public string _EMAIL { get; set; }
		
        /// <summary>
        /// Nullable, so a contact can carry no position.
        /// </summary>
        public double? _LATITUDE { get; set; }
		public double? _LONGITUDE { get; set; }
	}
		
	public class SendError
	{
		public string Action { get; set; }
		public string Error{ get; set; }
		public int Priority{ get; set; }
		
	}
}
