/*
 * Handles the server reply that starts a race card and builds the request for a race horse result.
 * Result_RaceCardStart splits the reply into a status code and a payload: "E" shows a message for
 * error numbers 1 or 2, any other non-empty code goes to CheckStandardError, and an empty code
 * means success. On success it reads the seed, payout and horse count, fills per-horse stat arrays
 * in RaceF and RunV indexed by horse number, then calls RaceCardF.RaceStart. IsIndexInRange guards
 * those writes, and RaceHorseResult assembles an "R04" request from shared session fields and
 * sends it.
 */
using UnityEngine;

public partial class NetProcessF : MonoBehaviour {
	
		public static void  Result_RaceCardStart(string lData)
		{
			string lTrPC = string.Empty;

			// Element 0 of the split reply is the status code and element 1 is the payload.
			PubF.gGDArr = PubF.getData(lData, PubF.gSep);
			
			//'受信データ抽出

			lData = PubF.gGDArr[1];
			lTrPC = PubF.gGDArr[0];

			if (lTrPC == "E") { //'エラーあり
				//'エラー内容
				PubF.gArr = PubF.getData2(lData, PubF.gSep);

				int lcounter = 0;
				double lErrNo = PubF.ArrayNum(PubF.gArr, lcounter);
				lcounter++;
				// Error numbers other than 1 or 2 show no message.
				if (lErrNo == 1) {
					MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceCard_NotStart"), 1);
				}
				else if (lErrNo == 2) {
					MsgBoxF.Start_MsgBox(TxtF.getMsg("RaceCard_RaceCancel"), 1);
				}
			} else if (lTrPC != string.Empty) {
				CheckStandardError(lTrPC, lData);
			} else if (lTrPC == string.Empty) {

				int lRacCnt = 0;
				int RacHorseNo = 0;
				
				// Reply layout: seed, payout, horse count, then for each horse its number followed
				// by 14 stat fields.
				PubF.gArr = PubF.getData2( lData, PubF.gSep);
				
				
				int lcounter2 = 0;
				PubF.gRndServerSeed = (string)PubF.ArrayStr(PubF.gArr, lcounter2, false);
				lcounter2++;
				RaceResultF.gResult_TPay = (long)PubF.ArrayNum(PubF.gArr, lcounter2);
				lcounter2++;
				Debug.Log("PubF.gRndServerSeed=" + PubF.gRndServerSeed);
				lRacCnt = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
				lcounter2++;
				
				//'着順番号
				//'順位


				if (lRacCnt > RaceF.gRAC_No.Length - 1) {
					// The loop starts at 1, so the cap keeps RacHorseNo a valid index into
					// gRAC_No. For example, with a length of 13 and a reported count of 15, only
					// 12 records are read and the rest of the reply is ignored.
					lRacCnt = RaceF.gRAC_No.Length - 1;
				}

				// With a count of zero or less, no records are read, but RaceStart is still called
				// below.
				if (lRacCnt > 0) {
					for (RacHorseNo = 1; RacHorseNo <= lRacCnt; RacHorseNo++) {
						int lHorNo = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						// The horse number is used as the index into all fifteen target arrays, so
						// it must be valid for each of them. When it is rejected, gRAC_No for this
						// slot keeps whatever value it held before.
						if (!IsIndexInRange(lHorNo,
								RaceF.gRAC_Result, RaceF.gRAC_WinDistance, RaceF.gRAC_HOR_Starting,
								RaceF.gRAC_HOR_Control, RaceF.gRAC_HOR_TurnRound, RaceF.gRAC_HOR_MaxSpeed,
								RaceF.gRAC_HOR_MinSpeed, RaceF.gRAC_HOR_TopSpeed, RaceF.gRAC_HOR_Adj1,
								RaceF.gRAC_HOR_Adj2, RaceF.gRAC_HOR_Adj3, RaceF.gRAC_HOR_Adj4,
								RaceF.gRAC_HOR_RunningMethod, RunV.gRacHORRunningMethod, RaceF.gRAC_HOR_Fire)) {
							// Skips the 14 fields left in this horse's record (every stat after
							// the horse number), so the next horse is still read from its own
							// start.
							lcounter2 += 14;
							continue;
						}
						// From here on, every field is stored under the horse number, not under
						// the loop position.
						RaceF.gRAC_No[RacHorseNo] = lHorNo;
						RaceF.gRAC_Result[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_WinDistance[RaceF.gRAC_No[RacHorseNo]] = (float)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_Starting[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_Control[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_TurnRound[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_MaxSpeed[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_MinSpeed[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						// TopSpeed is read as a string, unlike the other speed fields.
						RaceF.gRAC_HOR_TopSpeed[RaceF.gRAC_No[RacHorseNo]] = (string)PubF.ArrayStr(PubF.gArr, lcounter2, false);
						lcounter2++;
						RaceF.gRAC_HOR_Adj1[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_Adj2[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_Adj3[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_Adj4[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
						RaceF.gRAC_HOR_RunningMethod[RaceF.gRAC_No[RacHorseNo]] = (string)PubF.ArrayStr(PubF.gArr, lcounter2, false);
						lcounter2++;
						// This value comes from the first character of the running-method string
						// passed through PubF.Val. It consumes no reply field, so lcounter2 is not
						// advanced here.
						RunV.gRacHORRunningMethod[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.Val(PubF.Left(RaceF.gRAC_HOR_RunningMethod[RaceF.gRAC_No[RacHorseNo]], 1));
						RaceF.gRAC_HOR_Fire[RaceF.gRAC_No[RacHorseNo]] = (int)PubF.ArrayNum(PubF.gArr, lcounter2);
						lcounter2++;
					}
					Debug.Log("Result_RaceCardStart ok");
				}
				// Reached on every successful reply, whatever the horse count.
				RaceCardF.RaceStart();
			}
		}

	private static bool IsIndexInRange(int lIndex, params System.Array[] lArrays)
	{
		foreach (System.Array lArray in lArrays) {
			// A null array counts as out of range, and one failing array rejects the index. With
			// no arrays passed, the method returns true.
			if (lArray == null || lIndex < 0 || lIndex >= lArray.Length) {
				return false;
			}
		}
		return true;
	}

	public static void RaceHorseResult()
	{
			string lSendData = string.Empty;

				
				// Each field is followed by gSep, so the body ends with a trailing separator.
				lSendData = "R04" + PubF.gSep;
				lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;
				lSendData = lSendData + PubF.gVersion + PubF.gSep;
				lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
				lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
				lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
				lSendData = lSendData + PubF.gPWD + PubF.gSep;
				lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
				lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
				// The three horse fields all come from the horse selected on the main screen.
				lSendData = lSendData + PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo]) + PubF.gSep;
				lSendData = lSendData + PubF.CStr(PubF.gHORRegisterRaceCount[MainScrF.gSelectHorseNo]) + PubF.gSep;
				lSendData = lSendData + PubF.CStr(PubF.gHORRegisterRaceNo[MainScrF.gSelectHorseNo]) + PubF.gSep;
				lSendData = lSendData + gConnectCheckKey + PubF.gSep;
				lSendData = lSendData + gConnectTime + PubF.gSep;
				// The whole body, including its own "R04", is encoded, then prefixed again with a
				// plain "R04" and ended with gInd.
				lSendData = "R04" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

				NetF.NetConnect(gServerIP, gRaceCurPort, lSendData, 30);
	}
}
