using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

public partial class MainF : MonoBehaviour
{
	public Vector3 CalAllHorsePos() => default;
	public void CalHorseRunAvgSpeed(int p0, float p1) { }
	public void FindHorVerFrontHorse(int p0) { }
	public void Prepare_Lamp_HV() { }
	public void Prepare_Land_HV() { }
	public void Prepare_Lugger() { }
	public void Prepare_Lugger_HV() { }
	public void Prepare_OutsideGround() { }
	public void Prepare_Tree_HV() { }
	public void ReadyReplay() { }
	public void SharedMaterialSameName(GameObject p0, string p1) { }
	public void StartCalRunning() { }
}
