using UnityEngine;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Handles the ST layout. It keeps separate tables for RunV.gRacLand 1 and 3, and for any other
	/// land value it does nothing after the FindHorVerFrontHorse call.
	/// </summary>
	public virtual void  getViewerCam_ST ()
	{
		// Runs before every branch; each test below reads RunV.gRacRunHor at index lCCHorSortNo.
		FindHorVerFrontHorse (1200);
		
		int land = RunV.gRacLand;
		if (land == 1) {
			// Reset on every call, so any land-1 branch that does not assign lCCCamPos falls back
			// to this default position.
			lCCCamPos = new Vector3 (100000, 10000, 30000);
			
			float raceDistance = RunV.gRacDistance;
			// Only exact distances match these cases; a race length with no case here goes
			// straight to the default chain.
			if (raceDistance == 1000) {
				// The 1000 case has two start windows. The first runs up to gRacFirstDistance[2]
				// and centres the view; the second runs up to gRacRunDistance[4]. These special
				// branches never set lCCSecond, so it keeps its previous value.
				if (RunV.gRacRunHor [lCCHorSortNo] <= RunV.gRacFirstDistance [2]) {
					lCCSpecialCam = true;
					lCCCenterPos = true;
					lCCCamPos	= new Vector3 (30000, 3000, -4000);
					lCCDistance = 6000;
					lCCAdj		= new Vector3 (0, 0, 0);
					lCCViewFrustum = 11;
					lCCHorVer	= 1200;
					lCCStatus	= 1;
				} else if (RunV.gRacRunHor [lCCHorSortNo] <= RunV.gRacRunDistance [4]) {
					lCCSpecialCam = true;
					lCCCamPos = new Vector3 (100000, 13000, 30000);
					lCCDistance = 3200;
					lCCAdj = new Vector3 (0, 12, 0);
					lCCViewFrustum = 18;
					lCCHorVer = 1200;
					lCCStatus = 2;
				}
			}
			else if(raceDistance == 1200) {
				// Matches only while the horse's run value is exactly 0, so this view holds just
				// before the horse has moved.
				if(RunV.gRacRunHor[lCCHorSortNo]==0) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(89000,13000,30000);
					lCCDistance= 3000;
					lCCAdj     = new Vector3(-3,5,0);
					lCCViewFrustum = 18;
					lCCStatus  = 4;
				}
			}
			else if(raceDistance == 1400) {
				if(RunV.gRacRunHor[lCCHorSortNo]==0) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(65000,13000,30000);
					lCCDistance= 2500;
					lCCAdj     = new Vector3(-4,5,0);
					lCCViewFrustum = 17;
					lCCStatus  = 5;
				}
			}else if(raceDistance == 1600) {
				// Unlike the ==0 cases, this window lasts while the horse is within 5000 run units
				// past gRacFirstDistance[1]. lCCCenterPos is set here and is never cleared in this
				// method.
				if(RunV.gRacRunHor[lCCHorSortNo]<RunV.gRacFirstDistance[1] +5000) {
					lCCSpecialCam = true;
					lCCCenterPos = true;
					lCCCamPos	  = new Vector3(60000,8000,-40000);
					lCCDistance= 6000;
					lCCAdj     = new Vector3(0,0,0);
					lCCViewFrustum = 11;
					lCCStatus  = 6;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<RunV.gRacFirstDistance[2]) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(2,-15,0);
					lCCViewFrustum = 22;
					lCCStatus  = 61;
				}
			}else if(raceDistance == 1800) {
				if(RunV.gRacRunHor[lCCHorSortNo]<RunV.gRacFirstDistance[3]+5000) {
					lCCSpecialCam = true;
					lCCCenterPos = true;
					lCCCamPos	  = new Vector3(60000,8000,-38000);
					lCCDistance= 5500;
					lCCAdj     = new Vector3(0,0,0);
					lCCViewFrustum = 11;
					lCCStatus  = 7;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<RunV.gRacFirstDistance[4]) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(2,-15,0);
					lCCViewFrustum = 22;
					lCCStatus  = 8;
				}
			}else if(raceDistance == 2000) {
				if(RunV.gRacRunHor[lCCHorSortNo]==0) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(120000,10000,30000);
					lCCDistance= 4000;
					lCCAdj     = new Vector3(0,11,0);
					lCCViewFrustum = 16;
					lCCStatus  = 10;
				}
			}else if(raceDistance == 2400) {
				if(RunV.gRacRunHor[lCCHorSortNo]==0) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(120000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,10,0);
					lCCViewFrustum = 15;
					lCCStatus  = 15;
				}
			}
			// Neither method here sets lCCSpecialCam to false, so once a special branch has fired,
			// this chain is skipped on later calls unless the flag is cleared first. The first
			// matching test wins, so each threshold only takes effect beyond the ones above it.
			if(!lCCSpecialCam) {
				// The first six tests also require gRacDistance >= 2000. For a shorter race, such
				// as 1600, they are all false, and the chain starts at the
				// gRacLastDistance[10]-40000 test.
				if(RunV.gRacDistance>=2000 && RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]-10000) {
					lCCDistance= 3000;
					lCCAdj     = new Vector3(-2,15,0);
					lCCViewFrustum = 20;
					lCCSecond  = 5;
					lCCStatus  = 12;
				} else if(RunV.gRacDistance>=2000 && RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]) {
					lCCDistance= 4500;
					lCCAdj     = new Vector3(0,15,0);
					lCCViewFrustum = 25;
					lCCSecond  = 4;
					lCCStatus  = 13;
				} else if(RunV.gRacDistance>=2000 && RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+13000) {
					lCCDistance= 5000;
					lCCAdj     = new Vector3(5,8,0);
					lCCViewFrustum = 25;
					lCCSecond  = 3;
					lCCStatus  = 14;
				} else if(RunV.gRacDistance>=2000 && RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+16000) {
					lCCDistance= 5000;
					lCCAdj     = new Vector3(6,-7,0);
					lCCViewFrustum = 25;
					lCCSecond  = 3;
					lCCStatus  = 16;
				} else if(RunV.gRacDistance>=2000 && RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+20000) {
					lCCDistance= 5000;
					lCCAdj     = new Vector3(7,-12,0);
					lCCViewFrustum = 25;
					lCCSecond  = 3;
					lCCStatus  = 17;
				} else if(RunV.gRacDistance>=2000 && RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+28000) {
					lCCDistance= 5000;
					lCCAdj     = new Vector3(5,-12,0);
					lCCViewFrustum = 22;
					lCCSecond  = 3;
					lCCStatus  = 18;
				} else if(RunV.gRacDistance>=2000 && RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[10]-50001) {
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-15,0);
					lCCViewFrustum = 22;
					lCCSecond  = 3;
					lCCStatus  = 19;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[10]-40000) {
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-15,0);
					lCCViewFrustum = 22;
					lCCSecond  = 5;
					lCCStatus  = 20;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[10]-10000) {
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-15,0);
					lCCViewFrustum = 20;
					lCCSecond  = 3;
					lCCStatus  = 21;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[8]) {
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-15,0);
					lCCSecond  = 3;
					lCCViewFrustum = 20;
					lCCStatus  = 22;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[7]) {
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-10,0);
					lCCViewFrustum = 20;
					lCCSecond  = 7;
					lCCStatus  = 23;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[6]) {
					lCCCamPos	  = new Vector3(100000,13000,30000);
					lCCDistance= 4000;
					lCCAdj     = new Vector3(0,-5,0);
					lCCViewFrustum = 15;
					lCCSecond  = 4;
					lCCStatus  = 24;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[5]) {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(0,3,0);
					lCCViewFrustum = 17;
					lCCSecond  = 4;
					lCCStatus  = 25;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRunDistance[4]) {
					lCCDistance= 3000;
					lCCAdj     = new Vector3(0,10,0);
					lCCViewFrustum = 20;
					lCCSecond  = 3;
					lCCStatus  = 26;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<RunV.gRacLastDistance[2]) {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(0,14,0);
					lCCViewFrustum = 22;
					lCCSecond  = 3;
					lCCStatus  = 27;
					// Overrides the 3 set just above when lLast400 is true.
					if(lLast400==true) lCCSecond=0;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[1]+5000) {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(2,10,0);
					lCCViewFrustum = 25;
					// In mode 2 the lCCCur* fields receive the new targets straight away, so they
					// equal lCCDistance, lCCAdj and lCCViewFrustum. lCCSecond is still set to 3
					// below in either mode.
					if(RunV.gRacMode==2) {
						lCCCurDistance   = lCCDistance;
						lCCCurAdj        = lCCAdj;
						lCCCurViewFrustum= lCCViewFrustum;
					}
					lCCSecond  = 3;
					lCCStatus  = 29;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacDistance*100) {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(5,0,0);
					lCCViewFrustum = 25;
					lCCSecond  = 2;
					lCCStatus  = 30;
				} else if(RunV.gRacRunHor[lCCHorSortNo]>RunV.gRacDistance*100) {
					// Sets lCCCamStop, copies lCCAdj and the frustum into the lCCCur* fields, and
					// pins the x of lCCOldPos and lCCOldLookAt to 100000, which is the x of the
					// default lCCCamPos.
					lCCCamStop=true;
					lCCAdj=new Vector3(5,0,0);
					lCCCurAdj = lCCAdj;
					lCCCurViewFrustum = 25;
					lCCOldPos.x=100000;
					lCCOldLookAt.x=lCCOldPos.x;
					lCCStatus=31;
					lCCSecond=0;
				}
			}
		} else if(land == 3) {
			// Land 3 uses the same default position as land 1, and its special branches also set
			// lCCSecond to 0.
			lCCCamPos = new Vector3 (100000, 10000, 30000);
			float raceDistance = RunV.gRacDistance;
			if(raceDistance == 1200) {
				if(RunV.gRacRunHor[lCCHorSortNo]==0) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(50000,15000,30000);
					lCCDistance= 3000;
					lCCAdj     = new Vector3(-3,7,0);
					lCCViewFrustum = 15;
					lCCSecond  = 0;
					lCCStatus  = 32;
				}
			}else if(raceDistance == 1650) {
				if(RunV.gRacRunHor[lCCHorSortNo]==0) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(125000,10000,30000);
					lCCDistance= 4500;
					lCCAdj     = new Vector3(-1,9,0);
					lCCViewFrustum = 16;
					lCCSecond  = 0;
					lCCStatus  = 33;
				}
			}else if(raceDistance == 1800) {
				if(RunV.gRacRunHor[lCCHorSortNo]==0) {
					lCCSpecialCam = true;
					lCCCamPos	  = new Vector3(125000,10000,30000);
					lCCDistance= 4000;
					lCCAdj     = new Vector3(0,12,0);
					lCCViewFrustum = 16;
					lCCSecond  = 0;
					lCCStatus  = 34;
				}
			}
			// Unlike land 1, there is no gRacDistance >= 2000 gate here, so every race length
			// enters at the gRacRoundDistance[1]+5000 tier.
			if(!lCCSpecialCam) {
				if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+5000) {
					lCCDistance= 5500;
					lCCAdj     = new Vector3(5,13,0);
					lCCViewFrustum = 20;
					lCCSecond  = 3;
					lCCStatus  = 38;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+10000) {
					lCCDistance= 5500;
					lCCAdj     = new Vector3(5,7,0);
					lCCViewFrustum = 20;
					lCCSecond  = 3;
					lCCStatus  = 39;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+16000) {
					lCCDistance= 5500;
					lCCAdj     = new Vector3(7,-3,0);
					lCCViewFrustum = 20;
					lCCSecond  = 3;
					lCCStatus  = 40;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+20000) {
					lCCDistance= 5000;
					lCCAdj     = new Vector3(5,-7,0);
					lCCViewFrustum = 20;
					lCCSecond  = 3;
					lCCStatus  = 41;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRoundDistance[1]+28000) {
					lCCDistance= 5000;
					lCCAdj     = new Vector3(2,-15,0);
					lCCViewFrustum = 22;
					lCCSecond  = 3;
					lCCStatus  = 42;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[10]-10000) {
					lCCCamPos	  = new Vector3(100000,12000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-15,0);
					lCCViewFrustum = 22;
					lCCSecond  = 3;
					lCCStatus  = 43;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[8]) {
					lCCCamPos	  = new Vector3(100000,12000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-15,0);
					lCCViewFrustum = 22;
					lCCSecond  = 5;
					lCCStatus  = 43;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[7]) {
					lCCCamPos	  = new Vector3(100000,12000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-13,0);
					lCCSecond  = 2;
					lCCViewFrustum = 22;
					lCCStatus  = 22;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[6]) {
					lCCCamPos	  = new Vector3(100000,12000,30000);
					lCCDistance= 5000;
					lCCAdj     = new Vector3(0,-10,0);
					lCCViewFrustum = 16;
					lCCSecond  = 4;
					lCCStatus  = 24;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[5]) {
					lCCDistance= 4500;
					lCCAdj     = new Vector3(0,3,0);
					lCCViewFrustum = 12;
					lCCSecond  = 4;
					lCCStatus  = 25;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacRunDistance[4]) {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(0,10,0);
					lCCViewFrustum = 18;
					lCCSecond  = 3;
					lCCStatus  = 26;
				}else if(RunV.gRacRunHor[lCCHorSortNo]<RunV.gRacLastDistance[2])  {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(0,13,0);
					lCCViewFrustum = 22;
					lCCSecond  = 3;
					lCCStatus  = 27;
					if(lLast400==true) lCCSecond=0;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacLastDistance[1]+5000)  {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(1,5,0);
					lCCViewFrustum = 25;
					// In mode 2, lCCSecond becomes 0; otherwise it becomes 3. The lCCCur* fields
					// are left untouched in either mode.
					if(RunV.gRacMode==2) lCCSecond  = 0;
					else    lCCSecond  = 3;
					lCCStatus  = 29;
				} else if(RunV.gRacRunHor[lCCHorSortNo]<=RunV.gRacDistance*100) {
					lCCDistance= 3500;
					lCCAdj     = new Vector3(2,0,0);
					lCCViewFrustum = 25;
					lCCSecond  = 2;
					lCCStatus  = 30;
				} else if(RunV.gRacRunHor[lCCHorSortNo]>=RunV.gRacDistance*100) {
					lCCCamStop=true;
					lCCAdj=new Vector3(2,0,0);
					lCCCurAdj=lCCAdj;
					lCCCurViewFrustum = 25;
					// lCCCamPos still holds the land-3 default at this point, because no branch on
					// this path reassigns it. The x here therefore comes out as 100000.
					lCCOldPos.x=lCCCamPos.x;
					lCCOldLookAt.x=lCCOldPos.x;
					lCCStatus=31;
					lCCSecond=0;
				}
			}
		}			
	}
	
	/// <summary>
	/// Handles the HV layout, using its own default position and the RunV.gRunHVPartDistance
	/// thresholds instead of the round/last-distance tables.
	/// </summary>
	public virtual void  getViewerCam_HV ()
	{
		// Passes 1000 where the ST method passes 1200.
		FindHorVerFrontHorse (1000);
		// Reset on every call, so branches that do not assign lCCCamPos, such as the
		// gRunHVPartDistance[4] through [9] tiers, use this lower default.
		lCCCamPos = new Vector3(28740,5000,-2500);
	 
		float raceDistance = RunV.gRacDistance;
		if(raceDistance == 1000) {
			if(RunV.gRacRunHor[lCCHorSortNo]==0) {
				lCCSpecialCam = true;
				lCCCamPos	  = new Vector3(21450,10000,1000);
				lCCDistance= 2500;
				lCCAdj     = new Vector3(-6,6,0);
				lCCViewFrustum = 14;
				lCCStatus  = 1;
			}
		}else if(raceDistance == 1200) {
			if(RunV.gRacRunHor[lCCHorSortNo]==0) {
				lCCSpecialCam = true;
				lCCCamPos	  = new Vector3(28740,15000,25000);
				lCCDistance= 2500;
				lCCAdj     = new Vector3(-5,2,0);
				lCCViewFrustum = 11;
				lCCStatus  = 1;
			}
		}else if(raceDistance == 1650) {
			// The 1650 and 1800 cases cover the first 5000 run units rather than only the exact
			// start value of 0. Every special case here reports status 1.
			if(RunV.gRacRunHor[lCCHorSortNo]<5000) {
				lCCSpecialCam = true;
				lCCCamPos	  = new Vector3(28740,4000,-5000);
				lCCDistance= 3500;
				lCCAdj     = new Vector3(-2,14,0);
				lCCViewFrustum = 18;
				lCCStatus  = 1;
			}
		}else if(raceDistance == 1800) {
			if(RunV.gRacRunHor[lCCHorSortNo]<5000) {
				lCCSpecialCam = true;
				lCCCamPos	  = new Vector3(28740,5000,-1500);
				lCCDistance= 3300;
				lCCAdj     = new Vector3(-2,15,0);
				lCCViewFrustum = 17;
				lCCStatus  = 1;
			}
		}else if(raceDistance == 2200) {
			if(RunV.gRacRunHor[lCCHorSortNo]==0) {
				lCCSpecialCam = true;
				lCCCamPos	  = new Vector3(25450,10000,4000);
				lCCDistance= 2600;
				lCCAdj     = new Vector3(-5,2,0);
				lCCViewFrustum = 11;
				lCCStatus  = 1;
			}
		}
		// Unlike the ST method, this chain is also skipped once lCCCamStop is set, so after the
		// finish branch fires, later calls change only lCCCamPos.
		if(!lCCSpecialCam&&!lCCCamStop) {
			// The first three tiers lift the camera to y 9000 and step lCCAdj.y from -15 up to -5.
			// The same pattern repeats after gRunHVPartDistance[12] and [13].
			if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[3]) {
				lCCCamPos=new Vector3(28740,9000,-2500);
				lCCDistance= 4500;
				lCCAdj     = new Vector3(-1,-15,0);
				lCCSecond  = 3;
				lCCViewFrustum = 22;
				lCCStatus  = 21;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[3]+10000) {
				lCCCamPos=new Vector3(28740,9000,-2500);
				lCCDistance= 4500;
				lCCAdj     = new Vector3(-1,-13,0);
				lCCSecond  = 3;
				lCCViewFrustum = 22;
				lCCStatus  = 31;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[3]+22000) {
				lCCCamPos=new Vector3(28740,9000,-2500);
				lCCDistance= 4000;
				lCCAdj     = new Vector3(0,-5,0);
				lCCSecond  = 3;
				lCCViewFrustum = 20;
				lCCStatus  = 14;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[4]) {
				lCCDistance= 3000;
				lCCAdj     = new Vector3(-2,11,0);
				lCCViewFrustum = 18;
				lCCSecond  = 4;
				lCCStatus  = 15;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[5]) {
				lCCDistance= 3500;
				lCCAdj     = new Vector3(-2,9,0);
				lCCSecond  = 3;
				lCCViewFrustum = 22;
				lCCStatus  = 41;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[6]) {
				lCCDistance= 4000;
				lCCAdj     = new Vector3(-2,15,0);
				lCCSecond  = 2;
				lCCViewFrustum = 25;
				lCCStatus  = 5;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[7]) {
				lCCDistance= 4500;
				lCCAdj     = new Vector3(2,17,0);
				lCCSecond  = 3;
				lCCViewFrustum = 30;
				lCCStatus  = 6;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[8]) {
				lCCDistance= 4500;
				lCCAdj     = new Vector3(6,-5,0);
				lCCSecond  = 6;
				lCCViewFrustum = 25;
				lCCStatus  = 71;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[9]) {
				lCCDistance= 4500;
				lCCAdj     = new Vector3(-2,-15,0);
				lCCSecond  = 4;
				lCCViewFrustum = 25;
				lCCStatus  = 8;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[12]) {
				lCCCamPos=new Vector3(28740,9000,-2500);
				lCCDistance= 4500;
				lCCAdj     = new Vector3(-3,-15,0);
				lCCSecond  = 3;
				lCCViewFrustum = 22;
				lCCStatus  = 9;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[13]) {
				lCCCamPos=new Vector3(28740,9000,-2500);
				lCCDistance= 4500;
				lCCAdj     = new Vector3(-1,-15,0);
				lCCSecond  = 3;
				lCCViewFrustum = 22;
				lCCStatus  = 12;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[13]+10000) {
				lCCCamPos=new Vector3(28740,9000,-2500);
				lCCDistance= 4500;
				lCCAdj     = new Vector3(-1,-13,0);
				lCCSecond  = 3;
				lCCViewFrustum = 22;
				lCCStatus  = 13;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[13]+22000) {
				lCCCamPos=new Vector3(28740,9000,-2500);
				lCCDistance= 4000;
				lCCAdj     = new Vector3(0,-5,0);
				lCCSecond  = 3;
				lCCViewFrustum = 20;
				lCCStatus  = 14;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRunHVPartDistance[14]) {
				lCCCamPos=new Vector3(28740,6000,-2500);
				lCCDistance= 4000;
				lCCAdj     = new Vector3(0,7,0);
				lCCSecond  = 3;
				lCCViewFrustum = 20;
				lCCStatus  = 15;
			} else if(RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[2]) {
				lCCDistance= 3000;
				lCCAdj     = new Vector3(-2,11,0);
				lCCViewFrustum = 18;
				if(lLast400==true) {} 
				else   lCCSecond  = 3;
				lCCStatus  = 16;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1]+5000) {
				// Both modes set the same distance, offset and frustum. Only the non-mode-2 path
				// writes lCCSecond, so mode 2 keeps the earlier value.
				if(RunV.gRacMode==2) {
					lCCDistance= 3200;
					lCCAdj     = new Vector3(0,8,0);
					lCCViewFrustum = 25;
				} else {
					lCCDistance= 3200;
					lCCAdj     = new Vector3(0,8,0);
					lCCViewFrustum = 25;
					lCCSecond  = 3;  
				}
				lCCStatus  = 29;
			} else if(RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance*100) {
				lCCDistance= 3200;
				lCCAdj     = new Vector3(3,0,0);
				lCCViewFrustum = 25;
				lCCSecond  = 2;
				lCCStatus  = 30;
			} else if(RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacDistance*100) {
				// Unlike the ST stop branches, this one does not touch lCCOldPos, lCCOldLookAt or
				// lCCSecond.
				lCCCamStop=true;
				lCCAdj=new Vector3(3,0,0);
				lCCCurAdj=new Vector3(3,0,0);
				lCCCurViewFrustum = 25;
				lCCStatus=31;
			}
		}
	}
}
