namespace ELRIZA.MVC.BO
{
    /// <summary>
    /// Status of a vehicle-check header: a new header is Open, SignOFF sets sent.
    /// </summary>
    public enum STATUSS
    {
        Open = 0,
        sent = 1
    }

    /// <summary>
    /// Status of a check item: 0 not yet checked, 1 OK, 2 defect.
    /// </summary>
    public enum RESPONSE_STATUSS
    {
        OK = 1,
        Def = 2
    }

    /// <summary>
    /// 1 a vehicle with mileage, 2 a trailer (registration typed in, no odometer).
    /// </summary>
    public enum Asset_TYPES
    {
        VEHICLE = 1,
        TRAILER = 2
    }

    /// <summary>
    /// Outbox message types named by code.
    /// </summary>
    public enum eMessageType
    {
        STOCKITEMSAVEFIELDS
    }

    /// <summary>
    /// The key of a GroupBy.
    /// </summary>
    public class ds<T>
    {
        public ds(T g)
        {
            Group = g;
        }

        public T Group { get; set; }
    }
}
