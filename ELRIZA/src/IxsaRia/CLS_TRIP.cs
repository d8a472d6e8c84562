/*
 * Holds one trip's summary: level, start and end types, times, coordinates, total idling, maximum
 * speed and distance. The constructor stamps both the start and the end job ID with the BO_Outbox
 * job ID current when the trip object is created.
 */
using System;

namespace IxsaRia
{
public class CLS_TRIP
{
	public CLS_TRIP()
	{
     _START_FOR_JOB_ID = ELRIZA.MVC.BO.BO_Outbox.jobid;
     _END_FOR_JOB_ID = ELRIZA.MVC.BO.BO_Outbox.jobid;
	}
    public int _LEVEL { set; get; }
    public int _START_TYPE { set; get; }
    public int _END_TYPE { set; get; }
    
    public int? _END_FOR_JOB_ID { set; get; }
    public int? _START_FOR_JOB_ID { set; get; }
    public DateTime _START_TRIP_DATE { set; get; }
    
    public DateTime _END_TRIP_DATE { set; get; }
    
    public double _START_LATITUDE { set; get; }
    
    public double _START_LONGITUDE { set; get; }
    
    public double _END_LATITUDE { set; get; }
    
    public double _END_LONGITUDE { set; get; }
    
    public double _TOTAL_IDLING { set; get; }
    
    public double _MAX_SPEED { set; get; }

    public double _DISTANCE { set; get; }

}
}
