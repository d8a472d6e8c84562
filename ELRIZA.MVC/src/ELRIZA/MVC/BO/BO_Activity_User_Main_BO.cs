/*
 * Upload shape for closing a shift, serialized by BO_Activity_User_Main.End into an "ACTIVITYEND"
 * outbox message.
 */
using System;

namespace ELRIZA.MVC.BO
{
    public class BO_Activity_User_Main_BO
    {
        public int _ID { get; set; }

        public int _DRIVER_ID { get; set; }

        public DateTime _START_DATE { get; set; }

        public DateTime _END_DATE { get; set; }

        public string _NOTES { get; set; }

        public string _SIGN { get; set; }
    }
}
