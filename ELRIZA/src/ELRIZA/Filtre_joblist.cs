using System;

namespace ELRIZA
{
	/// <summary>
	/// The job list filters (JOB_LISTL); the number travels in the FILTER extra.
	/// </summary>
	public enum Filtre_joblist
	{
		Tous = 0,
		Ouverts = 1,
		Jour = 2,
		Distance = 3
	}
}
