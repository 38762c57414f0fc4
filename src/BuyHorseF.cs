using System;
using UnityEngine;

// The horse auction (scene BuyHorse): a bid for 1 or 10 horses (B02) brings horses to the ranch; while the auction event runs,
// bids and purchases earn points (D33 holds the owner's record) that reimburse diamonds, and the top tier gives the event's horse (B01).
[Serializable]
public class BuyHorseF : MonoBehaviour
{
	// The horses won by the last bid, slots 1..gBuyHorseCount (NetProcessF.AddHorseToRanchList fills them).
	[NonSerialized]
	public static int gBuyHorseCount;
	[NonSerialized]
	public static int[] gBuyHorseGrade = new int[11], gBuyHorseGradePer = new int[11], gBuyHorseHR = new int[11], gBuyHorseHair = new int[11];
	[NonSerialized]
	public static int[] gBuyHorseMinDistance = new int[11], gBuyHorseMaxDistance = new int[11], gBuyHorseBorn = new int[11], gBuyHorseNoofMonth = new int[11], gBuyHorseNotTransfer = new int[11];
	[NonSerialized]
	public static string[] gBuyHorseName = new string[11], gBuyHorseSex = new string[11], gBuyHorseRunningMethod = new string[11], gBuyHorseFather = new string[11], gBuyHorseMother = new string[11];

	// The price in diamonds of a bid for 1 and for 10, and the number of horses asked by the bid being sent.
	[NonSerialized]
	public static long gBuyHorsePrice1, gBuyHorsePrice10;
	[NonSerialized]
	public static int gBuyHorseQty = 1;

	// The auction event and the owner's record in it (D33); -1 points means not loaded.
	[NonSerialized]
	public static string gBuyHorse_StartDate = string.Empty, gBuyHorse_EndDate = string.Empty, gBuyHorse_LastBuyDate = string.Empty;
	[NonSerialized]
	public static long gBuyHorse_TotalPoint = -1L, gBuyHorse_TotalCoin = -1L, gBuyHorse_TopPoint;
	[NonSerialized]
	public static string gBuyHorseRecord_RefreshTime = string.Empty, gBuyHorseRecord_GiftList = string.Empty, gBuyHorseRecord_Name = string.Empty, gBuyHorseRecord_Sex = string.Empty;
	[NonSerialized]
	public static int gBuyHorseRecord_Gift_Get, gBuyHorseRecord_Grade, gBuyHorseRecord_Born, gBuyHorseRecord_HR;

	public Vector2 lPressPos;
	public bool isPress;
	public Rect ButBack;
	public Rect ButBuyHorse;
	public Rect ButBuyTenHorse;
	public Rect ButEventHorse;
	public bool lMDBack;
	public bool lMDBuyHorse;
	public bool lMDBuyTenHorse;
	public bool lMDEventHorse;
	public Texture2D TexPT_BG;

	public virtual void Start()
	{
		Init();
	}

	public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(1);
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
		gBuyHorseCount = 0;
		// A new owner's first step here: one bid, which then goes on to the ranch.
		if (PubF.gNewUser == 1)
		{
			PubF.gNewUser = 2;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("NewUser_BuyHorse"), 1);
		}
		Load_BuyHorseRecord();
	}

	// The record is asked again once its refresh time has passed, as the other records are.
	public virtual void Load_BuyHorseRecord()
	{
		if (gBuyHorse_TotalPoint < 0 || gBuyHorseRecord_RefreshTime == string.Empty || gBuyHorseRecord_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "D33";
		}
	}

	// True while the auction event runs (its dates come with D33).
	public static bool CheckBuyHorseEventsStart()
	{
		string lNow = PubF.DateToStr(DateTime.Now);
		return gBuyHorse_StartDate != string.Empty && gBuyHorse_StartDate.CompareTo(lNow) <= 0 && lNow.CompareTo(gBuyHorse_EndDate) < 0;
	}

	// Puts the event's tiers ("points~diamonds~…") in order of points; the owner's reimbursement is the tier that the points reach,
	// and the last tier's points earn the event's horse.
	public static void SortBuyHorseRecord()
	{
		UnityScript.Lang.Array lR = PubF.getData2(gBuyHorseRecord_GiftList, "~");
		int lNoofTier = lR.length / 2;
		long[] lPoint = new long[lNoofTier];
		long[] lCoin = new long[lNoofTier];
		for (int i = 0; i < lNoofTier; i++)
		{
			lPoint[i] = (long)PubF.ArrayNum(lR, i * 2);
			lCoin[i] = (long)PubF.ArrayNum(lR, i * 2 + 1);
		}
		Array.Sort(lPoint, lCoin);
		gBuyHorseRecord_GiftList = string.Empty;
		gBuyHorse_TotalCoin = 0;
		gBuyHorse_TopPoint = 0;
		for (int i = 0; i < lNoofTier; i++)
		{
			gBuyHorseRecord_GiftList += PubF.CStr(lPoint[i]) + "~" + PubF.CStr(lCoin[i]) + "~";
			if (gBuyHorse_TotalPoint >= lPoint[i])
			{
				gBuyHorse_TotalCoin = lCoin[i];
			}
			gBuyHorse_TopPoint = lPoint[i];
		}
	}

	public virtual void Update()
	{
		ControlF.gMouseMove = true;
	}

	public virtual void OnGUI()
	{
		PubF.gTimeElapsed = Time.deltaTime * 1000f;
		PubF.CheckSystemProcess();
		Draw_BG();
		Draw_Main();
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		if (NetProcessF.gConnectRetry == true)
		{
			NetProcessF.ConnectionRetry();
		}
		if (!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
		PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
		if (PubF.gNewUser == 0)
		{
			ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);
		}
	}

	public virtual void Draw_Main()
	{
		Vector4 v4 = DrawF.Draw_NewBox(1, 30, 80, 520, 260, false, TxtF.BuyHorse_EventHeader, false);
		int x = (int)(v4.x + 20);
		int y = (int)(v4.y + 60);
		DrawF.DrawText(TxtF.BuyHorse_BuyHorse, x, y, 220, 53, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 3);
		ButBuyHorse = DrawF.Draw_NewButtonDown(12, x + 240, y, 200, gBuyHorsePrice1, lMDBuyHorse, PubF.gNewUser == 2, PubF.gTimeElapsed);
		y += 70;
		DrawF.DrawText(TxtF.BuyHorse_BuyTenHorse, x, y, 220, 53, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 3);
		ButBuyTenHorse = DrawF.Draw_NewButtonDown(12, x + 240, y, 200, gBuyHorsePrice10, lMDBuyTenHorse);
		Draw_Event();
		Draw_BuyHorseList();
	}

	// The event: its dates, the owner's points and reimbursement, and the event's horse.
	public virtual void Draw_Event()
	{
		Vector4 v4 = DrawF.Draw_NewBox(1, 30, 360, 520, 320, false, TxtF.BuyHorse_BuyHorseRecordTitle, false);
		int x = (int)(v4.x + 20);
		int y = (int)(v4.y + 60);
		ButEventHorse = new Rect(0, 0, 0, 0);
		if (!CheckBuyHorseEventsStart())
		{
			DrawF.DrawText(TxtF.BuyHorse_EndEvent, x, y, 480, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 3);
			return;
		}
		DrawF.DrawText(TxtF.BuyHorse_From + " " + gBuyHorse_StartDate + "  " + TxtF.BuyHorse_To + " " + gBuyHorse_EndDate, x, y, 480, 46, new Vector3(0.8f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 3);
		y += 55;
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 280, false);
		DrawF.DrawText(TxtF.BuyHorse_Point, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(PubF.CStr(gBuyHorse_TotalPoint) + " / " + PubF.CStr(gBuyHorse_TopPoint), x + 200, y, 280, 46, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
		y += 55;
		PubF.Draw_New_HeaderDetail(2, x, y, 200, 280, false);
		DrawF.DrawText(TxtF.BuyHorse_RetrunCoin, x, y, 200, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText(PubF.CStr(gBuyHorse_TotalCoin), x + 200, y, 280, 46, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
		y += 55;
		DrawF.DrawText(gBuyHorseRecord_Name, x, y, 240, 46, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 3);
		PubF.DrawHorseStar(gBuyHorseRecord_Born, gBuyHorseRecord_Grade, 0, x + 240, y + 8, false);
		if (gBuyHorseRecord_Gift_Get == 0 && gBuyHorse_TotalPoint >= gBuyHorse_TopPoint)
		{
			ButEventHorse = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, x + 400, y, lMDEventHorse);
		}
	}

	// The horses won by the last bid.
	public virtual void Draw_BuyHorseList()
	{
		Vector4 v4 = DrawF.Draw_NewBox(1, 580, 80, 560, 600, false, TxtF.getMsg("BuyHorse_Won"), false);
		int x = (int)(v4.x + 20);
		int y = (int)(v4.y + 60);
		for (int i = 1; i <= gBuyHorseCount; i++)
		{
			DrawF.DrawText(gBuyHorseName[i], x, y, 220, 40, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawHorseStar(gBuyHorseBorn[i], gBuyHorseGrade[i], gBuyHorseGradePer[i], x + 220, y + 5, false);
			DrawF.DrawText((gBuyHorseSex[i] == "M" ? TxtF.Horse_SexM : TxtF.Horse_SexF) + " " + PubF.CStr(gBuyHorseMinDistance[i]) + "-" + PubF.CStr(gBuyHorseMaxDistance[i]), x + 330, y, 190, 40, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 3);
			y += 50;
		}
	}

	public virtual void BuyHorse(int lQty)
	{
		gBuyHorseQty = lQty;
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType = "B02";
	}

	public virtual void MouseUp()
	{
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		// During the first steps only the bid for one horse answers.
		if (!isPress && ControlF.isMouseUp(ButBuyHorse, lPressPos.x, lPressPos.y))
		{
			BuyHorse(1);
			SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (PubF.gNewUser > 0)
		{
			return;
		}
		if (!isPress && ControlF.isMouseUp(ButBuyTenHorse, lPressPos.x, lPressPos.y))
		{
			BuyHorse(10);
			SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (!isPress && ControlF.isMouseUp(ButEventHorse, lPressPos.x, lPressPos.y))
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "B01";
			SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (!isPress && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
		{
			LoadingBoxF.BackScene(1);
			SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
			isPress = true;
		}
	}

	public virtual void MouseDown()
	{
		lPressPos = ControlF.MouseDownEvent();
		lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
		lMDBuyHorse = ControlF.isMouseDown(ButBuyHorse, lPressPos.x, lPressPos.y);
		lMDBuyTenHorse = ControlF.isMouseDown(ButBuyTenHorse, lPressPos.x, lPressPos.y);
		lMDEventHorse = ControlF.isMouseDown(ButEventHorse, lPressPos.x, lPressPos.y);
	}

	public virtual void MouseMove()
	{
		if (ControlF.gMouseMove == true)
		{
			lPressPos = ControlF.MouseMoveEvent();
			ControlF.gMouseMove = false;
		}
	}
}
