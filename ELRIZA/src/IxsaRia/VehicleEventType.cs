/*
 * Names vehicle event kinds by fixed codes: driving 2, start 3, stop 4.
 */
using Android.OS;
namespace IxsaRia
{
	public enum VehicleEventType : int
	{

		Driving = 2,
		Start = 3,
		Stop = 4
	}
}
