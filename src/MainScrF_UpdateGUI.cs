/*
 * Runs the main stable screen of a Unity horse game. LoadPrivateTexture fills the texture fields
 * and arrays from Resources. Update, once per frame, drives training, the stable camera's snap or
 * glide, and a four-second grade display cycle. OnGUI picks the panels to draw from gMainScreen
 * and gSelectHorseInfo, draws the message box last, then runs network and race checks before mouse
 * handling. The two methods share state: OnGUI writes PubF.gTimeElapsed in milliseconds and Update
 * reads the last value written. MoveStableCamandHorse places the horse models and the camera after
 * any camera focus change.
 */
using UnityEngine;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Loads every texture by name with Resources.Load. A name with PubF.gLangStr appended picks
	/// the language variant of that image. A missing asset leaves its field null. The arrays filled
	/// here must already be allocated, because the loops take their bounds from each array's
	/// Length.
	/// </summary>
	public virtual void  LoadPrivateTexture(){

		int i = 0;
		TexMA_btn_palyer_data = (Texture2D)Resources.Load("MA_btn_palyer_data" + PubF.gLangStr);
		TexMA_btn_room = (Texture2D)Resources.Load("MA_btn_room" + PubF.gLangStr);
		TexMA_btn_race = (Texture2D)Resources.Load("MA_btn_race" + PubF.gLangStr);
		TexRH_btn_buy_horse = (Texture2D)Resources.Load("RH_btn_buy_horse" + PubF.gLangStr);
		TexMA_btn_cup = (Texture2D)Resources.Load("MA_btn_cup" + PubF.gLangStr);
		TexMA_btn_in_app = (Texture2D)Resources.Load("MA_btn_in_app" + PubF.gLangStr);
		TexMA_btn_friend = (Texture2D)Resources.Load("MA_btn_friend" + PubF.gLangStr);
		TexMA_btn_notice = (Texture2D)Resources.Load("MA_btn_notice" + PubF.gLangStr);
		TexPT_btn_organization = (Texture2D)Resources.Load("PT_btn_organization" + PubF.gLangStr);
		TexPT_btn_item_list_pack = (Texture2D)Resources.Load("PT_btn_item_list_pack" + PubF.gLangStr);
		TexMA_btn_gift = (Texture2D)Resources.Load("MA_btn_gift" + PubF.gLangStr);
		TexMA_btn_mail = (Texture2D)Resources.Load("MA_btn_mail" + PubF.gLangStr);
		TexSH_btn_gift_login = (Texture2D)Resources.Load("SH_btn_gift_login" + PubF.gLangStr);

		TexMA_btn_setting = (Texture2D)Resources.Load("MA_btn_setting" + PubF.gLangStr);
		TexMA_btn_list = (Texture2D)Resources.Load("MA_btn_list" + PubF.gLangStr);
		TexMA_btn_hospital = (Texture2D)Resources.Load("MA_btn_hospital" + PubF.gLangStr);
		TexMA_btn_event = (Texture2D)Resources.Load("MA_btn_event" + PubF.gLangStr);

		TexMA_menu_btn_1 = (Texture2D)Resources.Load("MA_menu_btn_1");
		TexMA_menu_btn_2 = (Texture2D)Resources.Load("MA_menu_btn_2");
		TexMA_menu_btn_3 = (Texture2D)Resources.Load("MA_menu_btn_3");
		TexMA_menu_btn_4 = (Texture2D)Resources.Load("MA_menu_btn_4");
		TexMA_menu_btn_5 = (Texture2D)Resources.Load("MA_menu_btn_5");
		TexMA_menu_btn_1_dark = (Texture2D)Resources.Load("MA_menu_btn_1_dark");
		TexMA_menu_btn_2_dark = (Texture2D)Resources.Load("MA_menu_btn_2_dark");
		TexMA_menu_btn_3_dark = (Texture2D)Resources.Load("MA_menu_btn_3_dark");
		TexMA_menu_btn_4_dark = (Texture2D)Resources.Load("MA_menu_btn_4_dark");
		TexMA_menu_btn_5_dark = (Texture2D)Resources.Load("MA_menu_btn_5_dark");

		TexMA_btn_calendar_pass_Next = (Texture2D)Resources.Load("MA_btn_calendar_pass_Next");
		TexMA_btn_calendar_pass_bg = (Texture2D)Resources.Load("MA_btn_calendar_pass_bg");
		// Only indices 1 to 5 are filled, so this array needs a length of at least 6, and element
		// 0 is not set here.
		TexMA_btn_calendar_pass[1] = (Texture2D)Resources.Load("MA_btn_calendar_pass_1");
		TexMA_btn_calendar_pass[2] = (Texture2D)Resources.Load("MA_btn_calendar_pass_2");
		TexMA_btn_calendar_pass[3] = (Texture2D)Resources.Load("MA_btn_calendar_pass_3");
		TexMA_btn_calendar_pass[4] = (Texture2D)Resources.Load("MA_btn_calendar_pass_4");
		TexMA_btn_calendar_pass[5] = (Texture2D)Resources.Load("MA_btn_calendar_pass_5");

		TexMA_box_growth_bar_1 = (Texture2D)Resources.Load("MA_box_growth_bar_1");
		TexMA_box_growth_bar_2 = (Texture2D)Resources.Load("MA_box_growth_bar_2");
		TexMA_box_growth_bar_3 = (Texture2D)Resources.Load("MA_box_growth_bar_3");
		TexMA_box_growth_mark = (Texture2D)Resources.Load("MA_box_growth_mark");

		TexMA_table_power2_bar1_2 = (Texture2D)Resources.Load("MA_table_power2_bar1_2");
		TexMA_table_power2_bar2_2 = (Texture2D)Resources.Load("MA_table_power2_bar2_2");
		TexMA_table_power2_bar3_2 = (Texture2D)Resources.Load("MA_table_power2_bar3_2");
		TexMA_table_power2_bar4_2 = (Texture2D)Resources.Load("MA_table_power2_bar4_2");

		TexMA_btn_train_partner = (Texture2D)Resources.Load("MA_btn_train_partner");	
		TexMA_btn_train_partner_dark = (Texture2D)Resources.Load("MA_btn_train_partner_dark");
		TexMA_btn_train_relax = (Texture2D)Resources.Load("MA_btn_train_relax");	
		TexMA_btn_train_relax_dark = (Texture2D)Resources.Load("MA_btn_train_relax_dark");
		TexMA_btn_train_single = (Texture2D)Resources.Load("MA_btn_train_single");	
		TexMA_btn_train_single_dark = (Texture2D)Resources.Load("MA_btn_train_single_dark");
		TexMA_btn_train_strong = (Texture2D)Resources.Load("MA_btn_train_strong");	
		TexMA_btn_train_strong_dark = (Texture2D)Resources.Load("MA_btn_train_strong_dark");
		TexMA_btn_train_suggestion = (Texture2D)Resources.Load("MA_btn_train_suggestion");	
		TexMA_btn_train_suggestion_dark = (Texture2D)Resources.Load("MA_btn_train_suggestion_dark");
		TexMA_btn_training_cup = (Texture2D)Resources.Load("MA_btn_training_cup");
		TexMA_btn_training_record = (Texture2D)Resources.Load("MA_btn_training_record");
		TexMA_btn_training_retire = (Texture2D)Resources.Load("MA_btn_training_retire");
		TexMA_btn_training_mating = (Texture2D)Resources.Load("MA_btn_training_mating");

		TexRR_tag_result_no_bg = (Texture2D)Resources.Load("RR_tag_result_no_bg");	
		// The digits 0 to 9 each get their own texture, so the array needs at least 10 slots.
		TexRR_tag_result_no[0] = (Texture2D)Resources.Load("RR_tag_result_no_0");	
		TexRR_tag_result_no[1] = (Texture2D)Resources.Load("RR_tag_result_no_1");	
		TexRR_tag_result_no[2] = (Texture2D)Resources.Load("RR_tag_result_no_2");	
		TexRR_tag_result_no[3] = (Texture2D)Resources.Load("RR_tag_result_no_3");	
		TexRR_tag_result_no[4] = (Texture2D)Resources.Load("RR_tag_result_no_4");	
		TexRR_tag_result_no[5] = (Texture2D)Resources.Load("RR_tag_result_no_5");	
		TexRR_tag_result_no[6] = (Texture2D)Resources.Load("RR_tag_result_no_6");	
		TexRR_tag_result_no[7] = (Texture2D)Resources.Load("RR_tag_result_no_7");	
		TexRR_tag_result_no[8] = (Texture2D)Resources.Load("RR_tag_result_no_8");	
		TexRR_tag_result_no[9] = (Texture2D)Resources.Load("RR_tag_result_no_9");
		TexRR_tag_result_w = (Texture2D)Resources.Load("RR_tag_result_w");	

		// Indices 1 to 8 are filled, so the array needs at least 9 slots; element 0 stays unset.
		TexTR_btn_training[1] = (Texture2D)Resources.Load("TR_btn_training1");	
		TexTR_btn_training[2] = (Texture2D)Resources.Load("TR_btn_training2");
		TexTR_btn_training[3] = (Texture2D)Resources.Load("TR_btn_training3");
		TexTR_btn_training[4] = (Texture2D)Resources.Load("TR_btn_training4");
		TexTR_btn_training[5] = (Texture2D)Resources.Load("TR_btn_training5");	
		TexTR_btn_training[6] = (Texture2D)Resources.Load("TR_btn_training6");
		TexTR_btn_training[7] = (Texture2D)Resources.Load("TR_btn_training7");
		TexTR_btn_training[8] = (Texture2D)Resources.Load("TR_btn_training8");

		TexMA_box_leather_bg_pencil = (Texture2D)Resources.Load("MA_box_leather_bg_pencil");

		// The body, foot and mouth-iron loops start at 1, so their element 0 stays unset, while
		// the other equipment loops start at 0. Each file name is the prefix plus the index, for
		// example "equipment_body_3".
		for (i=1; i<Texequipment_body.Length; i++) 
			Texequipment_body[i] = (Texture2D)Resources.Load("equipment_body_"+i);
		for (i=0; i<Texequipment_head.Length; i++) 
			Texequipment_head[i] = (Texture2D)Resources.Load("equipment_head_"+i);
		for (i=1; i<Texequipment_foot.Length; i++) 
			Texequipment_foot[i] = (Texture2D)Resources.Load("equipment_foot_"+i);
		for (i=0; i<Texequipment_eye.Length; i++) 
			Texequipment_eye[i] = (Texture2D)Resources.Load("equipment_eye_"+i);
		for (i=0; i<Texequipment_wool.Length; i++) 
			Texequipment_wool[i] = (Texture2D)Resources.Load("equipment_wool_"+i);
		for (i=0; i<Texequipment_ear.Length; i++) 
			Texequipment_ear[i] = (Texture2D)Resources.Load("equipment_ear_"+i);
		for (i=0; i<Texequipment_noisewool.Length; i++) 
			Texequipment_noisewool[i] = (Texture2D)Resources.Load("equipment_noisewool_"+i);
		for (i=1; i<Texequipment_mouth_iron.Length; i++) 
			Texequipment_mouth_iron[i] = (Texture2D)Resources.Load("equipment_mouth_iron_"+i);
		for (i=0; i<Texequipment_tongue_belt.Length; i++) 
			Texequipment_tongue_belt[i] = (Texture2D)Resources.Load("equipment_tongue_belt_"+i);
		for (i=0; i<Texequipment_other.Length; i++) 
			Texequipment_other[i] = (Texture2D)Resources.Load("equipment_other_"+i);
		Texequipment_face_bg = (Texture2D)Resources.Load("equipment_face_bg");
		Texequipment_rope_bg = (Texture2D)Resources.Load("equipment_rope_bg");
		Texclothes_color = (Texture2D)Resources.Load("clothes_color");
		TexCL_btn_clothes_select_highlight = (Texture2D)Resources.Load("CL_btn_clothes_select_highlight");

		TexMA_btn_champion = (Texture2D)Resources.Load("MA_btn_champion" + PubF.gLangStr);
		TexMA_btn_world_game = (Texture2D)Resources.Load("MA_btn_world_game" + PubF.gLangStr);
		TexMA_btn_world_game_dark = (Texture2D)Resources.Load("MA_btn_world_game_dark" + PubF.gLangStr);

		TexBN_btn_blood_relationship = (Texture2D)Resources.Load("BN_btn_blood_relationship");
		TexMA_btn_hospital_2 = (Texture2D)Resources.Load("MA_btn_hospital_2" + PubF.gLangStr);
		TexPT_btn_horse_data = (Texture2D)Resources.Load("PT_btn_horse_data" + PubF.gLangStr);

		TexBE_bet_bar_4_tick = (Texture2D)Resources.Load("BE_bet_bar_4_tick");
		TexMA_btn_replay_result = (Texture2D)Resources.Load("MA_btn_replay_result");

		// Indices 1 to 3 are filled, so index 0 is not set by this method.
		TexMA_mission_box_achievement[1] = (Texture2D)Resources.Load("MA_mission_box_achievement_1");	
		TexMA_mission_box_achievement[2] = (Texture2D)Resources.Load("MA_mission_box_achievement_2");	
		TexMA_mission_box_achievement[3] = (Texture2D)Resources.Load("MA_mission_box_achievement_3");	
		TexMA_mission_box_achievement_bar_frame = (Texture2D)Resources.Load("MA_mission_box_achievement_bar_frame");	
		TexMA_mission_box_achievement_bar_1 = (Texture2D)Resources.Load("MA_mission_box_achievement_bar_1");	
		TexMA_mission_box_achievement_bar_2 = (Texture2D)Resources.Load("MA_mission_box_achievement_bar_2");	
		TexMA_mission_box_achievement_bar_3 = (Texture2D)Resources.Load("MA_mission_box_achievement_bar_3");	

		// The index comes before the language suffix, so slot 2 loads "event_banner_2" followed by
		// PubF.gLangStr. Element 0 is skipped.
		for (i=1; i<Texevent_banner.Length; i++) 
			Texevent_banner[i] = (Texture2D)Resources.Load("event_banner_"+i + PubF.gLangStr);

		TexMA_notice_bar_1 = (Texture2D)Resources.Load("MA_notice_bar_1");	
		TexMA_notice_bar_2 = (Texture2D)Resources.Load("MA_notice_bar_2");	
		TexMA_notice_bar_3 = (Texture2D)Resources.Load("MA_notice_bar_3");	
		TexMA_notice_bar_loudspeaker = (Texture2D)Resources.Load("MA_notice_bar_loudspeaker");	
		
		Texequipment_leg_bg = (Texture2D)Resources.Load("equipment_leg_bg");
		
		TexMA_horse_name_box_arrow_L = (Texture2D)Resources.Load("MA_horse_name_box_arrow_L");
		TexMA_horse_name_box_arrow_R = (Texture2D)Resources.Load("MA_horse_name_box_arrow_R");

		TexUG_btn_edit = (Texture2D)Resources.Load("UG_btn_edit");
		TexUG_btn_chat_room = (Texture2D)Resources.Load("UG_btn_chat_room" + PubF.gLangStr);
		Textrainer = (Texture2D)Resources.Load("trainer");
		
	}

	public virtual void  Update(){

		// This call is made every frame, whatever else happens below.
		ChangeFocusHorse(gSelectHorseNo);
		// gTrainingActionStart is a one-shot request. It is cleared before TrainingStart so the
		// start runs only once. Because of the else, TrainingRun first runs on the next frame
		// while lTrainingProcess holds.
		if (gTrainingActionStart){
			gTrainingActionStart = false;
			TrainingStart(gSelectHorseNo,gSelectTrainingNo);
		}
		else if (lTrainingProcess)
			{
			Training_SetCamera();
			TrainingRun(gSelectHorseNo,gSelectTrainingNo);
			}

		RandomHorseAnimation();
		// This is called every frame with channel 1 and looping set to true.
		SoundF.SoundPlay(1,AudBGMusic,SoundF.gBGMusicVolume,true);

		//Not New User , Show DailyBonus
		if (PubF.gHaveDailyBonus==1 && PubF.gNewUser==0){
			// The flag is cleared before the gift is shown, so the daily gift opens only once per
			// grant.
			PubF.gHaveDailyBonus = 0;
			DailyGiftF.Start_DailyGift(true);
		}

		// Stable Camera : Control Foucs and Position
		if (gUpdateStableCam){
			// Snap path. The focus slot is the horse number mod 3, with 0 mapped to 3: horse 4
			// gives slot 1 and horse 6 gives slot 3. Setting the previous slot equal to the new
			// one keeps the glide branch from running afterward.
			gUpdateStableCam = false;
			if (gSelectHorseNo > 0)
			{
				lStableCamFoucs = gSelectHorseNo % 3;
				if (lStableCamFoucs == 0) lStableCamFoucs = 3;
				lStableCamPrevFoucs = lStableCamFoucs;
				lStableTempCamPos = lStableCamPos[lStableCamFoucs];
				
				MoveStableCamandHorse();
			}
		}
		else if (lStableCamPrevFoucs != lStableCamFoucs)
		{
			// Glide path, used when other code changes lStableCamFoucs. The camera moves 30 units
			// per second toward that slot, so a 0.02 s frame moves it 0.6 units. lStableCamPos is
			// indexed with the raw focus before wrapping, so it needs entries from 0 to 4.
			lStableTempCamPos = Vector3.MoveTowards(lStableTempCamPos, lStableCamPos[lStableCamFoucs], Time.deltaTime*30);
			if (lStableTempCamPos == lStableCamPos[lStableCamFoucs]){
				// Once the target is reached, an out-of-range slot wraps around, 0 to 3 and 4 to
				// 1. The camera then jumps to the wrapped slot's position, so moving past slot 3
				// glides to position 4 and then lands on slot 1.
				if (lStableCamFoucs < 1) lStableCamFoucs = 3;
				else if (lStableCamFoucs > 3) lStableCamFoucs = 1;
				lStableCamPrevFoucs = lStableCamFoucs;				
				lStableTempCamPos = lStableCamPos[lStableCamFoucs];
			}
			MoveStableCamandHorse();
		}

		//Grade Display Interval
		lGradeDisplayInterval += PubF.gTimeElapsed;
		// For the first 2000 ms, lGradeDisplayColourZ falls from 1 to 0, for example to 0.75 at
		// 500 ms. From 2000 to 4000 ms it holds at 1. Exactly 2000 falls in the first branch.
		if (!(lGradeDisplayInterval > 2000))
		{
			lGradeDisplayColourZ = 1 - (lGradeDisplayInterval/2000);
			lGradeDisplayMode = 1;
		}
		else if (!(lGradeDisplayInterval < 2000) && !(lGradeDisplayInterval > 4000))
		{
			lGradeDisplayColourZ = 1;
			lGradeDisplayMode = 2;
		}
		else lGradeDisplayInterval = 0;

		//// Display Cup Record
		UpdateCupList();

		ControlF.gMouseMove = true;
	}
	
	/// <summary>
	/// Derives the focus slot from gSelectHorseNo, not from lStableCamFoucs, and moves only the x
	/// of each model, keeping y and z. The main model stands at its slot's x. The next two horses
	/// appear at the following x positions only if they exist in PubF.gHORID and CheckisRacing
	/// returns 0 for them. For example, horse 5 gives slot 2: it stands at 27.39, horse 6 at 32.41
	/// and horse 7 at 42.94.
	/// </summary>
	public virtual void  MoveStableCamandHorse(){
		int focus = gSelectHorseNo % 3;
		if (focus == 0) focus = 3;

		if(focus == 1){
			var pos1x = 22.34f;
			// transform.position returns a copy, so the vector is edited in a local and assigned
			// back.
			var pos1 = ObjHorseHPmodel.transform.position;
			pos1.x = pos1x;
			ObjHorseHPmodel.transform.position = pos1;
		
			// The model is deactivated first and turned on again only if its horse passes the
			// checks. A horse that is absent or racing therefore stays hidden.
			ObjHorseHPmodel2.SetActive(false);
			if (gSelectHorseNo+1<PubF.gHORID.length && RaceF.CheckisRacing(gSelectHorseNo+1)==0){
				var pos2x = 27.39f;
				var pos2 = ObjHorseHPmodel2.transform.position;
				pos2.x = pos2x;
				ObjHorseHPmodel2.transform.position = pos2;
				ObjHorseHPmodel2.SetActive(true);
			}
			ObjHorseHPmodel3.SetActive(false);
			if (gSelectHorseNo+2<PubF.gHORID.length && RaceF.CheckisRacing(gSelectHorseNo+2)==0){
				var pos3x = 32.41f;
				var pos3 = ObjHorseHPmodel3.transform.position;
				pos3.x = pos3x;
				ObjHorseHPmodel3.transform.position = pos3;
				ObjHorseHPmodel3.SetActive(true);
			}
		}
		else if(focus == 2){
			var pos1x = 27.39f;
			var pos1 = ObjHorseHPmodel.transform.position;
			pos1.x = pos1x;
			ObjHorseHPmodel.transform.position = pos1;
		
			ObjHorseHPmodel2.SetActive(false);
			if (gSelectHorseNo+1<PubF.gHORID.length && RaceF.CheckisRacing(gSelectHorseNo+1)==0){
				var pos2x = 32.41f;
				var pos2 = ObjHorseHPmodel2.transform.position;
				pos2.x = pos2x;
				ObjHorseHPmodel2.transform.position = pos2;
				ObjHorseHPmodel2.SetActive(true);
			}
			ObjHorseHPmodel3.SetActive(false);
			if (gSelectHorseNo+2<PubF.gHORID.length && RaceF.CheckisRacing(gSelectHorseNo+2)==0){
				var pos3x = 42.94f;
				var pos3 = ObjHorseHPmodel3.transform.position;
				pos3.x = pos3x;
				ObjHorseHPmodel3.transform.position = pos3;
				ObjHorseHPmodel3.SetActive(true);
			}
		}
		else if(focus == 3){
			var pos1x = 32.41f;
			var pos1 = ObjHorseHPmodel.transform.position;
			pos1.x = pos1x;
			ObjHorseHPmodel.transform.position = pos1;
		
			ObjHorseHPmodel2.SetActive(false);
			if (gSelectHorseNo+1<PubF.gHORID.length && RaceF.CheckisRacing(gSelectHorseNo+1)==0){
				var pos2x = 42.94f;
				var pos2 = ObjHorseHPmodel2.transform.position;
				pos2.x = pos2x;
				ObjHorseHPmodel2.transform.position = pos2;
				ObjHorseHPmodel2.SetActive(true);
			}
			ObjHorseHPmodel3.SetActive(false);
			if (gSelectHorseNo+2<PubF.gHORID.length && RaceF.CheckisRacing(gSelectHorseNo+2)==0){
				var pos3x = 47.9f;
				var pos3 = ObjHorseHPmodel3.transform.position;
				pos3.x = pos3x;
				ObjHorseHPmodel3.transform.position = pos3;
				ObjHorseHPmodel3.SetActive(true);
			}
		}

		(ObjStableCamera.GetComponent<Camera>()).transform.position = lStableTempCamPos;		
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once for each GUI event. Each call rewrites
	/// the elapsed time, for example 0.016 s becomes 16 ms. Controls drawn later appear on top,
	/// which sets the order of the draw calls below.
	/// </summary>
	public virtual void  OnGUI(){
		PubF.gTimeElapsed = Time.deltaTime * 1000;
		PubF.CheckSystemProcess();
		
		//`Draw Public
		Draw_Main();
		Draw_ButtonBar();
		Draw_PubMsg();

		// Draw Main Screen
		if (gMainScreen == 4) Draw_HorseResult();
		else{
			//`Race Result
			if (PubF.gHORID.length > 1){
				if (!lTrainingProcess){
					if (gSelectHorseInfo == 1) // Mode Attribue
						Draw_HorseDetail();
					if (gSelectHorseInfo == 3){ // Training
						Draw_HorseTraining();
						Draw_HorseDetail();
					}
					if (gSelectHorseInfo == 4) {// Mode Items
						Draw_HorseItem();
					}
					if (gSelectHorseInfo == 5) {// Mode Eat
						Draw_HorseEat();
						Draw_HorseDetail();
					}
					if (gSelectHorseInfo == 6) {// Hospital
						Draw_Hospital();
						Draw_HorseDetail();
					}
				}
			}
			// Screen 1 adds nothing beyond the layers that are already drawn.
			if (gMainScreen == 1){
			}
			else if (gMainScreen == 6) Draw_BetResult();
			else if (gMainScreen == 10) Draw_News();
			else if (gMainScreen == 12) Draw_Events();
			else if (gMainScreen == 15) Draw_SelectRaceType();
			else if (gMainScreen == 16) Draw_RegisterWorldRace();
		}
	
		// Drawing Message Box
		PubF.Draw_PublicBox(PubF.gDefaultColor);

		// Check Response of Message Box
		CheckMsgBoxResult();

		// Get Horse Data and Send to Server
		if (!PubF.gSystemProcessing){
			// Not New User
			if (PubF.gNewUser == 0){
				// This branch runs only on screen 0 for a user who is not new, and it handles one
				// case per call in priority order. A pending world race result goes first, then
				// the restart time, then a race count mismatch, and otherwise the race and betting
				// poll or its countdown.
				if (gMainScreen == 0){
					// if WorldRaceResult show, don't goto network process
					if (gWorldRaceResultOn){
						// Switching to screen 4 makes the next call draw Draw_HorseResult, and
						// clearing the flag keeps this from running again.
						gMainScreen = 4;
						gWorldRaceResultOn = false;
						
					}
					else if (System.DateTime.Now > PubF.gRestartTime){						
						// lConfirmRestart marks this message box so CheckMsgBoxResult can respond
						// to it.
						lConfirmRestart = true;
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_RestartLogin"),1);						
					}
					else if (RaceF.gRAICount != PubF.gEventRacCount && RaceF.gRAIRacNo > 1 || (int)PubF.gEventRacCount == 0){
						// Check recent Race Result
						NetProcessF.gNetProcessStart = true;
						// The flag and the connection type "U09" are set together to queue a
						// network request.
						NetProcessF.gConnectType = "U09";
					}
					else if(!(gCheckRaceandBetting > 0) && !lTrainingProcess){
						// Check Race Information and betting information
						// Check and show racing result screen
						CheckRacingWaitResult();
						CheckBetting();
					}
					else{
						// The countdown loses the elapsed milliseconds on each call and is clamped
						// at 0. A value of 500 with 16 ms per call reaches 0 after about 32 calls.
						gCheckRaceandBetting -= PubF.gTimeElapsed;
						if (!(gCheckRaceandBetting >= 0)) gCheckRaceandBetting = 0;
					}
					
				}
			}
			// World Race Finish GC008 --> go To HorseResult Screen
			else if (PubF.gNewUser == 29 && gWorldRaceResultOn){
				// At stage 29 of the new-user flow, a world race result moves the user to stage 30
				// and opens the result screen with a message.
				PubF.gNewUser = 30;
				gMainScreen = 4;
				gWorldRaceResultOn = false;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_HorseFinish"),1);
			}
		}

		// Mouse Check Hover Display
		if (!PubF.gSystemProcessing){
			// Hover is tracked on every call, but press, release and click run only when
			// CheckNewUserButton allows them. They run in that order, so a click is confirmed only
			// after the up event matches the pressed object.
			MouseMove();
			// Check New User Class
			if (CheckNewUserButton()){
				// Check Mouse_Down and keep Object No
				MouseDown();
				// Check Mouse_Up and accept Object No
				MouseUp();
				// Confirm Mouse Click Object No
				CheckMouseClickObject();
			}
		}
	}
}
