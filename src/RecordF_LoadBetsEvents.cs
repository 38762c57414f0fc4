/*
 * Manages the record screens of a racing game: it decides when each leaderboard needs fresh server
 * data, parses prize lists into per-rank arrays, and handles navigation between record sub-views.
 * Most loaders follow the same pattern. They compare a stored refresh stamp or race number with
 * the current one, clear their parallel static arrays when stale, and then raise
 * NetProcessF.gNetProcessStart with a connect code so the network layer fetches the data. The
 * matching Push* methods add one default slot to every array in a group. Load_Record and
 * Back_Process both switch on gRecordSubType to choose the view, its page count and its button
 * flags.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class RecordF : MonoBehaviour
{
	public virtual void Load_RecordUserAccBet()
	{
		// A reload is needed when no refresh stamp has been stored yet, or when the stored stamp
		// sorts before the current date string from PubF.DateToStr.
		bool lLoad;
		lLoad = false;
		// The stamp is compared as a string through CompareTo, not parsed as a date, so this
		// relies on DateToStr producing text whose sort order matches time order.
		if (gRecordUserAccBet_RefreshTime == String.Empty)
		{
			lLoad = true;
		}
		else if (gRecordUserAccBet_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
		{
			lLoad = true;
		}
		if (lLoad == true)
		{
			// All six arrays are cleared together because they are parallel and are indexed by the
			// same row number.
			gRecordUserAccBet_Count.Clear();
			gRecordUserAccBet_UserID.Clear();
			gRecordUserAccBet_FBID.Clear();
			gRecordUserAccBet_UserName.Clear();
			gRecordUserAccBet_AccWinCredits.Clear();
			gRecordUserAccBet_NoofWin.Clear();
		}
		if (lLoad == true)
		{
			// Setting the connect type only queues the request; the arrays are refilled later by
			// whatever handles "D16", presumably through PushRecordUserAccBet.
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "D16";
		}
		else
		{
			// When cached data is still current, the prize table is rebuilt from gift list slot 8.
			// The rank count is the last valid row index, so with 10 rows Push_GiftList gets 9 and
			// allocates slots 0 through 9.
			Push_GiftList(8, gRecordUserAccBet_UserID.length - 1);
		}
	}

	public static void PushRecordUserAccBet()
	{
		// Appends one zeroed row to every array in the group so the arrays keep equal lengths;
		// callers then fill the new last index.
		gRecordUserAccBet_Count.Push(0);
		gRecordUserAccBet_UserID.Push(0);
		gRecordUserAccBet_FBID.Push(String.Empty);
		gRecordUserAccBet_UserName.Push(String.Empty);
		gRecordUserAccBet_AccWinCredits.Push(0);
		gRecordUserAccBet_NoofWin.Push(0);
	}

	public virtual void Load_RecordUserAccBetHistory()
	{
		// Works like Load_RecordUserAccBet, but on a cache hit it neither sends a request nor
		// rebuilds gifts.
		bool lLoad;
		lLoad = false;
		if (gRecordUserAccBetHistory_RefreshTime == String.Empty)
		{
			lLoad = true;
		}
		else if (gRecordUserAccBetHistory_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
		{
			lLoad = true;
		}
		if (lLoad == true)
		{
			gRecordUserAccBetHistory_UserID.Clear();
			gRecordUserAccBetHistory_FBID.Clear();
			gRecordUserAccBetHistory_UserName.Clear();
			gRecordUserAccBetHistory_AccWinCredits.Clear();
			gRecordUserAccBetHistory_NoofWin.Clear();
		}
		if (lLoad == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "D16H";
		}
	}

	public static void PushRecordUserAccBetHistory()
	{
		// Adds one blank row to each of the five history arrays together, keeping them aligned.
		gRecordUserAccBetHistory_UserID.Push(0);
		gRecordUserAccBetHistory_FBID.Push(String.Empty);
		gRecordUserAccBetHistory_UserName.Push(String.Empty);
		gRecordUserAccBetHistory_AccWinCredits.Push(0);
		gRecordUserAccBetHistory_NoofWin.Push(0);
	}

	public virtual void Load_RecordCurBet()
	{
		// The current-bet list is cached per race number rather than by time.
		bool lLoad;
		lLoad = false;
		// Zero means nothing has been loaded yet, so the request is always sent.
		if (gRecordCurBet_RefreshRacNo == 0)
		{
			lLoad = true;
		}
		else if (gRecordCurBet_RefreshRacNo != RaceF.gRAIRacNo && RaceF.gRAIRacNo >= 3)
		{
			lLoad = true;
		}
		if (lLoad == true)
		{
			gRecordCurBet_UserID.Clear();
			gRecordCurBet_FBID.Clear();
			gRecordCurBet_UserName.Clear();
			gRecordCurBet_Point.Clear();
			gRecordCurBet_Jackpot.Clear();
		}
		if (lLoad == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "D25";
		}
	}

	public static void PushRecordCurBet()
	{
		// Appends an empty row to the five current-bet arrays together.
		gRecordCurBet_UserID.Push(0);
		gRecordCurBet_FBID.Push(String.Empty);
		gRecordCurBet_UserName.Push(String.Empty);
		gRecordCurBet_Point.Push(0);
		gRecordCurBet_Jackpot.Push(0);
	}

	public virtual void Load_RaceEvents()
	{
		bool lLoad;
		lLoad = false;
		// Uses the same string-stamp test as the other time-based loaders, but clears no local
		// arrays before requesting "R06".
		if (gRaceEvents_RefreshTime == String.Empty)
		{
			lLoad = true;
		}
		else if (gRaceEvents_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
		{
			lLoad = true;
		}
		if (lLoad == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "R06";
		}
	}

	/// <summary>
	/// Turns the "~"-separated prize string of event lEvents into display rows for ranks 0 through
	/// lNoofRank, held in the gRecordGift_* arrays and their button and hover arrays.
	/// </summary>
	public static void Push_GiftList(int lEvents, int lNoofRank)
	{
		string lGiftList;
		lGiftList = gRaceEvents_GiftList[lEvents];
		int lFrom;
		int lTo;
		UnityScript.Lang.Array lR;
		int lP;
		int lG;
		long lCredits;
		int lCoin;
		string lGiftStr;
		int lDMT1;
		int lDMT2;
		int lMASH;
		int lLSD1;
		int lHealth;
		int lHorShoes;
		int lHorSaddle;
		int lHorStarter;
		int lHorCrop;
		int lUSR7;
		int lNoofHorse;
		int lI;
		string lHorseName;
		string lHorItemStr;
		string lHorseList;
		// Logs the raw gift string so the parse can be checked.
		Debug.Log(RuntimeServices.op_Addition("gRaceEvents_GiftList[lEvents]=", lGiftList));
		gRecordGift_Credits.Clear();
		gRecordGift_Coin.Clear();
		gRecordGift_NoofHorse.Clear();
		gRecordGift_HorseList.Clear();
		gRecordGift_ItemList.Clear();
		ButRecordGift_Item.Clear();
		ButRecordGift_Horse.Clear();
		lMDRecordGift_Item.Clear();
		lMDRecordGift_Horse.Clear();
		// Runs lNoofRank + 1 times to create slots 0 through lNoofRank, so rank numbers can index
		// the arrays directly. Each slot starts with zero credits and coins, empty lists, a
		// zero-size Rect and false flags.
		for (lP = 1; lP <= lNoofRank + 1; lP++)
		{
			gRecordGift_Credits.Push("0");
			gRecordGift_Coin.Push("0");
			gRecordGift_NoofHorse.Push("0");
			gRecordGift_HorseList.Push(String.Empty);
			gRecordGift_ItemList.Push(String.Empty);
			ButRecordGift_Item.Push(new Rect(0f, 0f, 0f, 0f));
			ButRecordGift_Horse.Push(new Rect(0f, 0f, 0f, 0f));
			lMDRecordGift_Item.Push(false);
			lMDRecordGift_Horse.Push(false);
		}
		lR = PubF.getData2(lGiftList, "~");
		// lI is a cursor that only moves forward through the fields. Each record is from, to,
		// credits, coin, a Y/N flag with 5 numbers after it, a Y/N flag with 4 numbers after it, a
		// count, a horse count, and 3 fields per horse.
		for (lI = 0; lI < lR.length; )
		{
			lFrom = (int) PubF.ArrayNum(lR, lI);
			lI++;
			lTo = (int) PubF.ArrayNum(lR, lI);
			lI++;
			lCredits = (long) PubF.ArrayNum(lR, lI);
			lI++;
			lCoin = (int) PubF.ArrayNum(lR, lI);
			lI++;
			// The first flag decides whether the next five numbers are present. If it is not "Y"
			// they are absent, and the cursor does not advance.
			lGiftStr = (string) RuntimeServices.Coerce(PubF.ArrayStr(lR, lI, false), typeof(string));
			lI++;
			lHorItemStr = String.Empty;
			if (lGiftStr == "Y")
			{
				// All five numbers must be read even though only the first three are turned into
				// text; otherwise the cursor would fall out of step with the next field.
				lDMT1 = (int) PubF.ArrayNum(lR, lI);
				lI++;
				lDMT2 = (int) PubF.ArrayNum(lR, lI);
				lI++;
				lMASH = (int) PubF.ArrayNum(lR, lI);
				lI++;
				lLSD1 = (int) PubF.ArrayNum(lR, lI);
				lI++;
				lHealth = (int) PubF.ArrayNum(lR, lI);
				lI++;
				if (lDMT1 > 0)
				{
					// Each item line is the localized name, " x ", and the count, ended by
					// Chr(13). Counts of zero or less add no line.
					lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.TrainingNew_Eat[3]), " x "), PubF.CStr(lDMT1)), PubF.Chr(13));
				}
				if (lDMT2 > 0)
				{
					lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.TrainingNew_Eat[4]), " x "), PubF.CStr(lDMT2)), PubF.Chr(13));
				}
				if (lMASH > 0)
				{
					lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.TrainingNew_Eat[5]), " x "), PubF.CStr(lMASH)), PubF.Chr(13));
				}
			}
			else
			{
				lDMT1 = 0;
				lDMT2 = 0;
				lMASH = 0;
				lLSD1 = 0;
				lHealth = 0;
			}
			// The second flag controls the four horse-item counts in the same way as the first
			// flag.
			lGiftStr = (string) RuntimeServices.Coerce(PubF.ArrayStr(lR, lI, false), typeof(string));
			lI++;
			if (lGiftStr == "Y")
			{
				lHorShoes = (int) PubF.ArrayNum(lR, lI);
				lI++;
				lHorSaddle = (int) PubF.ArrayNum(lR, lI);
				lI++;
				lHorStarter = (int) PubF.ArrayNum(lR, lI);
				lI++;
				lHorCrop = (int) PubF.ArrayNum(lR, lI);
				lI++;
				if (lHorShoes > 0)
				{
					lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.Horse_Item[1]), " x "), PubF.CStr(lHorShoes)), PubF.Chr(13));
				}
				if (lHorSaddle > 0)
				{
					lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.Horse_Item[2]), " x "), PubF.CStr(lHorSaddle)), PubF.Chr(13));
				}
				if (lHorStarter > 0)
				{
					lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.Horse_Item[3]), " x "), PubF.CStr(lHorStarter)), PubF.Chr(13));
				}
				if (lHorCrop > 0)
				{
					lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.Horse_Item[4]), " x "), PubF.CStr(lHorCrop)), PubF.Chr(13));
				}
			}
			else
			{
				lHorShoes = 0;
				lHorSaddle = 0;
				lHorStarter = 0;
				lHorCrop = 0;
			}
			// This count is always present and is shown as a jockey-coupon line when positive.
			lUSR7 = (int) PubF.ArrayNum(lR, lI);
			lI++;
			if (lUSR7 > 0)
			{
				lHorItemStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorItemStr, TxtF.User_JockeyCoupon), " x "), PubF.CStr(lUSR7)), PubF.Chr(13));
			}
			lNoofHorse = (int) PubF.ArrayNum(lR, lI);
			lI++;
			lHorseList = String.Empty;
			// Each horse takes three fields. The first is skipped, the second is the name, and the
			// third is skipped. Names are numbered "1. ", "2. " and so on, with each line ended by
			// Chr(13).
			for (lP = 1; lP <= lNoofHorse; lP++)
			{
				lI++;
				lHorseList = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lHorseList, PubF.CStr(lP)), ". "), PubF.ArrayStr(lR, lI, true)), PubF.Chr(13));
				lI++;
				lI++;
			}
			lHorseName = lHorseList;
			// A record applies to every rank from lFrom through lTo. For example,
			// "1~3~500~10~N~N~0~0" gives ranks 1, 2 and 3 credits 500, coin 10, and empty item and
			// horse lists. From equal to 0 or To below From is ignored.
			if (lFrom != 0 && lTo >= lFrom)
			{
				for (lG = lFrom; lG <= lTo; lG ++)
				{
					// Ranks beyond the allocated slots are skipped rather than indexed, so a prize
					// range can be wider than the rank list.
					if (lG < gRecordGift_Credits.length)
					{
						gRecordGift_Credits[lG] = lCredits;
						gRecordGift_Coin[lG] = lCoin;
						gRecordGift_NoofHorse[lG] = lNoofHorse;
						gRecordGift_HorseList[lG] = lHorseName;
						// A later record that covers the same rank overwrites the earlier one.
						gRecordGift_ItemList[lG] = lHorItemStr;
					}
				}
			}
		}
	}

	public virtual void Load_Record()
	{
		// Paging, button flags and scroll position are reset before every view switch. A sub-type
		// with no branch below keeps these defaults: one page and all flags false.
		lCurPage = 1;
		lMaxPage = 1;
		lAddFriendFunc = false;
		lAddGiftFunc = false;
		lHistory = false;
		lNoofTop = false;
		lRecordDetailScrollPos.y = 0;
		// Each branch sets the page count and which extra functions the view offers, then calls
		// its loader. Current-period views usually get gifts and history, while history or
		// previous views get fewer pages and no gift function.
		if (gRecordSubType == "UserG1Champ")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 3;
			lHistory = true;
			// The true argument is passed through to the loader; the loader defines what it means.
			Load_RecordUserG1Champ(true);
		}
		else if (gRecordSubType == "UserG1ChampHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 2;
			Load_RecordUserG1ChampHistory(true);
		}
		else if (gRecordSubType == "UserG2Champ")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 3;
			lHistory = true;
			Load_RecordUserG2Champ(true);
		}
		else if (gRecordSubType == "UserG2ChampHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 2;
			Load_RecordUserG2ChampHistory(true);
		}
		else if (gRecordSubType == "UserChamp")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 3;
			lHistory = true;
			Load_RecordUserChamp(true);
		}
		else if (gRecordSubType == "UserChampHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 2;
			Load_RecordUserChampHistory(true);
		}
		else if (gRecordSubType == "UserTopTrainerCur")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 3;
			lHistory = true;
			// lNoofTop is enabled only for the two "current top" views, UserTopTrainerCur and
			// HorseTopHorseCur.
			lNoofTop = true;
			Load_RecordUserTopTrainerCur();
		}
		else if (gRecordSubType == "UserTopTrainerPrev")
		{
			lAddFriendFunc = true;
			lMaxPage = 2;
			// These flags are set to false explicitly, though the reset at the start has already
			// done so.
			lHistory = false;
			lNoofTop = false;
			Load_RecordUserTopTrainerPrev();
		}
		else if (gRecordSubType == "UserTopTrainer")
		{
			lAddFriendFunc = true;
			lMaxPage = 2;
			Load_RecordUserTopTrainer();
		}
		else if (gRecordSubType == "UserNoofTopTrainer")
		{
			lAddFriendFunc = true;
			lMaxPage = 1;
			Load_RecordUserNoofTopTrainer();
		}
		else if (gRecordSubType == "UserNoofG1")
		{
			lAddFriendFunc = true;
			lMaxPage = 2;
			Load_RecordUserNoofG1(true);
		}
		else if (gRecordSubType == "UserFullWin")
		{
			lAddFriendFunc = true;
			lMaxPage = 1;
			Load_RecordUserFullWin();
		}
		else if (gRecordSubType == "HorseChamp")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 4;
			lHistory = true;
			Load_RecordHorseChamp(true);
		}
		else if (gRecordSubType == "HorseChampHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 3;
			Load_RecordHorseChampHistory(true);
		}
		else if (gRecordSubType == "HorseTopHorseCur")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 4;
			lHistory = true;
			lNoofTop = true;
			Load_RecordHorseTopHorseCur();
		}
		else if (gRecordSubType == "HorseTopHorsePrev")
		{
			lAddFriendFunc = true;
			lMaxPage = 3;
			lHistory = false;
			lNoofTop = false;
			Load_RecordHorseTopHorsePrev();
		}
		else if (gRecordSubType == "HorseTopHorse")
		{
			lAddFriendFunc = true;
			lMaxPage = 3;
			Load_RecordHorseTopHorse();
		}
		else if (gRecordSubType == "HorseNoofTopHorse")
		{
			lAddFriendFunc = true;
			lMaxPage = 1;
			Load_RecordHorseNoofTopHorse();
		}
		else if (gRecordSubType == "HorseRaceSeries")
		{
			lAddFriendFunc = true;
			lMaxPage = 1;
			// Race series always starts its loader at 1.
			Load_RecordRaceSeries(1);
		}
		else if (gRecordSubType == "GroupG1Champ")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 3;
			lHistory = true;
			Load_RecordGroupG1Champ(true);
		}
		else if (gRecordSubType == "GroupG1ChampHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 2;
			Load_RecordGroupG1ChampHistory(true);
		}
		else if (gRecordSubType == "GroupChamp")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 4;
			lHistory = true;
			Load_RecordGroupChamp(true);
		}
		else if (gRecordSubType == "GroupChampHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 3;
			Load_RecordGroupChampHistory(true);
		}
		else if (gRecordSubType == "GroupTopGroupCur")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 4;
			lHistory = true;
			Load_RecordGroupTopGroupCur();
		}
		else if (gRecordSubType == "GroupTopGroupPrev")
		{
			lAddFriendFunc = true;
			lMaxPage = 3;
			lHistory = false;
			Load_RecordGroupTopGroupPrev();
		}
		else if (gRecordSubType == "GroupTopGroup")
		{
			lAddFriendFunc = true;
			lMaxPage = 3;
			Load_RecordGroupTopGroup();
		}
		else if (gRecordSubType == "GroupNoofG1")
		{
			lAddFriendFunc = true;
			lMaxPage = 3;
			Load_RecordGroupNoofG1(true);
		}
		else if (gRecordSubType == "UserBet")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 2;
			lHistory = true;
			// The bet views reuse the cached-or-request loaders defined above in this class.
			Load_RecordUserBet();
		}
		else if (gRecordSubType == "UserBetHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 1;
			Load_RecordUserBetHistory();
		}
		else if (gRecordSubType == "UserAccBet")
		{
			lAddFriendFunc = true;
			lAddGiftFunc = true;
			lMaxPage = 2;
			lHistory = true;
			Load_RecordUserAccBet();
		}
		else if (gRecordSubType == "UserAccBetHistory")
		{
			lAddFriendFunc = true;
			lMaxPage = 1;
			Load_RecordUserAccBetHistory();
		}
		else if (gRecordSubType == "CurBet")
		{
			lAddFriendFunc = true;
			lMaxPage = 1;
			Load_RecordCurBet();
		}
	}

	public virtual void Back_Process()
	{
		// Each branch maps a child view to its parent and reloads it. Some views take two steps
		// back: UserTopTrainerPrev goes to UserTopTrainer, which goes to UserTopTrainerCur.
		if (gRecordSubType == "CoinChampHistory")
		{
			gRecordSubType = "CoinChamp";
			Load_Record();
		}
		else if (gRecordSubType == "UserG1ChampHistory")
		{
			gRecordSubType = "UserG1Champ";
			Load_Record();
		}
		else if (gRecordSubType == "UserG2ChampHistory")
		{
			gRecordSubType = "UserG2Champ";
			Load_Record();
		}
		else if (gRecordSubType == "UserChampHistory")
		{
			gRecordSubType = "UserChamp";
			Load_Record();
		}
		else if (gRecordSubType == "UserTopTrainer")
		{
			gRecordSubType = "UserTopTrainerCur";
			Load_Record();
		}
		else if (gRecordSubType == "UserTopTrainerPrev")
		{
			gRecordSubType = "UserTopTrainer";
			Load_Record();
		}
		else if (gRecordSubType == "UserNoofTopTrainer")
		{
			gRecordSubType = "UserTopTrainerCur";
			Load_Record();
		}
		else if (gRecordSubType == "HorseChampHistory")
		{
			gRecordSubType = "HorseChamp";
			Load_Record();
		}
		else if (gRecordSubType == "HorseTopHorse")
		{
			gRecordSubType = "HorseTopHorseCur";
			Load_Record();
		}
		else if (gRecordSubType == "HorseTopHorsePrev")
		{
			gRecordSubType = "HorseTopHorse";
			Load_Record();
		}
		else if (gRecordSubType == "HorseNoofTopHorse")
		{
			gRecordSubType = "HorseTopHorseCur";
			Load_Record();
		}
		else if (gRecordSubType == "GroupG1ChampHistory")
		{
			gRecordSubType = "GroupG1Champ";
			Load_Record();
		}
		else if (gRecordSubType == "GroupChampHistory")
		{
			gRecordSubType = "GroupChamp";
			Load_Record();
		}
		else if (gRecordSubType == "GroupTopGroup")
		{
			gRecordSubType = "GroupTopGroupCur";
			Load_Record();
		}
		else if (gRecordSubType == "GroupTopGroupPrev")
		{
			gRecordSubType = "GroupTopGroup";
			Load_Record();
		}
		else if (gRecordSubType == "UserBetHistory")
		{
			gRecordSubType = "UserBet";
			Load_Record();
		}
		else if (gRecordSubType == "UserAccBetHistory")
		{
			gRecordSubType = "UserAccBet";
			Load_Record();
		}
		else
		{
			// For a top-level view, the first Back clears the sub-type, and a Back with it already
			// empty leaves the scene through LoadingBoxF.BackScene(1).
			if (gRecordSubType != String.Empty)
			{
				gRecordSubType = String.Empty;
			}
			else
			{
				LoadingBoxF.BackScene(1);
			}
		}
	}

	/// <summary>
	/// Builds the double-reward message for event lEvent. It is a header, a blank line, and one
	/// line for each of the six race slots whose grade is non-zero.
	/// </summary>
	public virtual string getHorseX2Msg(int lEvent)
	{
		string lGetX2Msg;
		lGetX2Msg = String.Empty;
		lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TxtF.Record_HorseX2, PubF.Chr(13)), PubF.Chr(13));
		// Each shown slot reads "name (grade*)". For example, Grade1 = 2 with HR1 = 0 gives "Name1
		// (2*)" and then Chr(13), with no colour.
		if (gRaceEvents_Grade1[lEvent] != 0)
		{
			lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, gRaceEvents_Name1[lEvent]), " ("), PubF.CStr(gRaceEvents_Grade1[lEvent])), "*)");
			// A colour name is added only when the slot value is at least 14 and within the
			// Horse_Color table, so smaller values and values past the end add nothing.
			if (gRaceEvents_HR1[lEvent] >= 14 && gRaceEvents_HR1[lEvent] < Extensions.get_length(TxtF.Horse_Color))
			{
				lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, " "), TxtF.Horse_Color[gRaceEvents_HR1[lEvent]]);
			}
			lGetX2Msg = RuntimeServices.op_Addition(lGetX2Msg, PubF.Chr(13));
		}
		// Slots 2 through 6 repeat the same pattern using their own Grade, Name and HR arrays.
		if (gRaceEvents_Grade2[lEvent] != 0)
		{
			lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, gRaceEvents_Name2[lEvent]), " ("), PubF.CStr(gRaceEvents_Grade2[lEvent])), "*)");
			if (gRaceEvents_HR2[lEvent] >= 14 && gRaceEvents_HR2[lEvent] < Extensions.get_length(TxtF.Horse_Color))
			{
				lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, " "), TxtF.Horse_Color[gRaceEvents_HR2[lEvent]]);
			}
			lGetX2Msg = RuntimeServices.op_Addition(lGetX2Msg, PubF.Chr(13));
		}
		if (gRaceEvents_Grade3[lEvent] != 0)
		{
			lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, gRaceEvents_Name3[lEvent]), " ("), PubF.CStr(gRaceEvents_Grade3[lEvent])), "*)");
			if (gRaceEvents_HR3[lEvent] >= 14 && gRaceEvents_HR3[lEvent] < Extensions.get_length(TxtF.Horse_Color))
			{
				lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, " "), TxtF.Horse_Color[gRaceEvents_HR3[lEvent]]);
			}
			lGetX2Msg = RuntimeServices.op_Addition(lGetX2Msg, PubF.Chr(13));
		}
		if (gRaceEvents_Grade4[lEvent] != 0)
		{
			lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, gRaceEvents_Name4[lEvent]), " ("), PubF.CStr(gRaceEvents_Grade4[lEvent])), "*)");
			if (gRaceEvents_HR4[lEvent] >= 14 && gRaceEvents_HR4[lEvent] < Extensions.get_length(TxtF.Horse_Color))
			{
				lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, " "), TxtF.Horse_Color[gRaceEvents_HR4[lEvent]]);
			}
			lGetX2Msg = RuntimeServices.op_Addition(lGetX2Msg, PubF.Chr(13));
		}
		if (gRaceEvents_Grade5[lEvent] != 0)
		{
			lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, gRaceEvents_Name5[lEvent]), " ("), PubF.CStr(gRaceEvents_Grade5[lEvent])), "*)");
			if (gRaceEvents_HR5[lEvent] >= 14 && gRaceEvents_HR5[lEvent] < Extensions.get_length(TxtF.Horse_Color))
			{
				lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, " "), TxtF.Horse_Color[gRaceEvents_HR5[lEvent]]);
			}
			lGetX2Msg = RuntimeServices.op_Addition(lGetX2Msg, PubF.Chr(13));
		}
		if (gRaceEvents_Grade6[lEvent] != 0)
		{
			lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, gRaceEvents_Name6[lEvent]), " ("), PubF.CStr(gRaceEvents_Grade6[lEvent])), "*)");
			if (gRaceEvents_HR6[lEvent] >= 14 && gRaceEvents_HR6[lEvent] < Extensions.get_length(TxtF.Horse_Color))
			{
				lGetX2Msg = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lGetX2Msg, " "), TxtF.Horse_Color[gRaceEvents_HR6[lEvent]]);
			}
			lGetX2Msg = RuntimeServices.op_Addition(lGetX2Msg, PubF.Chr(13));
		}
		// If no slot has a grade, only the header and two line breaks are returned.
		return lGetX2Msg;
	}

	/// <summary>
	/// Resets every race-event field for indices 1 and up. Index 0 is never touched.
	/// </summary>
	public static void InitRaceEvents()
	{
		int lI;
		// The loop bound comes from gRaceEvents_StartDate alone, so every other array reset here
		// must be at least as long.
		for (lI = 1; lI < Extensions.get_length(gRaceEvents_StartDate); lI++)
		{
			gRaceEvents_StartDate[lI] = String.Empty;
			gRaceEvents_EndDate[lI] = String.Empty;
			gRaceEvents_X2Date[lI] = String.Empty;
			gRaceEvents_NextStartDate[lI] = String.Empty;
			gRaceEvents_Type[lI] = 0;
			gRaceEvents_Grade1[lI] = 0;
			gRaceEvents_Name1[lI] = String.Empty;
			gRaceEvents_HR1[lI] = 0;
			gRaceEvents_Grade2[lI] = 0;
			gRaceEvents_Name2[lI] = String.Empty;
			gRaceEvents_HR2[lI] = 0;
			gRaceEvents_Grade3[lI] = 0;
			gRaceEvents_Name3[lI] = String.Empty;
			gRaceEvents_HR3[lI] = 0;
			gRaceEvents_Grade4[lI] = 0;
			gRaceEvents_Name4[lI] = String.Empty;
			gRaceEvents_HR4[lI] = 0;
			gRaceEvents_Grade5[lI] = 0;
			gRaceEvents_Name5[lI] = String.Empty;
			gRaceEvents_HR5[lI] = 0;
			gRaceEvents_Grade6[lI] = 0;
			gRaceEvents_Name6[lI] = String.Empty;
			gRaceEvents_HR6[lI] = 0;
			gRaceEvents_GiftList[lI] = String.Empty;
			gRaceEvents_USR_Name[lI] = String.Empty;
			gRaceEvents_HOR_Name[lI] = String.Empty;
			gRaceEvents_GRP_Name[lI] = String.Empty;
		}
	}

	/// <summary>
	/// Rebuilds the full-win flags for the race group held in lCurRacGroup, using that group's race
	/// list and count from PubF.
	/// </summary>
	public virtual void ChangeFullWinRacGroup()
	{
		int lI;
		String lRacList = String.Empty;
		int lRacIndex;
		// Groups 1 to 4 each have their own list. Any other value leaves lRacList empty, which
		// clears the flags, while lNoofFullWin keeps its previous value.
		if (lCurRacGroup == 1)
		{
			lRacList = PubF.gUserFullWin;
			lNoofFullWin = (int) PubF.gUserNoofFullWin;
		}
		else if (lCurRacGroup == 2)
		{
			lRacList = PubF.gUserFullWin2;
			lNoofFullWin = (int) PubF.gUserNoofFullWin2;
		}
		else if (lCurRacGroup == 3)
		{
			lRacList = PubF.gUserFullWin3;
			lNoofFullWin = (int) PubF.gUserNoofFullWin3;
		}
		else if (lCurRacGroup == 4)
		{
			lRacList = PubF.gUserFullWin4;
			lNoofFullWin = (int) PubF.gUserNoofFullWin4;
		}
		// All flags from index 1 up are cleared first, so races from a previously shown group do
		// not carry over.
		for (lI = 1; lI < Extensions.get_length(lFullWinArr); lI ++)
		{
			lFullWinArr[lI] = false;
		}
		// The list is read as consecutive two-character race indices, using 1-based Mid positions.
		// For example, "0312" sets lFullWinArr[3] and lFullWinArr[12] to true.
		for (lI = 1; lI <= PubF.Len(lRacList); lI += 2)
		{
			lRacIndex = (int) PubF.Val(PubF.Mid(lRacList, lI, 2));
			// Each parsed number is used directly as an array index, so the list must only hold
			// indices that fit lFullWinArr.
			lFullWinArr[lRacIndex] = true;
		}
		// The count is half the list length with integer division, so "0312" gives 2.
		lFullWinCount = PubF.Len(lRacList) / 2;
	}

	/// <summary>
	/// The lCurRacGroup parameter hides the field of the same name, so the tag drawn follows the
	/// argument, not the current selection. lScroll is not read here.
	/// </summary>
	public virtual void Draw_RacGroup(int lCurRacGroup, int lLeft, int lTop, bool lScroll)
	{
		if (lCurRacGroup == 2)
		{
			DrawF.DrawSimpleTexture(PubF.TexPT_tag_B, lLeft, lTop, true);
		}
		else if (lCurRacGroup == 3)
		{
			DrawF.DrawSimpleTexture(PubF.TexPT_tag_C, lLeft, lTop, true);
		}
		else if (lCurRacGroup == 4)
		{
			DrawF.DrawSimpleTexture(PubF.TexPT_tag_D, lLeft, lTop, true);
		}
		else
		{
			// Any group other than 2, 3 or 4, including 1, draws tag A.
			DrawF.DrawSimpleTexture(PubF.TexPT_tag_A, lLeft, lTop, true);
		}
	}

	public virtual void OnDestroy()
	{
		// Releases the shared textures when the component is destroyed.
		ClearPublicTexture();
	}

	public virtual void Main()
	{
	}
}
