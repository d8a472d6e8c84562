/*
 * Plain data holders for stock items and their job details, with no database attributes and no
 * loading or saving of their own. Only BO_STOCK_ITEM_SERIAL and BO_STOCK_ITEM2 add behaviour: a
 * display string and a default quantity.
 */
using System;

namespace ELRIZA.MVC.BO
{
    public class BO_STOCK_ITEM
    {
        public int ID { get; set; }
        public int JOB_ID { get; set; }
        public string L1 { get; set; }
        public string L2 { get; set; }
        public string L3 { get; set; }
    }
    public class STOCK_NEW
    {
        public int _STOCK_ID { get; set; }
        public string _REF { get; set; }
        public int _CONTACT_ID { get; set; }

    }
    public class BO_STOCK_ITEM_SERIAL
    {
        public string Make { get; set; }
        public string Model { get; set; }
        public string Number { get; set; }
        public int StockId { get; set; }
        public override string ToString()
        {
            // Joins with single spaces, e.g. Make "X", Model "Y" and Number "7" give "X Y 7"; a
            // null part becomes empty, leaving a double space.
            return Make + " " + Model + " " + Number;
        }
    }
    public class BO_STOCK_ITEM2
    {
        public BO_STOCK_ITEM2()
        {
            // A new instance counts as one unit unless JST_QTY is set afterwards.
            JST_QTY = 1;
        }
        public int ID { get; set; }
        public int JOB_ID { get; set; }
        public int Move { get; set; }
        public int JobStatus { get; set; }
        public string Name { get; set; }
        public string Ref { get; set; }
        public string Usage { get; set; }
        public string Type { get; set; }
        public string JobContact_ContactName { get; set; }
        public string JobReference { get; set; }
        public DateTime JobStart { get; set; }
        /// <summary>
        /// Each done flag and its time are separate properties, and setting one does not set the
        /// other.
        /// </summary>
        public bool PickupDone { get; set; }
        public bool Drop_Done { get; set; }
        public DateTime PickupDoneDT { get; set; }
        public DateTime Drop_DoneDT { get; set; }
        public int JST_QTY { get; set; }
        public int CT_TO_ID { get; set; }
        public int CT_FROM_ID { get; set; }
        public int STOCK_ID { get; set; }
        public int JST_ID { get; set; }
        public bool JST_Consumable { get; set; }

    }
}
