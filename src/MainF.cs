/*
 * Runs one horse-race scene as a Unity behaviour, sharing almost all race state through the static
 * RunV and PubF globals. Start does the setup in a fixed order: it copies the seed, places track
 * points and the gate, computes each horse's running values, trims the scenery, loads assets,
 * builds horses and scenery for the track chosen by RunV.gRacLand, and only then sets the race
 * status. Update records the frame time and renders the 3D scene once the status is nonzero. OnGUI
 * draws the overlays each GUI pass (mini-map, buttons, bottom strip, bet info, race time) and
 * handles the mouse only while no system process is running. Per-horse arrays have
 * gMaxRacingHorse+1 slots and the loops here use indices 1..gNoofRacingHorse, so slot 0 is not
 * touched by them.
 */
using System;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public partial class MainF : MonoBehaviour {
	public bool lGateHide;
	/// <summary>
	/// Indexed by horse number, with the size chosen so that horse gMaxRacingHorse fits at its own
	/// index.
	/// </summary>
	public Vector3[] lHorsePos= new Vector3[RunV.gMaxRacingHorse+1];
	public Vector3[] lHorseRot= new Vector3[RunV.gMaxRacingHorse+1];
	public float[] lHorseLRRotY= new float[RunV.gMaxRacingHorse+1];
	public float[] lHorseLRRotZ= new float[RunV.gMaxRacingHorse+1];
	public float[] lHorseLRBoomMoveZ= new float[RunV.gMaxRacingHorse+1];
	public float[] lHorseLRBoomZ= new float[RunV.gMaxRacingHorse+1];
	public int lScreenUpDownMove;
	public float lScreenUpDown;
	public float lScreenLast400FocusMove;
	public int lRunViewerFocusHorse;
	public int lRunCountDownFlag;
	public float lRunInterval;
	public float lRunReplyInterval;
	public float lGateDelateCount;
	public bool lGateDelateOK;
	public bool lGateOpen;
	public float lGateMoveInterval=0.3f;

	[System.NonSerialized]
	public static Texture2D[] TexHorse = new Texture2D[RunV.gMaxRacingHorse+1];

	/// <summary>
	/// Only at display level 0 and only on lands 1 and 3: destroys four building objects and
	/// switches the listed renderers to the Unlit shaders. Every object looked up must exist, or
	/// GetComponent on the null result of Find throws.
	/// </summary>
	public virtual void SetDisplayLevel() {
		if (PubF.gDisplayLevel == 0) {	
			if (RunV.gRacLand == 1 || RunV.gRacLand == 3) {
				// Destroy is deferred to the end of the frame, so Box3583 and WindowsHouse01 are
				// still found and edited further down in this same call.
				Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583"));
				Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/WindowsHouse01"));
				Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant1"));
				Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant2"));
				GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				// Material slot 1 of this renderer gets Unlit/Transparent, as does slot 1 of
				// Box3583; every other slot listed gets Unlit/Texture.
				GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Transparent");
				GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[2].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[3].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/BleachersStartPoint01").GetComponent<Renderer>().materials[4].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box09").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box10").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box10").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box13").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box13").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box3583").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Transparent");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box3585").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Box3585").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Object05").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Object05").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/Object06").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/TV07").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Building/WindowsHouse01").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").GetComponent<Renderer>().materials[0].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").GetComponent<Renderer>().materials[1].shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1000").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
				GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1800").GetComponent<Renderer>().material.shader = Shader.Find("Unlit/Texture");
			}
		}
	}

	public virtual void Start() {
		// Copied ahead of every setup call below; Draw_Photo clears it to empty when the scene
		// hands over to the result screen.
		PubF.gRndSeed = PubF.gRndServerSeed;
		
		ShatinScr_Start();
	
		Debug.Log("Init_TrackPoint");
		Init_TrackPoint();
		SetGatePos();
	
		// Update skips ShatinScr_RenderAll while the status is 0, so nothing renders until the
		// status is set to 6 at the end of Start.
		RunV.gRacStatus = 0;
		int i;
		for (i=1; i<=RunV.gNoofRacingHorse; i++) {
			RunF.CalHorseRunningValue(i);
		}
		
		// Runs after the track points and gate are placed and before any textures or horses are
		// loaded.
		SetDisplayLevel();
		LoadPrivateTexture();
		Init_Variable();
		Init_Sound();
		Init_Button();
	
		Prepare_HorseJockey();
		
		// Display level 0 gets 2 audio channels; any other level gets 4.
		if (PubF.gDisplayLevel == 0) {
			SoundF.Prepare_AudioChannel(2);
		} else {
			SoundF.Prepare_AudioChannel(4);
		}
		
		// Lands 1 and 3 share the same scenery set and land 2 uses the _HV preparers; any other
		// land value prepares no scenery.
		if (RunV.gRacLand == 1 || RunV.gRacLand == 3) {
			Prepare_BlackBoard();
			Prepare_Tree();
			Prepare_Building();
			Prepare_OutsideGround();
			Prepare_Lugger();
		} else if (RunV.gRacLand == 2) {
			Prepare_Lugger_HV();
			Prepare_Tree_HV();
			Prepare_Lamp_HV();
			Prepare_Land_HV();
		}
	
		// Mode 1 is the mode Draw_BottomNo requires; Draw_Button shows the skip button only in
		// mode 2.
		RunV.gRacMode = 1;

		RunV.gRacStatus = 6;
	}
	
	/// <summary>
	/// Resets the per-race counters, positions, sort tables, gate flags, camera status and sound
	/// levels before each race.
	/// </summary>
	public virtual void Init_Variable() {
		int i;
	
		RunV.gFirstLoad = true;
		
		RunV.gTimeElapsed=0;
		
		RunV.gRacStartTime = string.Empty;
		
		RunV.gRacCountDown = 0;
		for (i=1; i<=RunV.gNoofRacingHorse; i++) {
			// Horses are spaced 150 apart along x from 200, so horse 1 starts at x 350 and horse 2
			// at x 500, all at y 32.
			lHorsePos[i] = new Vector3(200 + (i*150), 32, 0);
			lHorseRot[i] = new Vector3(0, 180, 0);
			lHorseLRRotY[i] = 0;
			lHorseLRRotZ[i] = 0;
			lHorseLRBoomMoveZ[i] = 0;
			lHorseLRBoomZ[i] = 0;
			
			// Both sort tables go to 0, so until they are refilled Draw_Button and Draw_MiniMap
			// read gRacRunHor at slot 0 through gRacRunSortHor[1].
			RunV.gRacRunSortHor[i] = 0;
			RunV.gRacRunSortVer[i] = 0;
		}
		
		lGateDelateOK = false;
		RunV.gGateOpen = false;
		
		lGateDelateCount=0;
		
		lGateHide = false;
		
		lRunCountDownFlag = 0;
	
		lScreenUpDownMove = 2;
		lScreenUpDown = 8;
		lScreenLast400FocusMove = 0;
	
		lCCOldStatus = 0;
		lCCStatus = 0;
	
		lRunViewerFocusHorse = 0;
		
		lTempAction = string.Empty;
		RunV.gRunTempInterval = 45;
		
		lRunningHorseRunVolume = 0.2f;
		lRunningHorseRunUpDown = 1;
		
		lLastPeopleSoundVolume = 0;
		lLastPeopleSoundVolume2 = 0;
		lLastPeopleSoundUpDown = 0;
		lLastPeopleRandomSound = 0;
		lLastPeopleRandomInterval = 0;
	}

	/// <summary>
	/// Loads the clips by name from Resources and then prepares the replay music.
	/// </summary>
	public virtual void Init_Sound() {
		AudHorseRun = (AudioClip)Resources.Load("Horse1", typeof(AudioClip));
		AudRacingStart = (AudioClip)Resources.Load("RacingStart", typeof(AudioClip));
		AudStandOpen = (AudioClip)Resources.Load("StandOpen", typeof(AudioClip));
		if (PubF.gDisplayLevel == 1) {
			// Loaded only at display level 1, so at any other level AudPeopleBG is left unassigned
			// here.
			AudPeopleBG = (AudioClip)Resources.Load("PeopleBG", typeof(AudioClip));
		}
		AudDing = (AudioClip)Resources.Load("Ding", typeof(AudioClip));
	
		PrepareReplayMusic();
	}

	public virtual void Init_Button() {
		// Uses the same x (1100) as the button textures that Draw_Button draws at y 16.
		ButLast400 = PubF.ARect(1100,14,150,44);
	}

	public virtual void Update() { 
		// Frame time in milliseconds: at 60 frames per second deltaTime is about 0.0167, giving
		// about 16.7. Draw_MiniMap adds this to its flame timers.
		RunV.gTimeElapsed = Time.deltaTime * 1000;
		
		if (RunV.gRacStatus != 0) {
			ShatinScr_RenderAll();
		}
	}

	public bool lGetOnlineValue;
	public virtual void OnGUI() {
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		
		// Checked before drawing, so gSystemProcessing is already current when the mouse handlers
		// below are gated on it.
		PubF.CheckSystemProcess();
		
		Draw_MiniMap();
		Draw_Button();
		Draw_BottomNo();
		Draw_BetInfo();
		Display_RacTime();
		
		// Drawn after the race overlays, so the public box lands on top of them.
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		
		if (!PubF.gSystemProcessing) {
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	public virtual void Draw_Button() {
		// The last-400 button shows while lLast400 is false and the horse at sort position 1 has a
		// distance above 0 but below gRacLastDistance[4]; otherwise mode 2 shows the skip button,
		// and anything else shows neither.
		if (lLast400 == false && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[4]) {
			DrawF.DrawSimpleTexture(TexLC_btn_last_400m, 1100, 16);
		} else if (RunV.gRacMode == 2) {
			DrawF.DrawSimpleTexture(TexLC_btn_skip_Chi, 1100, 16);
		}
	}

	public bool lRacingFinish;

	public virtual void Draw_Photo() {
		// The flag makes this run once, so the scene change to RaceResult is requested only on the
		// first call.
		if (!lRacingFinish) {
			PubF.gRndSeed = string.Empty;

			lRacingFinish = true;
			LoadingBoxF.GoScene("RaceResult");
		}
	}

	public int[] lMinimapOnFireNo= new int[RunV.gMaxRacingHorse+1];
	public float[] lMinimapOnFireInterval= new float[RunV.gMaxRacingHorse+1];
	/// <summary>
	/// Draws the mini-map only while the race status is 8 and the horse at the last sort position
	/// is still short of gRacDistance*100. It places the distance marks, the horse tags and the
	/// flame frames relative to a camera distance that follows the horse at sort position 1.
	/// </summary>
	public virtual void Draw_MiniMap() {
		int i;
		float LocX, LocY, RunSpeed;
		bool lMaxDistanceControl;
		float lControlDistance, tempX, tempDistance;
		float FrontRunnerX, FrontRunnerY;
		// Locals, separate from the lCCTempHor and lCCTempVer fields; they hold the user's horse
		// position so that horse can be drawn after the loop, on top of the others.
		float lCCTempHor = 0, lCCTempVer = 0;
	
		if (RunV.gRacStatus == 8 && RunV.gRacRunHor[RunV.gRacRunSortHor[RunV.gNoofRacingHorse]] < RunV.gRacDistance*100) {
			lMaxDistanceControl = false;
			
			lControlDistance = RunV.gRacRunHor[RunV.gRacRunSortHor[1]];
			// The control distance never drops below 9800. Once the front horse is within 20
			// distance units (×100) of the finish, it is pinned at gRacDistance+10 (×100) and the
			// screen-width offset is used instead. Example: with gRacDistance 1200 the pin happens
			// from 118000, fixing the control distance at 121000.
			if (lControlDistance < 9800) {
				lControlDistance = 9800;
			} else if (lControlDistance >= (RunV.gRacDistance - 20)*100) {
				lControlDistance = (RunV.gRacDistance + 10)*100;
				lMaxDistanceControl = true;
			}
			
			if (lMaxDistanceControl == true) {
				RunSpeed = (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] - (lControlDistance - PubF.gScreenWidth*10))*2;
			} else {
				// Until the pin, a horse exactly at the control distance gives (9800)*2 = 19600,
				// and /20 puts it 980 px left of the right limit. Example: a front horse at 5000
				// leaves the control distance at 9800 and gives RunSpeed 10000, so it sits 500 px
				// left of the limit.
				RunSpeed = (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] - (lControlDistance - 9800))*2;
			}
		
			FrontRunnerX = PubF.gScreenWidth - RaceCardF.TexMM_tag[1].width - 4 - PubF.Int(RunSpeed / 20);
			// The clamp keeps the front runner from being drawn past the right edge less its tag
			// width and 4 px.
			if (FrontRunnerX > PubF.gScreenWidth - RaceCardF.TexMM_tag[1].width - 4) FrontRunnerX = PubF.gScreenWidth - RaceCardF.TexMM_tag[1].width - 4;
			
			DrawF.DrawSimpleTexture(TexMM_BG,0,0);
			
			// A mark every 20 distance units, from the full distance down to 0, drawn only when
			// its x falls between 20 and screen width minus 2.
			for (i=0; i<=RunV.gRacDistance; i+=20) {
				tempDistance = RunV.gRacDistance - i;
				if (tempDistance >= 0) {
					if (lMaxDistanceControl == true) {
						RunSpeed = (tempDistance*100-(lControlDistance - PubF.gScreenWidth*10))*2;
					} else {
						RunSpeed = (tempDistance*100-(lControlDistance - 9800))*2;
					}
			
					tempX = PubF.gScreenWidth - 2 - PubF.Int(RunSpeed / 20);
					if (tempX > PubF.gScreenWidth - 2) tempX = PubF.gScreenWidth - 2;
					
					if (tempX >= 20 && tempX < PubF.gScreenWidth - 2) DrawF.DrawSimpleTexture(TexMM_Line,(int)tempX,13);
				}
			}
			
			for (i=1; i<=RunV.gNoofRacingHorse; i++) {
				if (lMaxDistanceControl == true) {
					RunSpeed = (RunV.gRacRunHor[i]-(lControlDistance - PubF.gScreenWidth*10))*2;
				} else {
					RunSpeed = (RunV.gRacRunHor[i]-(lControlDistance - 9800))*2;
				}
			
				tempX = PubF.gScreenWidth - RaceCardF.TexMM_tag[i].width - 4 - PubF.Int(RunSpeed / 20);
				
				if (tempX > PubF.gScreenWidth - RaceCardF.TexMM_tag[i].width - 4) tempX = PubF.gScreenWidth - RaceCardF.TexMM_tag[i].width - 4;
			
				// Spreads each horse away from the front runner by 2.2, so a horse computed 100 px
				// behind is drawn 220 px behind.
				tempX = FrontRunnerX+(tempX-FrontRunnerX)*2.2f;
			
				// The vertical position comes from gRacRunVer: on land 1 at distance 1000 it is
				// Int(ver/39)-5, otherwise Int(ver/16)+9 capped at 64. Example: ver 320 gives 20+9
				// = 29, which becomes 27 after the shift of 2 below.
				if (RunV.gRacLand == 1 && RunV.gRacDistance == 1000) {
					tempDistance = PubF.Int(RunV.gRacRunVer[i]/39) - 5;
				} else {
					tempDistance = PubF.Int(RunV.gRacRunVer[i]/16) + 9;
					if (tempDistance > 64) tempDistance = 64;
				}
				
				tempDistance -= 2;
			
				// For wind 2 and above, the frame time accumulates and the flame frame advances
				// each time it passes 60 ms, cycling 1..8. Example: a timer of 50 plus 16.7 makes
				// 66.7, which wraps to 6.7 and moves to the next frame. Frames 1..8 index the
				// TexMM_OnFire arrays, so those need at least nine slots.
				if (RunV.gRacRunWind[i] >= 2) {
					if (lMinimapOnFireNo[i] == 0) lMinimapOnFireNo[i] = 1;
				
					lMinimapOnFireInterval[i] = lMinimapOnFireInterval[i] + RunV.gTimeElapsed;
				
					if (lMinimapOnFireInterval[i] > 60) {
						lMinimapOnFireInterval[i] = lMinimapOnFireInterval[i]%60;
						
						lMinimapOnFireNo[i] = lMinimapOnFireNo[i]+1;
						
						if (lMinimapOnFireNo[i] > 8) lMinimapOnFireNo[i] = 1;
					}
				}
			
				// The user's horse is only recorded here; other horses draw only when tempX is
				// above 0.
				if (i == RunV.gRacUserControlHorse) {
					lCCTempHor = tempX;
					lCCTempVer = tempDistance;
				} else if (tempX > 0) {
					// Tags appear only up to wind 2. Wind 2 draws flame A over the tag, while
					// winds 3 and 4 draw flames B and C with no tag.
					if (RunV.gRacRunWind[i] <= 2) DrawF.DrawSimpleTexture(RaceCardF.TexMM_tag[i],(int)(20+tempX),(int)tempDistance);
					
					if (RunV.gRacRunWind[i] == 2) {
						DrawF.DrawSimpleTexture(TexMM_OnFireA[lMinimapOnFireNo[i]],(int)(20+tempX-112),(int)(tempDistance-16));
					} else if (RunV.gRacRunWind[i] == 3) {
						DrawF.DrawSimpleTexture(TexMM_OnFireB[lMinimapOnFireNo[i]],(int)(20+tempX-112),(int)(tempDistance-16));
					} else if (RunV.gRacRunWind[i] == 4) {
						DrawF.DrawSimpleTexture(TexMM_OnFireC[lMinimapOnFireNo[i]],(int)(20+tempX-112),(int)(tempDistance-16));
					}
					
					// Horses with a nonzero user ID also get the other-player marker, and each
					// number sits 2 px right of and 1 px above its tag.
					if (RunV.gRacUserID[i] != 0) DrawF.DrawSimpleTexture(RaceCardF.TexMM_OtherP,(int)(20+tempX),(int)tempDistance);
					DrawF.DrawSimpleTexture(RaceCardF.TexMM_No[i],(int)(22+tempX),(int)(tempDistance-1));
				}
			}
			
			// The user's horse is drawn last so its tag, its own marker and its flames overlay the
			// rest; unlike the others, it has no tempX > 0 check.
			if (RunV.gRacUserControlHorse > 0) {
				if (RunV.gRacRunWind[RunV.gRacUserControlHorse] <= 2) {
					DrawF.DrawSimpleTexture(RaceCardF.TexMM_tag[RunV.gRacUserControlHorse],(int)(20+lCCTempHor),(int)lCCTempVer);
					DrawF.DrawSimpleTexture(RaceCardF.TexMM_Mine,(int)(20+lCCTempHor),(int)lCCTempVer);
				}
				
				if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 2) {
					DrawF.DrawSimpleTexture(TexMM_OnFireA[lMinimapOnFireNo[RunV.gRacUserControlHorse]],(int)(20+lCCTempHor-112),(int)(lCCTempVer-16));
				} else if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 3) {
					DrawF.DrawSimpleTexture(TexMM_OnFireB[lMinimapOnFireNo[RunV.gRacUserControlHorse]],(int)(20+lCCTempHor-112),(int)(lCCTempVer-16));
				} else if (RunV.gRacRunWind[RunV.gRacUserControlHorse] == 4) {
					DrawF.DrawSimpleTexture(TexMM_OnFireC[lMinimapOnFireNo[RunV.gRacUserControlHorse]],(int)(20+lCCTempHor-112),(int)(lCCTempVer-16));
				}
				
				DrawF.DrawSimpleTexture(RaceCardF.TexMM_No[RunV.gRacUserControlHorse],(int)(22+lCCTempHor),(int)(lCCTempVer-1));
			}
		}
	}

	public virtual void Draw_BottomNo() {
		int i;
	
		// The bottom strip shows in status 8 and mode 1 without control view, while the horse at
		// sort position 1 has a distance above 0 but below gRacLastDistance[1].
		if (RunV.gRacStatus == 8 && RunV.gRacControlView == false && RunV.gRacMode == 1 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[1]) {
			for (i=1; i<=RunV.gNoofRacingHorse; i++) {
				// Only the first 10 sort positions are drawn, each in a 113 px column: position 1
				// at x 73 and position 2 at x 186.
				if (i <= 10) {
					// The user's horse gets the Mine marker, horses with user ID 0 get no marker,
					// and all other horses get the other-player marker.
					if (RunV.gRacRunSortHor[i] == RunV.gRacUserControlHorse) {
						DrawF.DrawSimpleTexture(RaceCardF.TexShirtSmall[RunV.gRacRunSortHor[i]],73+(i-1)*113,565,100,100);
						DrawF.DrawSimpleTexture(TexRB_Mine,93+(i-1)*113,680);
					} else if (RunV.gRacUserID[RunV.gRacRunSortHor[i]] == 0) {
						DrawF.DrawSimpleTexture(RaceCardF.TexShirtSmall[RunV.gRacRunSortHor[i]],73+(i-1)*113,565,100,100);
					} else {
						DrawF.DrawSimpleTexture(RaceCardF.TexShirtSmall[RunV.gRacRunSortHor[i]],73+(i-1)*113,565,100,100);
						DrawF.DrawSimpleTexture(TexRB_OtherP,93+(i-1)*113,680);
					}
					
					DrawF.DrawSimpleTexture(TexRB_no[RunV.gRacRunSortHor[i]],71+(i-1)*113,565);
					
					// Each name is drawn twice, first in black 3 px right and 2 px lower, then in
					// white, which gives a drop shadow. Names that CheckisEnglish accepts are cut
					// with PubF.Left to 9, while the others are drawn in full with a z scale of 0
					// and the final argument left to its default.
					if (PubF.CheckisEnglish(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]])) {
						DrawF.DrawText(PubF.Left(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]],9),74+(i-1)*113,647,108,41,new Vector3(0.8f,0.8f,1),Color.black, PubF.gDefaultColor,4, false);
						DrawF.DrawText(PubF.Left(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]],9),71+(i-1)*113,645,108,41,new Vector3(0.8f,0.8f,1),Color.white, PubF.gDefaultColor,4, false);
					} else {
						DrawF.DrawText(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]],74+(i-1)*113,647,108,41,new Vector3(0.8f,0.8f,0),Color.black, PubF.gDefaultColor,4);
						DrawF.DrawText(RaceF.gRAC_HOR_Name[RunV.gRacRunSortHor[i]],71+(i-1)*113,645,108,41,new Vector3(0.8f,0.8f,0),Color.white, PubF.gDefaultColor,4);
					}
				}
			}
		}
	}

	public int lLastPeopleSoundHorNo;
	public float lLastPeopleSoundVolume;
	public float lLastPeopleSoundVolume2;
	public float lLastPeopleSoundUpDown;
	public int lRunningSoundUpDown;
	public float lRunningSoundVolume;
	public float lRunningHorseRunUpDown;
	public float lRunningHorseRunVolume;
	public int lLastPeopleRandomSound;
	public float lLastPeopleRandomInterval;

	/// <summary>
	/// Fields, separate from the locals of the same name in Draw_MiniMap.
	/// </summary>
	public float lCCTempHor;
	public float lCCTempVer;
	public bool lCCCamStop;
	public bool lCCSpecialCam;
	public int lCCHorSortNo;
	public bool lCCCenterPos;
	public Vector3 lCCCamPos;
	public Vector3 lCCCamPosCurAdj;
	public Vector3 lCCCamPosFlagAdj;
	public Vector3 lCCOldPos;
	public Vector3 lCCOldLookAt;
	public Vector3 lCCNewPos;
	public Vector3 lCCNewLookAt;
	public float lCCHorVer;
	public int lCCOldStatus;
	public int lCCStatus;

	public float lCCSecond;
	
	public float lCCDistance;
	public float lCCCurDistance;
	public float lCCFlagDistance;
	
	public Vector3 lCCAdj;
	public Vector3 lCCCurAdj;
	public Vector3 lCCFlagAdj;
	public Vector3 lCCLookAtAdj;
	public Vector3 lCCLookAtCurAdj;
	public Vector3 lCCLookAtFlagAdj;
	
	public float lCCViewFrustum;
	public float lCCCurViewFrustum;
	public float lCCFlagViewFrustum;
	
	public string lTempAction = string.Empty;

	public float lSpAddSpeed;
	
	public bool lisRound;
	public bool lWinAction;

	public Rect ButLast400;
	public bool lMDLast400;

	public Vector2 lPressPos;
	public bool isPress;

	public float lPlayWhipInterval;

	public GameObject[] ObjHorseShadow = new GameObject[RunV.gMaxRacingHorse+1];
	public GameObject ObjLugger_W_Race1000;
	public GameObject ObjLugger_W_Race1800;

	public Texture2D TexMM_BG;
	public Texture2D TexMM_Line;
	/// <summary>
	/// Indexed by flame frame number 1..8 in Draw_MiniMap, not by horse, though they are sized by
	/// the horse count.
	/// </summary>
	public Texture[] TexMM_OnFireA = new Texture[RunV.gMaxRacingHorse+1];
	public Texture[] TexMM_OnFireB = new Texture[RunV.gMaxRacingHorse+1];
	public Texture[] TexMM_OnFireC = new Texture[RunV.gMaxRacingHorse+1];
	public Texture2D TexLC_btn_last_400m;
	public Texture2D TexLC_btn_skip_Chi;
	public Texture2D TexRB_CPU;
	public Texture2D TexRB_Mine;
	public Texture2D TexRB_OtherP;
	public Texture[] TexRB_no = new Texture[RunV.gMaxRacingHorse+1];
	public Texture2D TexRB_bet_tag_P;
	public Texture2D TexRB_bet_tag_PQ;
	public Texture2D TexRB_bet_tag_Q;
	public Texture2D TexRB_bet_tag_W;
	public Texture2D TexRB_bottom_bar_960x32;

	public GameObject[] gRunHorse = new GameObject[RunV.gMaxRacingHorse+1];
	public GameObject[] gRunJockey = new GameObject[RunV.gMaxRacingHorse+1];
	public GameObject[] gRunHorseRenderer = new GameObject[RunV.gMaxRacingHorse+1];
	public GameObject[] gRunJockeyRenderer = new GameObject[RunV.gMaxRacingHorse+1];
	public Animator[] gRunHorseAnimator = new Animator[RunV.gMaxRacingHorse+1];
	public Animator[] gRunJockeyAnimator = new Animator[RunV.gMaxRacingHorse+1];
	public GameObject gGateObject;
	public GameObject lLightObject;

	public bool lLast400;

	public AudioClip AudHorseRun;
	public AudioClip AudRacingStart;
	public AudioClip AudStandOpen;
	public AudioClip AudRunningBG;
	public AudioClip AudPeopleBG;
	public AudioClip AudDing;

	public string lTotalTimeStr = string.Empty;

	public float lTempDistance1;
	public float lCDistance;
	public float lShrinkInterval;
	public bool lShrinkOn;

	public GameObject ObjTempPoint;
	/// <summary>
	/// Fixed sizes of 21 and 11, not tied to the number of horses.
	/// </summary>
	public GameObject[] ObjTrackPoint = new GameObject[21];
	public GameObject[] ObjTrackCenter = new GameObject[11];
	public int[] lTrackSeq = new int[21];
	public float[] lTrackPointDistance = new float[21];
	public int[] lTrackCenter = new int[21];
	public float[] lRoundVerAdj = new float[21];
	public int gTrack_LeftRight = 1;
}
