/*
 * Upload shape of one activity row, serialized to JSON by BO_Activity_User.Send as an "ACTIVITY"
 * outbox message; _ID holds the shift ID, and coordinates may be null.
 */
using System;

namespace ELRIZA.MVC.BO
{
    public class BO_Activity_User_BO
    {
        public int _ID { get; set; }

        public int _DRIVER_ID { get; set; }

        public int _ACTIVITY_ID { get; set; }

        public string _ACTIVITY_NAME { get; set; }

        public DateTime _START_DATE { get; set; }

        public DateTime _END_DATE { get; set; }

        public double? _START_LATITUDE { get; set; }

        public double? _START_LONGITUDE { get; set; }

        public double? _END_LONGITUDE { get; set; }

        public double? _END_LATITUDE { get; set; }
    }
}
