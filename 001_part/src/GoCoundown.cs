/*
 * Shows Coun while all four Park corner flags hold and ParkCoundown.CoundownOk is at most 4, and
 * hides it otherwise. Whenever any flag drops, it resets CoundownOk to zero so the count restarts.
 */
using System;
using UnityEngine;

[Serializable]
public class GoCoundown : MonoBehaviour
{
	public GameObject Coun;

	public GoCoundown()
	{
	}

	public virtual void Start()
	{
		ParkCoundown.CoundownOk = 0;
		ParkCoundown.CoundownOk2 = 0;
	}

	public virtual void Update()
	{
		if (ParkLd.LdOK && ParkRd.RdOK && ParkRup.RUpOK && ParkLup.LUpOK && !(ParkCoundown.CoundownOk > 4))
		{
			Coun.active = true;
		}
		else
		{
			Coun.active = false;
		}
		if (!ParkLd.LdOK || !ParkRd.RdOK || !ParkRup.RUpOK || !ParkLup.LUpOK)
		{
			ParkCoundown.CoundownOk = 0;
		}
	}

	public virtual void Main()
	{
	}
}
