/*
 * Holds the last known position in static fields, where 0 means unknown and is read back as null.
 * GetDistance treats a null first point as 0 and uses the spherical law of cosines. It converts
 * the central angle back to degrees and multiplies by 60 to get nautical miles. Clamping the
 * cosine to [-1, 1] keeps rounding from turning Acos into NaN.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;namespace ELRIZA.MVC{public class GpsHelper{static private double ? _CurLatitude=0;static private double ? _CurLongitude=0;public static double ? CurLatitude
{get{if (_CurLatitude==0)return null;else{return _CurLatitude;}}set{_CurLatitude=value;}}public static double ? CurLongitude
{get{if (_CurLongitude==0)return null;else{return _CurLongitude;}}set{_CurLongitude=value;}}public static decimal GetDistance(double ? lat1, double lat2, double ? lon1, double lon2, Units unit)
{{lat1=lat1==null ? lat1=0 : lat1;lon1=lon1==null ? lon1=0 : lon1;}if ((lat1==lat2)&(lon1==lon2))return 0;double theta; theta=0.017453292519943295; lat1=lat1 * theta; lat2=lat2 * theta; lon1=lon1 * theta; lon2=lon2 * theta; double dist=60 * (Math.Acos(Math.Min(1.0, Math.Max(-1.0, Math.Sin((double)lat1) * Math.Sin(lat2)+Math.Cos((double)lat1) * Math.Cos(lat2) * Math.Cos(lon2-(double)lon1)))) / theta); switch (unit){case Units.Kilometers:return NmToMeters((decimal)dist) / 1000;
            // 1151/1000 gives 1.151 miles per nautical mile. One degree of latitude is 60 nm,
            // which is 111.12 km or 69.06 miles. Any other unit returns 0.
            case Units.Miles: return NmToMiles((decimal)dist) / 1000;default:return 0;}}public static decimal NmToMeters(decimal nm)
{return nm * 1852;
}public static decimal NmToMiles(decimal nm)
{return nm * 1151;}}}
