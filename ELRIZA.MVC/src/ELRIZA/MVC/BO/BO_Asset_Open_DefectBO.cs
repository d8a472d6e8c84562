/*
 * Payload of a DEFECTACTION outbox message, serialized to JSON by BO_Asset_Open_Defect.Actioned.
 */
using System;

namespace ELRIZA.MVC.BO
{
    public class BO_Asset_Open_DefectBO
    {
        public int _ASSET_ID { get; set; }
        public int _DEFECT_TYPE_ID { get; set; }

        public DateTime _DATE { get; set; }
        public string _NOTE { get; set; }
    }
}
