/*
 * Parses the server's token array PubF.gArr into static group, champion-fight and user-item state,
 * and picks new transaction numbers. FillGroupInfo and UserItemFromStr read from a caller-supplied
 * index and return the index after their last token, so callers can chain parsers over one array.
 * FillGroupChampFightList builds PubF.gArr itself from its string argument, replacing whatever
 * array was being parsed before. Group names in fight records can fall back to
 * UserGroupF.gGroupInfo_Name, so FillGroupInfo's result feeds that parser.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

public partial class NetProcessF : MonoBehaviour
{
	/// <summary>
	/// Reads 47 consecutive tokens, advancing lNo by one per field, so the field order here must
	/// match the sender's order exactly. Called with lNo = 5, it reads tokens 5 to 51 and returns
	/// 52.
	/// </summary>
	public static int FillGroupInfo(int lNo)
	{
		PubF.gGRPID = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		PubF.gGRPPosition = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_UserID = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_UserName = ((string)(PubF.ArrayStr(PubF.gArr, lNo, true)));
		lNo += 1;
		UserGroupF.gGroupInfo_Name = ((string)(PubF.ArrayStr(PubF.gArr, lNo, true)));
		lNo += 1;
		UserGroupF.gGroupInfo_Member = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_InviteMember = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_WorldRank = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_INT = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_G1 = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_G2 = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_G3 = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_First = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Second = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Third = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Fourth = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Lost = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurPoint = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurINT = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurG1 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurG2 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurG3 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurFirst = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurSecond = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurThird = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurFourth = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_CurLost = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_NoofTopGroup = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_TopCup5 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_TopCup6 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_TopCup12 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_InviteOpen = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_PrivateNotice = ((string)(PubF.ArrayStr(PubF.gArr, lNo, true)));
		lNo += 1;
		UserGroupF.gGroupInfo_Credits = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Coin = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Food1 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Food15 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Food16 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Food17 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Food18 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Item1 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Item2 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Item3 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_Item4 = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		UserGroupF.gGroupInfo_JockeyCoupon = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
        lNo += 1;
        UserGroupF.gGroupInfo_ChampIn_Count = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
        UserGroupF.gGroupInfo_ChampFight_Count = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
        // Each start time is set only when its count is above RaceF.gRAICount; otherwise the
        // previous start time is left unchanged.
        if (UserGroupF.gGroupInfo_ChampIn_Count > RaceF.gRAICount)
            UserGroupF.gGroupInfo_ChampIn_StartTime = RaceF.getDateTimeFromRacCount(UserGroupF.gGroupInfo_ChampIn_Count);
        if (UserGroupF.gGroupInfo_ChampFight_Count > RaceF.gRAICount)
            UserGroupF.gGroupInfo_ChampFight_StartTime = RaceF.getDateTimeFromRacCount(UserGroupF.gGroupInfo_ChampFight_Count);
		// gUserGroupInfo becomes 0 when the group id, cast to int, is zero, and 1 otherwise.
		if (((int)(PubF.gGRPID)) == 0)
		{
			UserGroupF.gUserGroupInfo = 0;
		}
		else
		{
			UserGroupF.gUserGroupInfo = 1;
		}
		return lNo;
	}

	/// <summary>
	/// Token 0 is the record count, and each record after it takes seven tokens. With a count of
	/// zero or less, the list is cleared and nothing is added.
	/// </summary>
	public static void FillGroupChampFightList(string lData)
	{
        int lCount = 0;
		int lNo = 0;
		int lIndex = 0;
		int lpos = 0;
		UserGroupF.ClearGroupChampFightList();
		PubF.gArr = PubF.getData2(lData, PubF.gSep);
		lpos = 0;
		lCount = ((int)(PubF.ArrayNum(PubF.gArr, lpos)));
		lpos += 1;
		if (lCount > 0)
		{
            // If the cleared list is empty, one placeholder entry is pushed first. Each record
            // then goes at length - 1 after its own push, so records fill indices 1 to lCount.
            if (UserGroupF.gGroupChampFight_RaceCount.length <= 0)
            {
                UserGroupF.PushGroupChampFightList();
            }
			for (lNo = 1; lNo <= lCount; lNo++)
			{
                UserGroupF.PushGroupChampFightList();
                lIndex = UserGroupF.gGroupChampFight_RaceCount.length - 1;
				UserGroupF.gGroupChampFight_RaceCount[lIndex] = PubF.ArrayNum(PubF.gArr, lpos);
				lpos += 1;
				UserGroupF.gGroupChampFight_Credits[lIndex] = PubF.ArrayNum(PubF.gArr, lpos);
				lpos += 1;
				UserGroupF.gGroupChampFight_Coin[lIndex] = PubF.ArrayNum(PubF.gArr, lpos);
				lpos += 1;
				// Derived from the race count just read, taking characters 1 to 16 of its date
				// string; it consumes no token.
				UserGroupF.gGroupChampFight_RaceCountStr[lIndex] = PubF.Mid(PubF.DateToStr(RaceF.getDateTimeFromRacCount(RuntimeServices.UnboxInt64(UserGroupF.gGroupChampFight_RaceCount[lIndex]))), 1, 16);
				UserGroupF.gGroupChampFight_GRP_ID1[lIndex] = PubF.ArrayNum(PubF.gArr, lpos);
				lpos += 1;
				UserGroupF.gGroupChampFight_GRP_Name1[lIndex] = PubF.ArrayStr(PubF.gArr, lpos, true);
				lpos += 1;
				// An empty first group name falls back to the current group's name, so this relies
				// on FillGroupInfo having filled gGroupInfo_Name.
				if (RuntimeServices.EqualityOperator(UserGroupF.gGroupChampFight_GRP_Name1[lIndex], string.Empty) == true)
				{
					UserGroupF.gGroupChampFight_GRP_Name1[lIndex] = UserGroupF.gGroupInfo_Name;
				}
				UserGroupF.gGroupChampFight_GRP_ID2[lIndex] = PubF.ArrayNum(PubF.gArr, lpos);
				lpos += 1;
				UserGroupF.gGroupChampFight_GRP_Name2[lIndex] = PubF.ArrayStr(PubF.gArr, lpos, true);
				lpos += 1;
			}
		}
	}

	/// <summary>
	/// Reads a count token, then five tokens per item, into 1-based arrays sized count + 1. With
	/// lNo = 10 and a count of 2, it reads the count at 10 and items from 11 to 20, then returns
	/// 21.
	/// </summary>
	public static int UserItemFromStr(int lNo)
	{
		int lCount = 0;
		string lColor = string.Empty;
		int i = default(int);
		lCount = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
		lNo += 1;
		// When the count is zero or less, the arrays are reallocated with only the unused index 0,
		// and the loop below does not run.
		int lSize = System.Math.Max(lCount, 0) + 1;
		PubF.gUSIID = new long[lSize];
		PubF.gUSIType = new int[lSize];
		PubF.gUSIColor = new Color[lSize];
		PubF.gUSIEyeNo = new int[lSize];
		PubF.gUSIPatternNo = new int[lSize];
		for (i = 1; i <= lCount; i++)
		{
			PubF.gUSIID[i] = ((long)(PubF.ArrayNum(PubF.gArr, lNo)));
			lNo += 1;
			PubF.gUSIType[i] = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
			lNo += 1;
			// The colour is read as text with ArrayStr's third argument false, unlike the name
			// fields, and is converted to a Color by StrToColor.
			lColor = ((string)(PubF.ArrayStr(PubF.gArr, lNo, false)));
			lNo += 1;
			PubF.gUSIColor[i] = PubF.StrToColor(lColor);
			PubF.gUSIEyeNo[i] = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
			lNo += 1;
			PubF.gUSIPatternNo[i] = ((int)(PubF.ArrayNum(PubF.gArr, lNo)));
			lNo += 1;
		}
		return lNo;
	}

    /// <summary>
    /// Does nothing unless gTranReset is true. It draws PubF.Int(PubF.Rnd() * 998) + 1 and redraws
    /// until the value differs from the current gTranNo, so consecutive numbers never repeat.
    /// gTranRetry is reset to zero along with the new number.
    /// </summary>
    public static void getNewTranNo()
    {
        if (gTranReset == true)
        {
            int r = 0;
            r = ((int)(PubF.Int(PubF.Rnd() * 998) + 1));
            while (r == gTranNo)
            {
                r = ((int)(PubF.Int(PubF.Rnd() * 998) + 1));
            }
            gTranNo = r;
            gTranRetry = 0;
        }
    }
}
