/*
 * Holds one recorded position of a trip (event codes, times, coordinates, heading, satellite
 * count, speed and distance). A new instance defaults to 5 satellites and takes the BO_Outbox job
 * ID current at creation.
 */
using System;

namespace IxsaRia
{
public class CLS_TRACKPOINT
{
    public CLS_TRACKPOINT()
    {
        _NB_SATELLITE = 5;
        _FOR_JOB_ID = ELRIZA.MVC.BO.BO_Outbox.jobid;
    }

        
    public int _EVENT_TYPE;
    public int _VEHICLE_EVENT;
    public DateTime _START_TRIP_DATE;
    public DateTime _TRACKPOINT_DATE;
    public double _LATITUDE;
    public double _LONGITUDE;
    public double _HEADING;
    public int _NB_SATELLITE;
    public double _SPEED;
    public double _DISTANCE;
    
    public int? _FOR_JOB_ID {set;get;}
    
}
}
