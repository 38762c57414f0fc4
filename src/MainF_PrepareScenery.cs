/*
 * Sets up the race scene before a run. Prepare_HorseJockey binds each runner's horse, shadow and
 * jockey objects by numbered name, fills the animation-name tables and per-runner action state in
 * RunV, and skins horses and jockeys with their textures. The other methods trim the track scenery
 * or make its repeated pieces share materials. Every object is looked up with GameObject.Find, so
 * each named object must exist and be active when its method runs, or the member access that
 * follows throws. PubF.gDisplayLevel 0 destroys whole decorative groups and switches most kept
 * pieces to Unlit shaders. Sha Tin and Happy Valley each have their own set of Prepare methods.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Runner arrays are indexed from 1 to RunV.gNoofRacingHorse, so each needs at least
	/// gNoofRacingHorse + 1 slots. Runner 1's renderers serve as the material template for the
	/// others, which works because the loops always handle i = 1 first.
	/// </summary>
	public void  Prepare_HorseJockey () {
		int	i;
		int	j, cloth_color;
		Vector3	angles;
		
		// Runner i maps to the scene objects RaceHorse i, HorseShadow i and Ridder i; with 14
		// runners the scene must hold RaceHorse1 through RaceHorse14 and the matching shadows and
		// jockeys.
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			gRunHorse[i] = GameObject.Find ("RaceHorse" + i);
			gRunHorse[i].transform.position = new Vector3 (0f, 0f, -30);
			// Resetting to identity before adding 90 degrees makes the horse's final yaw exactly
			// 90, whatever rotation it had before.
			gRunHorse[i].transform.rotation = Quaternion.identity;
			angles = gRunHorse[i].transform.eulerAngles;
			angles.y += 90;
			gRunHorse[i].transform.eulerAngles = angles;
			// GetComponent by type name returns a plain Component, hence the cast to Animator.
			gRunHorseAnimator[i] = (Animator)gRunHorse[i].GetComponent("Animator");
		
			ObjHorseShadow[i] = GameObject.Find ("HorseShadow" + i);
			ObjHorseShadow[i].transform.localScale = new Vector3 (0.13f, 1f, 0.6f);
			// Reading shadow 1's materials gives renderer 1 its own material instances, which
			// every later shadow then shares; runner 1 is skipped so it is not assigned to itself.
			if (i!=1) ObjHorseShadow[i].GetComponent<Renderer>().sharedMaterials = ObjHorseShadow[1].GetComponent<Renderer>().materials;
			
			gRunJockey[i] = GameObject.Find ("Ridder" + i);
			gRunJockey[i].transform.position = new Vector3 (0f, 0f, -30);
			// The jockey's rotation is not reset first, so its final yaw is its current yaw plus
			// 90.
			angles = gRunJockey[i].transform.eulerAngles;
			angles.y += 90;
			gRunJockey[i].transform.eulerAngles = angles;
			gRunJockeyAnimator[i] = (Animator)gRunJockey[i].GetComponent("Animator");
		}
		
		// Jockey / Horse action
		RunV.gRunHorseAction[1]	= "RaceHsAddSp01";
		RunV.gRunHorseAction[2]	= "RaceHsAddSp02";
		RunV.gRunHorseAction[3]	= "RaceHsSlowDn";
		RunV.gRunHorseAction[4]	= "RaceHsSp01TurnLA";
		RunV.gRunHorseAction[5]	= "RaceHsSp01TurnLB";
		RunV.gRunHorseAction[6]	= "RaceHsSp01TurnRA";
		RunV.gRunHorseAction[7]	= "RaceHsSp01TurnRB";
		RunV.gRunHorseAction[8]	= "RaceHSAddSp03";
		RunV.gRunHorseAction[9]	= "RaceHsStandA";
		RunV.gRunHorseAction[10]	= "RaceHsStandB";
		RunV.gRunHorseAction[11]	= "RaceHsStandE";
		
		// The jockey table holds 19 names against the horse's 11, and the runner state keeps
		// separate horse and jockey action numbers to index them.
		RunV.gRunJockeyAction[1]	= "RidAddSp01";
		RunV.gRunJockeyAction[2]	= "RidAddSp02";
		RunV.gRunJockeyAction[3]	= "RidSlowDn";
		RunV.gRunJockeyAction[4]	= "RidSp01TurnLA";
		RunV.gRunJockeyAction[5]	= "RidSp01TurnLB";
		RunV.gRunJockeyAction[6]	= "RidSp01TurnRA";
		RunV.gRunJockeyAction[7]	= "RidSp01TurnRB";
		RunV.gRunJockeyAction[8]	= "RidAddSp03";
		RunV.gRunJockeyAction[9]	= "RidAddSp03LFGA";
		RunV.gRunJockeyAction[10]	= "RidAddSp03LFGB";
		RunV.gRunJockeyAction[11]	= "RidAddSp03RFGA";
		RunV.gRunJockeyAction[12]	= "RidAddSp03RFGB";
		RunV.gRunJockeyAction[13]	= "RidStandA";
		RunV.gRunJockeyAction[14]	= "RidStandB";
		RunV.gRunJockeyAction[15]	= "RidStandC";
		RunV.gRunJockeyAction[16]	= "RidStandD";
		RunV.gRunJockeyAction[17]	= "RidStandE";
		RunV.gRunJockeyAction[18]	= "RidAddSp03LFGC";
		RunV.gRunJockeyAction[19]	= "RidAddSp03RFGC";
		
		// .. store all kinds of action status
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			// Every per-runner field is reset here, so a new race starts with no action state left
			// from an earlier one.
			RunV.gRacRunActionStatus[i]	= 0;
			RunV.gRacRunHorseActionNo[i] = 0;
			RunV.gRacRunJockeyActionNo[i] = 0;
			RunV.gRacRunHorseLastActionNo[i] = 0;
			RunV.gRacRunJockeyLastActionNo[i] = 0;
			RunV.gRacRunActionLast400[i]	= false;
			RunV.gRacRunStartingInterval[i]=0;
			// Each runner draws its own value, so runners differ in this interval rather than
			// sharing one.
			RunV.gRacRunRandomInterval[i] 	= PubF.Int (UnityEngine.Random.value * 50) + 10;	// hs count 10-60
			RunV.gRacRunActionStaring[i] = false;
			RunV.gRacRunActionFinish	[i]	= false;
			// The finish distance is the race distance times 100; a 1200 race gives 120000.
			RunV.gRacRunActionFinishDistance[i]	= RunV.gRacDistance * 100;
			RunV.gRacRunActionFinishNo[i] = 9991;
		}
		RunV.gRacRandomWinAction = false;
		// gRacRunAIWinner[1] supplies a runner number that indexes gRacUserID; a 0 there selects
		// code 9992, any other value selects one of the four codes below at random.
		if (RunV.gRacUserID [RunV.gRacRunAIWinner[1]] == 0) {
			RunV.gRacRunActionWinPost = 9992;
		} else {
			// j = 1 to 4 maps to 9993 to 9996. If j lands outside 1 to 4, no branch matches and
			// gRacRunActionWinPost keeps its earlier value.
			j = (int)PubF.Int (PubF.Rnd() * 4) + 1;
			if (j == 1) RunV.gRacRunActionWinPost = 9993;
			if (j == 2) RunV.gRacRunActionWinPost = 9994;
			if (j == 3) RunV.gRacRunActionWinPost = 9995;
			if (j == 4) RunV.gRacRunActionWinPost = 9996;
		}
		
		// prepare horse model
		cloth_color = PubF.getClothColor (RaceCardF.gCur_RaceInt, RaceCardF.gCur_RaceClass, RaceCardF.gCur_RaceSeries);
		// cloth_color is worked out once from the current race's number, class and series, and the
		// same value goes into every horse's texture.
		for(i = 1; i <= RunV.gNoofRacingHorse; i++) { 
			gRunHorseRenderer[i] = GameObject.Find ("Horse_Model" + i);
			// The texture is built only while TexHorse[i] is null, so a texture left by an earlier
			// call is reused as is.
			if (TexHorse[i] == null) TexHorse[i] = PubF.Prepare_HorseTexture (RunV.gRacHORHR[i], 0, 0, 0, 0, 0, true, cloth_color, i, RaceF.gRAC_HOR_MarkColor1[i], RaceF.gRAC_HOR_MarkColor2[i], RaceF.gRAC_HOR_Pattern[i], RaceF.gRAC_HOR_PatternColor[i], RaceF.gRAC_HOR_LineColor[i], RaceF.gRAC_HOR_HA[i], RaceF.gRAC_HOR_HD[i], RaceF.gRAC_HOR_HE[i], RaceF.gRAC_HOR_HF[i], RaceF.gRAC_HOR_HG[i], RaceF.gRAC_HOR_HH[i], RaceF.gRAC_HOR_HI[i], RaceF.gRAC_HOR_HJ[i], RaceF.gRAC_HOR_HK[i], RaceF.gRAC_HOR_HL[i], RaceF.gRAC_HOR_HLColor[i], RaceF.gRAC_HOR_HC[i]);
			// Horses 2 and up start from horse 1's material instances. Reading .material on the
			// next line then gives each renderer its own copy, so mainTexture changes only horse
			// i.
			if (i != 1) gRunHorseRenderer[i].GetComponent<Renderer>().sharedMaterials = gRunHorseRenderer[1].GetComponent<Renderer>().materials;
			gRunHorseRenderer[i].GetComponent<Renderer>().material.mainTexture = TexHorse[i];
			// The hair index is used only when it falls from 1 to Length - 1. With five hair
			// textures, a value of 0 or 7 falls back to TexIR_HorseHair[1].
			if (RunV.gRacHORHair[i]>=1 && RunV.gRacHORHair[i]<PubF.TexIR_HorseHair.Length) gRunHorseRenderer[i].GetComponent<Renderer>().materials[1].SetTexture ("_MainTex", PubF.TexIR_HorseHair[RunV.gRacHORHair[i]]);
			else gRunHorseRenderer[i].GetComponent<Renderer>().materials[1].SetTexture ("_MainTex", PubF.TexIR_HorseHair[1]);
			// Every shadow gets the same shadow texture, set through its own material.
			ObjHorseShadow[i].GetComponent<Renderer>().material.mainTexture = PubF.TexHorse_Shadow;
		}
		
		// prepare jockey model
		for(i = 1; i <= RunV.gNoofRacingHorse; i++) { 
			gRunJockeyRenderer[i] = GameObject.Find ("Ridder_Model" + i);
			// Same template pattern as the horses, using one material: jockey 1's instance is
			// shared, then .material gives each jockey its own copy before RaceCardF.TexJockey[i]
			// is applied.
			if (i!=1) gRunJockeyRenderer[i].GetComponent<Renderer>().sharedMaterial = gRunJockeyRenderer[1].GetComponent<Renderer>().material;
			gRunJockeyRenderer[i].GetComponent<Renderer>().material.mainTexture = RaceCardF.TexJockey [i];
		}
	}
	
	
	/// <summary>
	/// Display level 0 removes all seven board objects. Any other level keeps them and makes the
	/// six others draw with BackBoard600's materials.
	/// </summary>
	public void Prepare_BlackBoard () {
		GameObject	GO;

		GO = null;
		if (PubF.gDisplayLevel == 0) {
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/BackBoard600"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/BackBoard800"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/BackBoard1000"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/BackBoard1200"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/BackBoard1600"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/BackBoard1800"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/BackBoard1801"));
		} else {	
			GO = GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard600");
			// Renaming the source keeps later lookups by the original names from returning it.
			GO.name = "BackBoard600_Source";
			if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
			// SharedMaterialSameName copies the whole material array, so each board takes all of
			// the source's slots.
			SharedMaterialSameName (GO, "BackBoard800");
			SharedMaterialSameName (GO, "BackBoard1000");
			SharedMaterialSameName (GO, "BackBoard1200");
			SharedMaterialSameName (GO, "BackBoard1600");
			SharedMaterialSameName (GO, "BackBoard1800");
			SharedMaterialSameName (GO, "BackBoard1801");
		}
		GO = null;
	}
	
	
	public void Prepare_Tree () {
		GameObject	GO;
		int	i;

		GO = null;
		// Destroying the group root removes every tree under it. The destroy takes effect at the
		// end of the frame.
		if (PubF.gDisplayLevel == 0) Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Tree")); 
		else {
			GO = GameObject.Find("PlayGround_HK_SaiTin_Tree/BillboardTreeA01");
			GO.name = "BillboardTreeA01_Source";
			if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
			
			// Group A starts at 2 because its first tree, BillboardTreeA01, is the renamed source.
			// Groups B to G start at 1 and all take A01's materials.
			for(i = 2; i <= 39; i++) SharedMaterialSameName (GO, "BillboardTreeA" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			for(i = 1; i <= 35; i++) SharedMaterialSameName (GO, "BillboardTreeB" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			for(i = 1; i <= 27; i++) SharedMaterialSameName (GO, "BillboardTreeC" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			for(i = 1; i <= 34; i++) SharedMaterialSameName (GO, "BillboardTreeD" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			for(i = 1; i <= 30; i++) SharedMaterialSameName (GO, "BillboardTreeE" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			for(i = 1; i <= 24; i++) SharedMaterialSameName (GO, "BillboardTreeF" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			for(i = 1; i <= 37; i++) SharedMaterialSameName (GO, "BillboardTreeG" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			GO = null;
		}
	}
	
	
	/// <summary>
	/// Each block follows one order: find the source, rename it with _Source, switch its shaders at
	/// display level 0, then share its materials. The shader change comes before the sharing so
	/// that the targets receive the changed materials.
	/// </summary>
	public void Prepare_Building () {
		GameObject	GO;
		int	i;	

		GO = null;
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/BGTreeA001");
		GO.name = "BGTreeA001_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
		for(i = 2; i <= 6; i++) SharedMaterialSameName (GO, "BGTreeA" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		for(i = 1; i <= 28; i++) SharedMaterialSameName (GO, "BGTreeB" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		for(i = 1; i <= 3; i++) SharedMaterialSameName (GO, "BGTreeC" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/Box07");
		GO.name = "Box07_Source";
		if (PubF.gDisplayLevel == 0) {
			// Box07 carries two materials and both slots are switched. Sharing copies both to
			// every Box target.
			GO.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
		}
		SharedMaterialSameName (GO, "Box11");
		SharedMaterialSameName (GO, "Box14");
		SharedMaterialSameName (GO, "Box3586");
		SharedMaterialSameName (GO, "Box3587");
		SharedMaterialSameName (GO, "Box3588");
		SharedMaterialSameName (GO, "Box3603");
		SharedMaterialSameName (GO, "Box3604");
		SharedMaterialSameName (GO, "Box3607");
		SharedMaterialSameName (GO, "Box3612");
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/Box08");
		GO.name = "Box08_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
		// The loop appends the values 89 to 99 to "Box35", eleven targets, before the Box36 names
		// listed below.
		for(i = 89; i <= 99; i++) SharedMaterialSameName (GO, "Box35" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		SharedMaterialSameName (GO, "Box3605");
		SharedMaterialSameName (GO, "Box3606");
		SharedMaterialSameName (GO, "Box3608");
		SharedMaterialSameName (GO, "Box3609");
		SharedMaterialSameName (GO, "Box3610");
		SharedMaterialSameName (GO, "Box3611");
		SharedMaterialSameName (GO, "Box3613");
		SharedMaterialSameName (GO, "Box3614");
		SharedMaterialSameName (GO, "Box3615");
		SharedMaterialSameName (GO, "Box3616");
		SharedMaterialSameName (GO, "Box3617");
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/GrassBar_00");
		GO.name = "GrassBar_00_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
		for(i = 1; i <= 19; i++) SharedMaterialSameName (GO, "GrassBar_" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		GO = null;
		
		if (PubF.gDisplayLevel == 0) {
			// At display level 0 the three counters are destroyed outright instead of being kept
			// and shared.
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/GreenViewCounter01"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/GreenViewCounter06"));
			Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/GreenViewCounter07"));
		} else {	
			GO = GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter01");
			GO.name = "GreenViewCounter01_Source";
			if (PubF.gDisplayLevel == 0) {
				GO.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				GO.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Transparent");
			}
			SharedMaterialSameName (GO, "GreenViewCounter06");
			SharedMaterialSameName (GO, "GreenViewCounter07");
			GO = null;
		}
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/GSLowLugger_01");
		GO.name = "GSLowLugger_01_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
		for(i = 2; i <= 20; i++) SharedMaterialSameName (GO, "GSLowLugger_" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/LightTower00");
		GO.name = "LightTower00_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
		for(i = 1; i <= 4; i++) SharedMaterialSameName (GO, "LightTower" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		SharedMaterialSameName (GO, "no_point200MS");
		SharedMaterialSameName (GO, "no_point400MS");
		SharedMaterialSameName (GO, "no_point400MS01");
		SharedMaterialSameName (GO, "no_point1400MS");
		SharedMaterialSameName (GO, "Range_Grass200");
		SharedMaterialSameName (GO, "Range_Grass400");
		SharedMaterialSameName (GO, "Range_Grass600");
		SharedMaterialSameName (GO, "Range_Grass601");
		SharedMaterialSameName (GO, "Range_Grass800");
		SharedMaterialSameName (GO, "Range_Grass802");
		SharedMaterialSameName (GO, "Range_Grass1000");
		SharedMaterialSameName (GO, "Range_Grass1001");
		SharedMaterialSameName (GO, "Range_Grass1200");
		SharedMaterialSameName (GO, "Range_Grass1202");
		SharedMaterialSameName (GO, "Range_Grass1400");
		SharedMaterialSameName (GO, "Range_Grass1600");
		GO = null;
		
		// The two outside buildings have no copies to share with. They are only renamed and, at
		// level 0, switched to Unlit.
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_Brown");
		GO.name = "OutsideBdg_Brown_Source";
		if (PubF.gDisplayLevel == 0) {
			GO.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
		}
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBgd_White");
		GO.name = "OutsideBgd_White_Source";
		if (PubF.gDisplayLevel == 0) {
			GO.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
		}
		GO = null;
		
		// This source and its two targets are handled only when the display level is above 0.
		if (PubF.gDisplayLevel != 0) {
			GO = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant1");
			GO.name = "OutsideBdg_whiteplant1_Source";
			if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
			SharedMaterialSameName (GO, "OutsideBdg_whiteplant2");
			SharedMaterialSameName (GO, "SPGrasswall01");
			GO = null;
		}
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBoardA01");
		GO.name = "OutsideBoardA01_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
		for(i = 2; i <= 10; i++) SharedMaterialSameName (GO, "OutsideBoardA" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		// The rotating and high lugger pieces share the outside board's materials rather than
		// having a source of their own.
		for(i = 1; i <= 7; i++) SharedMaterialSameName (GO, "RotateHighLugger" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		for(i = 1; i <= 20; i++) SharedMaterialSameName (GO, "SHighLugger" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/SPBuilding01");
		GO.name = "SPBuilding01_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
		for(i = 2; i <= 13; i++) SharedMaterialSameName (GO, "SPBuilding" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		for(i = 36; i <= 39; i++) SharedMaterialSameName (GO, "SPBuilding" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/SPBuilding14");
		GO.name = "SPBuilding14_Source";
		if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
		for(i = 15; i <= 35; i++) SharedMaterialSameName (GO, "SPBuilding" + (PubF.Right ("0" + PubF.CStr(i), 2)));
		SharedMaterialSameName (GO, "SPBuilding40");
		GO = null;
		
		// Display level 0 destroys the 48 spectator objects numbered 00 to 47.
		if (PubF.gDisplayLevel == 0) for(i = 0; i <= 47; i++) Destroy (GameObject.Find ("PlayGround_HK_SaiTin_Building/Spectators_" + (PubF.Right ("0" + PubF.CStr(i), 2))));
		else {	
			GO = GameObject.Find("PlayGround_HK_SaiTin_Building/Spectators_00");
			GO.name = "Spectators_00_Source";
			if (PubF.gDisplayLevel == 0) GO.GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
			for(i = 1; i <= 47; i++) SharedMaterialSameName (GO, "Spectators_" + (PubF.Right ("0" + PubF.CStr(i), 2)));
			SharedMaterialSameName (GO, "Spectators_53");
			GO = null;
		}
		
		// Tower01 carries three materials, and all three are shared to Tower04. Tower03 below is
		// only renamed and switched.
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/Tower01");
		GO.name = "Tower01_Source";
		if (PubF.gDisplayLevel == 0) {
			GO.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[2].shader = Shader.Find("Unlit/Texture");
		}
		SharedMaterialSameName (GO, "Tower04");
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/Tower03");
		GO.name = "Tower03_Source";
		if (PubF.gDisplayLevel == 0) {
			GO.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[2].shader = Shader.Find("Unlit/Texture");
		}
		GO = null;
		
		GO = GameObject.Find("PlayGround_HK_SaiTin_Building/TV05");
		GO.name = "TV05_Source";
		if (PubF.gDisplayLevel == 0) {
			GO.GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
			GO.GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
		}
		SharedMaterialSameName (GO, "TV06");
		GO = null;
	}
	
	
	/// <summary>
	/// The object named lName takes the source's materials as shared materials, so the copies of a
	/// scenery piece draw with one material.
	/// </summary>
	public void SharedMaterialSameName (GameObject lSource, string lName) {
		GameObject	GO;

		// Find with a bare name searches all active objects and returns the first match. This is
		// why each source is renamed before its copies are looked up.
		GO = GameObject.Find(lName);
		// The assignment replaces the target's whole material array, so any materials the target
		// had before are dropped.
		GO.GetComponent<Renderer>().sharedMaterials = lSource.GetComponent<Renderer>().sharedMaterials;
		GO = null;
	}
	
	
	/// <summary>
	/// The source OutSideGround02 under the ground group is renamed first. The lookup for
	/// "OutSideGround02" then finds another object of that name, which takes the source's
	/// materials.
	/// </summary>
	public void Prepare_OutsideGround () {
		GameObject	GO;

		GO = null;
		GO = GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02");
		GO.name = "OutSideGround02_Source";
		SharedMaterialSameName (GO, "OutSideGround02");
		GO = null;
	}
	
	
	/// <summary>
	/// The rails of the 1000 (straight course) and the 1800 stand only for their own race.
	/// </summary>
	public void Prepare_Lugger () {
		ObjLugger_W_Race1000 = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1000");
		ObjLugger_W_Race1800 = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1800");
		// For a 1200 race both rails are deactivated; for 1000 only the first stays active.
		ObjLugger_W_Race1000.SetActive(RunV.gRacDistance == 1000);
		ObjLugger_W_Race1800.SetActive(RunV.gRacDistance == 1800);
	}
	
	
	// Happy Valley keeps its scenery in the groups PlayGround_HK_HappyValley_Lugger, _Tree, _Lamp
	// and _Land. As at Sha Tin, display level 0 drops the trees (and the lamps) and draws the rest
	// unlit.
	public void Prepare_Lugger_HV () {
		// The Renderer is read from the group root itself, so the root object must carry one.
		if (PubF.gDisplayLevel == 0) GameObject.Find("PlayGround_HK_HappyValley_Lugger").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Transparent");
	}
	
	
	public void Prepare_Tree_HV () {
		if (PubF.gDisplayLevel == 0) Destroy (GameObject.Find ("PlayGround_HK_HappyValley_Tree"));
	}
	
	
	public void Prepare_Lamp_HV () {
		if (PubF.gDisplayLevel == 0) Destroy (GameObject.Find ("PlayGround_HK_HappyValley_Lamp"));
	}
	
	
	public void Prepare_Land_HV () {
		// As with the rails, this reads the Renderer on the group root and changes only the
		// material slot that .material returns.
		if (PubF.gDisplayLevel == 0) GameObject.Find("PlayGround_HK_HappyValley_Land").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
	}
}
