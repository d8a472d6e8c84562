/*
 * Holds two integer ids, _ID and _TYPE_ID, and has no behaviour of its own.
 */
using Newtonsoft.Json;


namespace ELRIZA.MVC.BO
{
    public class BO_JOBEDIT 
    {
        public int _ID { get; set; }     
        public int _TYPE_ID { get; set; }
    }
}
