/*
 * Empty class with only a parameterless constructor.
 */
using ELRIZA.MVC.SQL;
using ELRIZA.MVC.SQLite;

namespace ELRIZA.MVC.BO
{
    public class MDAL_RESEND
    {
        public MDAL_RESEND()
        {
        }
    }
}
