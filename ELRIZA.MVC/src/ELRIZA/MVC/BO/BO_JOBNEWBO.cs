/*
 * Holds a new job's contact, type, date, note and flags; Save queues it as a JOBNEW outbox message
 * carrying this object serialized to JSON.
 */
using Newtonsoft.Json;
using System;

namespace ELRIZA.MVC.BO
{
   public class BO_JOBNEWBO 
    {
       public int _CONTACT_ID { get; set; }
       public int _TYPE_ID { get; set; }
       public DateTime? _DATE { get; set; }
       public string _NOTE { get; set; }
       public bool? _NOW { get; set; }
       public string _UID { get; set; }
       public void Save()
        {
            var ob = new BO_Outbox
            {
                MessageType = "JOBNEW",
                JSON = JsonConvert.SerializeObject(this)
            };
            ob.Save();
            
        }

    }
}
