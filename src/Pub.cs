using UnityEngine;

public class Pub : MonoBehaviour
{
	// Race status values (RunV.gRacStatus); 8 is the race being run and shown.
	public enum St { DisplayRacing = 8 }
}
