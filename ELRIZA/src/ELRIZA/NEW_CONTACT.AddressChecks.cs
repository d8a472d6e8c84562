using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Newtonsoft.Json.Linq;

namespace ELRIZA
{
    /// <summary>
    /// The replies to the server's address checks. WebHelper calls them on its worker thread, so
    /// their screen work runs on the UI thread; "Error" means no connection.
    /// </summary>
    public partial class NEW_CONTACT
    {
        /// <summary>
        /// Reply to COORDCHECK: the address at the GPS fix (Road, City, PostCode), which
        /// FINDADDRESS copies into the fields, and the contact groups (Id, Name) for the
        /// POPUP_CONTRACT_REP spinner. Without a reply Groups stays empty, so OK then reports that
        /// there is no data connection.
        /// </summary>
        void AddressRespone(string Data, Context CT)
        {
            RunOnUiThread(() =>
            {
                if (dialog != null)
                {
                    dialog.Cancel();
                }
                if (Data != "Error")
                {
                    JObject JS = JObject.Parse(Data);
                    ROAD = (string)JS["Road"];
                    CITY = (string)JS["City"];
                    POSTCODE = (string)JS["PostCode"];

                    Groups.Clear();
                    foreach (JToken G in JS["Groups"])
                    {
                        Groups[(string)G["Name"]] = (int)G["Id"];
                    }
                    var adapter = new ArrayAdapter<string>(this, Resource.Layout.SPINNER_SIMPLE, Groups.Keys.ToArray());
                    FindViewById<Spinner>(Resource.Id.POPUP_CONTRACT_REP).Adapter = adapter;
                }
            });
        }

        /// <summary>
        /// Reply to ADDCHECK: the position of the typed address (Latitude, Longitude). 0 means
        /// the address was not found: the user is told and LAT stays 0, so the next OK checks
        /// again. Once found, OK goes on and creates the contact.
        /// </summary>
        void OKREP(string Data, Context CT)
        {
            RunOnUiThread(() =>
            {
                if (dialog != null)
                {
                    dialog.Cancel();
                }
                if (Data == "Error")
                {
                    SendMES(returnValue => { Console.WriteLine(returnValue); }, "No Data connection ..");
                    return;
                }
                JObject JS = JObject.Parse(Data);
                LAT = (double?)JS["Latitude"];
                LONG = (double?)JS["Longitude"];
                if (LAT == 0 || LAT == null)
                {
                    LAT = 0;
                    SendMES(returnValue => { Console.WriteLine(returnValue); }, "Address not found ..");
                }
                else
                {
                    HandleOkClick(this, EventArgs.Empty);
                }
            });
        }
    }
}
