/*
 * Plain data holders that pair an asset id with a date; the first also carries an odometer
 * reading.
 */
using System;

namespace ELRIZA.MVC.BO
{
    public class BO_ASSET_BO
    {
        public int _ASSET_ID { get; set; }
        public DateTime _DATE { get; set; }
        public int _ODOMETER { get; set; }

    }

    public class BO_ASSETASSOCIATE
    {

        public int _ASSET_ID { get; set; }
        public DateTime _DATE { get; set; }
    }

}
