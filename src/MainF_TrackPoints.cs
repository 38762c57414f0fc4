/*
 * Builds the race route for the current course from scene objects and per-course tables.
 * Init_TrackPoint first looks up the marker objects and clears three parallel arrays: a point
 * number (lTrackSeq), a center number (lTrackCenter) and a distance (lTrackPointDistance). It then
 * branches on RunV.gRacLand and RunV.gRacDistance to fill those arrays from index 1 upward,
 * setting the finish entry to gRacDistance * 100 and working backwards by fixed segment lengths. A
 * final loop appends three entries past the finish. The arrays are shared fields of MainF, so
 * whatever reads them must run after this method.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Must run after the marker hierarchy exists in the scene, because every lookup uses
	/// GameObject.Find, which returns null for a missing name. Index 0 of every array is never read
	/// or written here; all tables start at 1. Worked case, gRacLand 1 with gRacDistance 1000:
	/// lTrackSeq becomes 3,1,7,5,4 and lTrackPointDistance becomes 0, 100000, 105000, 105000 +
	/// gRunGrassHalfRoundLenght, and that value + 50000. If gRacLand is outside 1 to 9, only the
	/// lookups and resets happen and gTrack_LeftRight is left unchanged.
	/// </summary>
	public virtual void Init_TrackPoint()
	{
		int a = 0;
		// ObjTempPoint is only looked up here; nothing else in this method reads it.
		ObjTempPoint = GameObject.Find("TrackPoint/TempPoint");
		a = 1;
		// The bound comes from lTrackSeq, so ObjTrackPoint, lTrackCenter and lTrackPointDistance
		// must each be at least as long as lTrackSeq, or the writes below throw
		// IndexOutOfRangeException.
		while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
		{
			// Object names are built from the index, so index a maps to the child named TrackPoint
			// followed by a. A gap in that numbering leaves a null in the slot.
			ObjTrackPoint[a] = GameObject.Find(RuntimeServices.op_Addition("TrackPoint/TrackPoint", a.ToString()));
			// The reset to 0 is required: each append loop further down treats the first zero in
			// lTrackSeq as the first free slot. Stale values from an earlier call would shift
			// where the post-finish entries land. lRoundVerAdj is not reset here.
			lTrackSeq[a] = 0;
			lTrackCenter[a] = 0;
			lTrackPointDistance[a] = 0;
			a += 1;
		}
		a = 1;
		// Centers get their own bound, so ObjTrackCenter can be shorter or longer than the point
		// arrays.
		while (a < UnityScript.Lang.Extensions.get_length((Array)(this.ObjTrackCenter)))
		{
			ObjTrackCenter[a] = GameObject.Find(RuntimeServices.op_Addition("TrackPoint/TrackCenter", a.ToString()));
			a += 1;
		}
		// Each course branch sets gTrack_LeftRight: courses 1, 2, 3, 6 and 9 use 1, and 4, 5, 7
		// and 8 use 2. Within a course, the finish entry is always the last filled index, and its
		// distance is gRacDistance * 100. For example, 1000 becomes 100000.
		if (RunV.gRacLand == 1)
		{
			gTrack_LeftRight = 1;
			// In every layout, earlier entries subtract segment lengths from the entry after them.
			// Two races in the same branch therefore share the same points and only shift every
			// distance by the difference in gRacDistance.
			if (RunV.gRacDistance == 1000)
			{
				lTrackSeq[1] = 3;
				lTrackSeq[2] = 1;
				// Integer product stored into the distance array. gRacDistance 1000 gives 100000
				// here, and the next line then gives 0 for entry 1.
				lTrackPointDistance[2] = RunV.gRacDistance * 100;
				lTrackPointDistance[1] = lTrackPointDistance[2] - 100000;
			}
			else if (RunV.gRacDistance == 1200 || RunV.gRacDistance == 1400 || RunV.gRacDistance == 1600 || RunV.gRacDistance == 1800)
			{
				lTrackSeq[1] = 6;
				lTrackSeq[2] = 4;
				// A nonzero lTrackCenter value goes with the point in lTrackSeq at the same index.
				// Entries whose center is never set keep the 0 written by the reset loop.
				lTrackCenter[2] = 1;
				lTrackSeq[3] = 2;
				lTrackSeq[4] = 1;
				// Worked case for 1400: entry 4 = 140000, entry 3 = 95000, entry 2 = 95000 -
				// gRunGrassHalfRoundLenght, and entry 1 = that - 100000. For 1200 every value is
				// 20000 smaller.
				lTrackPointDistance[4] = RunV.gRacDistance * 100;
				lTrackPointDistance[3] = lTrackPointDistance[4] - 45000;
				// The half-round length comes from RunV, so this segment changes if that shared
				// value changes. The fixed segments on either side do not.
				lTrackPointDistance[2] = lTrackPointDistance[3] - RunV.gRunGrassHalfRoundLenght;
				lTrackPointDistance[1] = lTrackPointDistance[2] - 100000;
			}
			else if (RunV.gRacDistance == 2000 || RunV.gRacDistance == 2400)
			{
				lTrackSeq[1] = 3;
				lTrackSeq[2] = 7;
				lTrackCenter[2] = 2;
				lTrackSeq[3] = 5;
				lTrackSeq[4] = 4;
				lTrackCenter[4] = 1;
				lTrackSeq[5] = 2;
				lTrackSeq[6] = 1;
				// Six entries are filled. The append loop below therefore starts at index 7 and
				// needs indices 7 to 9 to exist.
				lTrackPointDistance[6] = RunV.gRacDistance * 100;
				lTrackPointDistance[5] = lTrackPointDistance[6] - 45000;
				lTrackPointDistance[4] = lTrackPointDistance[5] - RunV.gRunGrassHalfRoundLenght;
				lTrackPointDistance[3] = lTrackPointDistance[4] - 50000;
				lTrackPointDistance[2] = lTrackPointDistance[3] - RunV.gRunGrassHalfRoundLenght;
				lTrackPointDistance[1] = lTrackPointDistance[2] - 105000;
			}
			// Any gRacDistance not matched above leaves lTrackSeq all zero, so this loop stops at
			// a = 1 and the three extra entries become entries 1 to 3.
			a = 1;
			while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
			{
				// Filled entries are contiguous from index 1 and never 0, so the first zero is
				// exactly one past the finish entry.
				if (lTrackSeq[a] == 0)
				{
					lTrackSeq[a] = 7;
					lTrackCenter[a] = 2;
					// Starts 5000 past the finish distance. For 1000 that is 105000.
					lTrackPointDistance[a] = RunV.gRacDistance * 100 + 5000;
					// Writes a + 1 and a + 2 without a bound check, so at least three free slots
					// must remain after the last filled entry.
					lTrackSeq[a + 1] = 5;
					lTrackPointDistance[a + 1] = lTrackPointDistance[a] + RunV.gRunGrassHalfRoundLenght;
					lTrackSeq[a + 2] = 4;
					lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 50000;
					// The break is required. After filling a to a + 2, slot a + 3 is still zero,
					// so continuing would refill later slots again and again until a + 2 ran past
					// the array end.
					break;
				}
				a += 1;
			}
		}
		else
		{
			if (RunV.gRacLand == 2)
			{
				gTrack_LeftRight = 1;
				// Logs the value CalDistanceCircle returns for center 1 and points 2 and 3. The
				// result is only printed. The segment lengths below are literal constants and do
				// not read it.
				Debug.Log(RuntimeServices.op_Addition("Track Circle 2 to 3 =", CalDistanceCircle(ObjTrackCenter[1], ObjTrackPoint[2], ObjTrackPoint[3])));
				if (RunV.gRacDistance == 1000)
				{
					// Point 3 carries center 1, and lRoundVerAdj gets -215 at that same index.
					// Every course 2 layout pairs center 1 with this -215 entry.
					lTrackSeq[1] = 5;
					lTrackSeq[2] = 4;
					lTrackSeq[3] = 3;
					lTrackCenter[3] = 1;
					lRoundVerAdj[3] = -215;
					lTrackSeq[4] = 2;
					lTrackSeq[5] = 1;
					// Float arithmetic from here on. For 1000: entry 5 = 100000, entry 4 =
					// 69693.6, entry 3 = 43253.95, entry 2 = 8736.68.
					lTrackPointDistance[5] = RunV.gRacDistance * 100f;
					lTrackPointDistance[4] = lTrackPointDistance[5] - 30306.4f;
					lTrackPointDistance[3] = lTrackPointDistance[4] - 26439.65f;
					lTrackPointDistance[2] = lTrackPointDistance[3] - 34517.27f;
					// Entry 1 is set directly to 0 instead of being derived by subtracting another
					// segment.
					lTrackPointDistance[1] = 0;
				}
				else if (RunV.gRacDistance == 1200)
				{
					// Extends the 1000 layout by two earlier points. The last five entries repeat
					// the 1000 layout's segment lengths, now measured back from 120000.
					lTrackSeq[1] = 9;
					lTrackSeq[2] = 7;
					lTrackCenter[2] = 3;
					lTrackSeq[3] = 6;
					lTrackCenter[3] = 2;
					lTrackSeq[4] = 4;
					lTrackSeq[5] = 3;
					lTrackCenter[5] = 1;
					lRoundVerAdj[5] = -215;
					lTrackSeq[6] = 2;
					lTrackSeq[7] = 1;
					// Finish at 120000, then 89693.6, 63253.95 and 28736.68. The next two lengths
					// are subtracted before entry 1 is forced to 0.
					lTrackPointDistance[7] = RunV.gRacDistance * 100f;
					lTrackPointDistance[6] = lTrackPointDistance[7] - 30306.4f;
					lTrackPointDistance[5] = lTrackPointDistance[6] - 26439.65f;
					lTrackPointDistance[4] = lTrackPointDistance[5] - 34517.27f;
					lTrackPointDistance[3] = lTrackPointDistance[4] - 8910.081f;
					lTrackPointDistance[2] = lTrackPointDistance[3] - 3983.33f;
					lTrackPointDistance[1] = 0;
				}
				else if (RunV.gRacDistance == 1650)
				{
					// Longest chain in this course: eleven entries, so the append loop below
					// starts at index 12 and needs indices 12 to 15.
					lTrackSeq[1] = 2;
					lTrackSeq[2] = 12;
					lTrackCenter[2] = 6;
					lTrackSeq[3] = 11;
					lTrackCenter[3] = 5;
					lTrackSeq[4] = 10;
					lTrackCenter[4] = 4;
					lTrackSeq[5] = 8;
					lTrackSeq[6] = 7;
					lTrackCenter[6] = 3;
					lTrackSeq[7] = 6;
					lTrackCenter[7] = 2;
					lTrackSeq[8] = 4;
					lTrackSeq[9] = 3;
					lTrackCenter[9] = 1;
					lRoundVerAdj[9] = -215;
					lTrackSeq[10] = 2;
					lTrackSeq[11] = 1;
					// The same segment lengths as the 1200 layout, with four more inserted further
					// back. Each entry is the next one minus a constant.
					lTrackPointDistance[11] = RunV.gRacDistance * 100f;
					lTrackPointDistance[10] = lTrackPointDistance[11] - 30306.4f;
					lTrackPointDistance[9] = lTrackPointDistance[10] - 26439.65f;
					lTrackPointDistance[8] = lTrackPointDistance[9] - 34517.27f;
					lTrackPointDistance[7] = lTrackPointDistance[8] - 8910.081f;
					lTrackPointDistance[6] = lTrackPointDistance[7] - 3983.33f;
					lTrackPointDistance[5] = lTrackPointDistance[6] - 6283.312f;
					lTrackPointDistance[4] = lTrackPointDistance[5] - 12076.56f;
					lTrackPointDistance[3] = lTrackPointDistance[4] - 12512.93f;
					lTrackPointDistance[2] = lTrackPointDistance[3] - 8950.887f;
					lTrackPointDistance[1] = lTrackPointDistance[2] - 31394.605f;
				}
				else if (RunV.gRacDistance == 1800)
				{
					// Same chain as the 1650 layout plus one more point in front, so the append
					// loop here starts at index 13.
					lTrackSeq[1] = 13;
					lTrackSeq[2] = 2;
					lTrackSeq[3] = 12;
					lTrackCenter[3] = 6;
					lTrackSeq[4] = 11;
					lTrackCenter[4] = 5;
					lTrackSeq[5] = 10;
					lTrackCenter[5] = 4;
					lTrackSeq[6] = 8;
					lTrackSeq[7] = 7;
					lTrackCenter[7] = 3;
					lTrackSeq[8] = 6;
					lTrackCenter[8] = 2;
					lTrackSeq[9] = 4;
					lTrackSeq[10] = 3;
					lTrackCenter[10] = 1;
					lRoundVerAdj[10] = -215;
					lTrackSeq[11] = 2;
					lTrackSeq[12] = 1;
					lTrackPointDistance[12] = RunV.gRacDistance * 100f;
					lTrackPointDistance[11] = lTrackPointDistance[12] - 30306.4f;
					lTrackPointDistance[10] = lTrackPointDistance[11] - 26439.65f;
					lTrackPointDistance[9] = lTrackPointDistance[10] - 34517.27f;
					lTrackPointDistance[8] = lTrackPointDistance[9] - 8910.081f;
					lTrackPointDistance[7] = lTrackPointDistance[8] - 3983.33f;
					lTrackPointDistance[6] = lTrackPointDistance[7] - 6283.312f;
					lTrackPointDistance[5] = lTrackPointDistance[6] - 12076.56f;
					lTrackPointDistance[4] = lTrackPointDistance[5] - 12512.93f;
					lTrackPointDistance[3] = lTrackPointDistance[4] - 8950.887f;
					lTrackPointDistance[2] = lTrackPointDistance[3] - 31394.605f;
					lTrackPointDistance[1] = lTrackPointDistance[2] - 4705.395f;
				}
				else if (RunV.gRacDistance == 2200)
				{
					// Points 4, 3 and 2 appear twice in this sequence. A point number may repeat;
					// each occurrence is its own entry with its own distance.
					lTrackSeq[1] = 4;
					lTrackSeq[2] = 3;
					lTrackCenter[2] = 1;
					// lRoundVerAdj is written at both entries whose center is 1, here index 2 and
					// later index 11.
					lRoundVerAdj[2] = -215;
					lTrackSeq[3] = 2;
					lTrackSeq[4] = 12;
					lTrackCenter[4] = 6;
					lTrackSeq[5] = 11;
					lTrackCenter[5] = 5;
					lTrackSeq[6] = 10;
					lTrackCenter[6] = 4;
					lTrackSeq[7] = 8;
					lTrackSeq[8] = 7;
					lTrackCenter[8] = 3;
					lTrackSeq[9] = 6;
					lTrackCenter[9] = 2;
					lTrackSeq[10] = 4;
					lTrackSeq[11] = 3;
					lTrackCenter[11] = 1;
					lRoundVerAdj[11] = -215;
					lTrackSeq[12] = 2;
					lTrackSeq[13] = 1;
					// Thirteen entries. The post-finish block then needs indices 14 to 17.
					lTrackPointDistance[13] = RunV.gRacDistance * 100f;
					lTrackPointDistance[12] = lTrackPointDistance[13] - 30306.4f;
					lTrackPointDistance[11] = lTrackPointDistance[12] - 26439.65f;
					lTrackPointDistance[10] = lTrackPointDistance[11] - 34517.27f;
					lTrackPointDistance[9] = lTrackPointDistance[10] - 8910.081f;
					lTrackPointDistance[8] = lTrackPointDistance[9] - 3983.33f;
					lTrackPointDistance[7] = lTrackPointDistance[8] - 6283.312f;
					lTrackPointDistance[6] = lTrackPointDistance[7] - 12076.56f;
					lTrackPointDistance[5] = lTrackPointDistance[6] - 12512.93f;
					lTrackPointDistance[4] = lTrackPointDistance[5] - 8950.887f;
					lTrackPointDistance[3] = lTrackPointDistance[4] - 31394.605f;
					lTrackPointDistance[2] = lTrackPointDistance[3] - 26439.65f;
					lTrackPointDistance[1] = lTrackPointDistance[2] - 34517.27f;
				}
				// Course 2's post-finish block writes four entries, so four free slots are needed
				// after the finish: a to a + 3.
				a = 1;
				while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
				{
					if (lTrackSeq[a] == 0)
					{
						lTrackSeq[a] = 12;
						lTrackCenter[a] = 6;
						// For 1000, a is 6 and the values are about 101088.2, 110039.1, 122552.0
						// and 134628.6.
						lTrackPointDistance[a] = RunV.gRacDistance * 100 + 1088.205f;
						lTrackSeq[a + 1] = 11;
						lTrackCenter[a + 1] = 5;
						lTrackPointDistance[a + 1] = lTrackPointDistance[a] + 8950.887f;
						lTrackSeq[a + 2] = 10;
						lTrackCenter[a + 2] = 4;
						lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 12512.93f;
						lTrackSeq[a + 3] = 8;
						lTrackPointDistance[a + 3] = lTrackPointDistance[a + 2] + 12076.56f;
						break;
					}
					a += 1;
				}
			}
			else
			{
				// Course 3 uses gRunDirtHalfRoundLenght for its curves in place of the grass
				// value.
				if (RunV.gRacLand == 3)
				{
					gTrack_LeftRight = 1;
					if (RunV.gRacDistance == 1200)
					{
						lTrackSeq[1] = 11;
						lTrackSeq[2] = 10;
						lTrackCenter[2] = 3;
						lTrackSeq[3] = 9;
						lTrackSeq[4] = 8;
						// For 1200: entry 4 = 120000, entry 3 = 75500, entry 2 = 75500 -
						// gRunDirtHalfRoundLenght, and entry 1 = that - 49000.
						lTrackPointDistance[4] = RunV.gRacDistance * 100;
						lTrackPointDistance[3] = lTrackPointDistance[4] - 44500;
						lTrackPointDistance[2] = lTrackPointDistance[3] - RunV.gRunDirtHalfRoundLenght;
						lTrackPointDistance[1] = lTrackPointDistance[2] - 49000;
					}
					else if (RunV.gRacDistance == 1650 || RunV.gRacDistance == 1800)
					{
						// Shared by 1650 and 1800, so every distance in the 1650 race is 15000
						// below the 1800 race. Point 9 appears at both entry 1 and entry 5.
						lTrackSeq[1] = 9;
						lTrackSeq[2] = 12;
						lTrackCenter[2] = 4;
						lTrackSeq[3] = 11;
						lTrackSeq[4] = 10;
						lTrackCenter[4] = 3;
						lTrackSeq[5] = 9;
						lTrackSeq[6] = 8;
						lTrackPointDistance[6] = RunV.gRacDistance * 100;
						lTrackPointDistance[5] = lTrackPointDistance[6] - 44500;
						lTrackPointDistance[4] = lTrackPointDistance[5] - RunV.gRunDirtHalfRoundLenght;
						lTrackPointDistance[3] = lTrackPointDistance[4] - 49000;
						lTrackPointDistance[2] = lTrackPointDistance[3] - RunV.gRunDirtHalfRoundLenght;
						lTrackPointDistance[1] = lTrackPointDistance[2] - 49000;
					}
					// Gives no free-slot check beyond the first zero. With six filled entries it
					// writes indices 7 to 9.
					a = 1;
					while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
					{
						if (lTrackSeq[a] == 0)
						{
							lTrackSeq[a] = 12;
							lTrackCenter[a] = 4;
							// 4500 past the finish. For 1200 the three appended distances are
							// 124500, 124500 + gRunDirtHalfRoundLenght, and that + 49000.
							lTrackPointDistance[a] = RunV.gRacDistance * 100 + 4500;
							lTrackSeq[a + 1] = 11;
							lTrackPointDistance[a + 1] = lTrackPointDistance[a] + RunV.gRunDirtHalfRoundLenght;
							lTrackSeq[a + 2] = 10;
							lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 49000;
							break;
						}
						a += 1;
					}
				}
				else
				{
					if (RunV.gRacLand == 4)
					{
						gTrack_LeftRight = 2;
						// The logs in this course index ObjTrackPoint up to 10 and ObjTrackCenter
						// up to 3. Those lookups must have succeeded, or reading .transform on a
						// null object throws before the table is built.
						Debug.Log(RuntimeServices.op_Addition("Track 1 to 2 =", Vector3.Distance(ObjTrackPoint[1].transform.position, ObjTrackPoint[2].transform.position)));
						Debug.Log(RuntimeServices.op_Addition("Track Circle 2 to 3 =", CalDistanceCircle(ObjTrackCenter[1], ObjTrackPoint[2], ObjTrackPoint[3])));
						Debug.Log(RuntimeServices.op_Addition("Track 3 to 4 =", Vector3.Distance(ObjTrackPoint[3].transform.position, ObjTrackPoint[4].transform.position)));
						Debug.Log(RuntimeServices.op_Addition("Track Circle 4 to 5 =", CalDistanceCircle(ObjTrackCenter[2], ObjTrackPoint[4], ObjTrackPoint[5])));
						Debug.Log(RuntimeServices.op_Addition("Track 5 to 1 =", Vector3.Distance(ObjTrackPoint[5].transform.position, ObjTrackPoint[1].transform.position)));
						Debug.Log(RuntimeServices.op_Addition("Track 6 to 3 =", Vector3.Distance(ObjTrackPoint[6].transform.position, ObjTrackPoint[3].transform.position)));
						Debug.Log(RuntimeServices.op_Addition("Track Circle 6 to 7 =", CalDistanceCircle(ObjTrackCenter[3], ObjTrackPoint[6], ObjTrackPoint[7])));
						Debug.Log(RuntimeServices.op_Addition("Track 8 to 7 =", Vector3.Distance(ObjTrackPoint[8].transform.position, ObjTrackPoint[7].transform.position)));
						Debug.Log(RuntimeServices.op_Addition("Track 4 to 6 =", Vector3.Distance(ObjTrackPoint[4].transform.position, ObjTrackPoint[6].transform.position)));
						Debug.Log(RuntimeServices.op_Addition("Track 10 to 9 =", Vector3.Distance(ObjTrackPoint[9].transform.position, ObjTrackPoint[10].transform.position)));
						Debug.Log(RuntimeServices.op_Addition("Track Circle 9 to 3 =", CalDistanceCircle(ObjTrackCenter[1], ObjTrackPoint[9], ObjTrackPoint[3])));
						// For 1400: entry 4 = 140000, entry 3 = 93000.01, entry 2 = 38179.17. For
						// 1600 each is 20000 higher.
						if (RunV.gRacDistance == 1400 || RunV.gRacDistance == 1600)
						{
							lTrackSeq[1] = 6;
							lTrackSeq[2] = 4;
							lTrackCenter[2] = 2;
							lTrackSeq[3] = 5;
							lTrackSeq[4] = 1;
							lTrackPointDistance[4] = RunV.gRacDistance * 100;
							// The two subtractions here recur in every course 4 layout as the last
							// two segments before the finish.
							lTrackPointDistance[3] = lTrackPointDistance[4] - 46999.99f;
							lTrackPointDistance[2] = lTrackPointDistance[3] - 54820.84f;
							lTrackPointDistance[1] = lTrackPointDistance[2] - 61500.01f;
						}
						else if (RunV.gRacDistance == 1800)
						{
							// Uses both center 1 (at point 9) and center 2 (at point 4), so this
							// route has two curved sections.
							lTrackSeq[1] = 10;
							lTrackSeq[2] = 9;
							lTrackCenter[2] = 1;
							lTrackSeq[3] = 3;
							lTrackSeq[4] = 4;
							lTrackCenter[4] = 2;
							lTrackSeq[5] = 5;
							lTrackSeq[6] = 1;
							lTrackPointDistance[6] = RunV.gRacDistance * 100;
							lTrackPointDistance[5] = lTrackPointDistance[6] - 46999.99f;
							lTrackPointDistance[4] = lTrackPointDistance[5] - 54820.84f;
							lTrackPointDistance[3] = lTrackPointDistance[4] - 52000;
							lTrackPointDistance[2] = lTrackPointDistance[3] - 13705.2f;
							lTrackPointDistance[1] = lTrackPointDistance[2] - 12900;
						}
						else if (RunV.gRacDistance == 2000)
						{
							// Center 3 sits on point 7 instead of center 1 on point 9. This layout
							// keeps the 61500.01 segment from the 1400 layout.
							lTrackSeq[1] = 8;
							lTrackSeq[2] = 7;
							lTrackCenter[2] = 3;
							lTrackSeq[3] = 6;
							lTrackSeq[4] = 4;
							lTrackCenter[4] = 2;
							lTrackSeq[5] = 5;
							lTrackSeq[6] = 1;
							lTrackPointDistance[6] = RunV.gRacDistance * 100;
							lTrackPointDistance[5] = lTrackPointDistance[6] - 46999.99f;
							lTrackPointDistance[4] = lTrackPointDistance[5] - 54820.84f;
							lTrackPointDistance[3] = lTrackPointDistance[4] - 61500.01f;
							lTrackPointDistance[2] = lTrackPointDistance[3] - 21677;
							lTrackPointDistance[1] = lTrackPointDistance[2] - 15500.01f;
						}
						else if (RunV.gRacDistance == 2400 || RunV.gRacDistance == 2500)
						{
							// Shared by 2400 and 2500. Point 5 appears at both entry 1 and entry
							// 5, and the 2500 race is 10000 further along at every entry.
							lTrackSeq[1] = 5;
							lTrackSeq[2] = 2;
							lTrackCenter[2] = 1;
							lTrackSeq[3] = 3;
							lTrackSeq[4] = 4;
							lTrackCenter[4] = 2;
							lTrackSeq[5] = 5;
							lTrackSeq[6] = 1;
							lTrackPointDistance[6] = RunV.gRacDistance * 100;
							lTrackPointDistance[5] = lTrackPointDistance[6] - 46999.99f;
							lTrackPointDistance[4] = lTrackPointDistance[5] - 54820.84f;
							lTrackPointDistance[3] = lTrackPointDistance[4] - 52000;
							lTrackPointDistance[2] = lTrackPointDistance[3] - 54820.8f;
							lTrackPointDistance[1] = lTrackPointDistance[2] - 52000;
						}
						else if (RunV.gRacDistance == 2600)
						{
						}
						// An unmatched distance, including 2600 whose branch sets nothing, leaves
						// lTrackSeq empty. Entries 1 to 3 then hold only the post-finish points.
						a = 1;
						while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
						{
							if (lTrackSeq[a] == 0)
							{
								lTrackSeq[a] = 2;
								lTrackCenter[a] = 1;
								// For 1400, a is 5 and the appended distances are about 145000.01,
								// 199820.8 and 251820.8.
								lTrackPointDistance[a] = RunV.gRacDistance * 100 + 5000.01f;
								lTrackSeq[a + 1] = 3;
								lTrackPointDistance[a + 1] = lTrackPointDistance[a] + 54820.79f;
								lTrackSeq[a + 2] = 4;
								lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 52000;
								break;
							}
							a += 1;
						}
					}
					else
					{
						if (RunV.gRacLand == 5)
						{
							gTrack_LeftRight = 2;
							// Course 5 logs only points 11 to 16 and centers 1 and 2, so only
							// those lookups must succeed for this branch.
							Debug.Log(RuntimeServices.op_Addition("Track 11 to 12 =", Vector3.Distance(ObjTrackPoint[11].transform.position, ObjTrackPoint[12].transform.position)));
							Debug.Log(RuntimeServices.op_Addition("Track Circle 12 to 13 =", CalDistanceCircle(ObjTrackCenter[1], ObjTrackPoint[12], ObjTrackPoint[13])));
							Debug.Log(RuntimeServices.op_Addition("Track 13 to 14 =", Vector3.Distance(ObjTrackPoint[13].transform.position, ObjTrackPoint[14].transform.position)));
							Debug.Log(RuntimeServices.op_Addition("Track Circle 14 to 15 =", CalDistanceCircle(ObjTrackCenter[2], ObjTrackPoint[14], ObjTrackPoint[15])));
							Debug.Log(RuntimeServices.op_Addition("Track 15 to 11 =", Vector3.Distance(ObjTrackPoint[15].transform.position, ObjTrackPoint[11].transform.position)));
							Debug.Log(RuntimeServices.op_Addition("Track 16 to 13 =", Vector3.Distance(ObjTrackPoint[16].transform.position, ObjTrackPoint[13].transform.position)));
							// Only 1400 and 1600 have a layout in course 5. Other distances fall
							// through to the append loop with no route entries.
							if (RunV.gRacDistance == 1400 || RunV.gRacDistance == 1600)
							{
								lTrackSeq[1] = 16;
								lTrackSeq[2] = 14;
								lTrackCenter[2] = 2;
								lTrackSeq[3] = 15;
								lTrackSeq[4] = 11;
								lTrackPointDistance[4] = RunV.gRacDistance * 100;
								// For 1400: entry 4 = 140000, entry 3 = 93000, entry 2 = 48075.17.
								lTrackPointDistance[3] = lTrackPointDistance[4] - 47000;
								lTrackPointDistance[2] = lTrackPointDistance[3] - 44924.83f;
								lTrackPointDistance[1] = lTrackPointDistance[2] - 68499.99f;
							}
							// With the four-entry layout, a is 5 and indices 5 to 7 are written.
							a = 1;
							while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
							{
								if (lTrackSeq[a] == 0)
								{
									lTrackSeq[a] = 12;
									lTrackCenter[a] = 1;
									// For 1400 the appended distances are about 145000.0, 189924.8
									// and 241924.8.
									lTrackPointDistance[a] = RunV.gRacDistance * 100 + 5000.002f;
									lTrackSeq[a + 1] = 13;
									lTrackPointDistance[a + 1] = lTrackPointDistance[a] + 44924.77f;
									lTrackSeq[a + 2] = 14;
									lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 51999.99f;
									break;
								}
								a += 1;
							}
						}
						else
						{
							if (RunV.gRacLand == 6)
							{
								gTrack_LeftRight = 1;
								// Points are logged in descending pairs, the reverse of the order
								// used by courses 4, 5 and 7.
								Debug.Log(RuntimeServices.op_Addition("Track 2 to 1 =", Vector3.Distance(ObjTrackPoint[2].transform.position, ObjTrackPoint[1].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track Circle 3 to 2 =", CalDistanceCircle(ObjTrackCenter[2], ObjTrackPoint[3], ObjTrackPoint[2])));
								Debug.Log(RuntimeServices.op_Addition("Track 4 to 3 =", Vector3.Distance(ObjTrackPoint[4].transform.position, ObjTrackPoint[3].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track Circle 5 to 4 =", CalDistanceCircle(ObjTrackCenter[3], ObjTrackPoint[5], ObjTrackPoint[4])));
								Debug.Log(RuntimeServices.op_Addition("Track 6 to 5 =", Vector3.Distance(ObjTrackPoint[6].transform.position, ObjTrackPoint[5].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track 10 to 6 =", Vector3.Distance(ObjTrackPoint[10].transform.position, ObjTrackPoint[6].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track Circle 7 to 6 =", CalDistanceCircle(ObjTrackCenter[4], ObjTrackPoint[7], ObjTrackPoint[6])));
								Debug.Log(RuntimeServices.op_Addition("Track 8 to 7 =", Vector3.Distance(ObjTrackPoint[8].transform.position, ObjTrackPoint[7].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track 9 to 8 =", Vector3.Distance(ObjTrackPoint[9].transform.position, ObjTrackPoint[8].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track Circle 1 to 8 =", CalDistanceCircle(ObjTrackCenter[1], ObjTrackPoint[1], ObjTrackPoint[8])));
								Debug.Log(RuntimeServices.op_Addition("Track Circle 11 to 3 =", CalDistanceCircle(ObjTrackCenter[5], ObjTrackPoint[11], ObjTrackPoint[3])));
								Debug.Log(RuntimeServices.op_Addition("Track 12 to 11 =", Vector3.Distance(ObjTrackPoint[12].transform.position, ObjTrackPoint[11].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track 10 to 5 =", Vector3.Distance(ObjTrackPoint[10].transform.position, ObjTrackPoint[5].transform.position)));
								Debug.Log(RuntimeServices.op_Addition("Track 9 to 7 =", Vector3.Distance(ObjTrackPoint[9].transform.position, ObjTrackPoint[7].transform.position)));
								// Course 6 layouts all end with point 1 carrying center 1. For
								// 1100: entry 5 = 110000, entry 4 = 69200, entry 3 = 45094.21. For
								// 1200 every value is 10000 higher.
								if (RunV.gRacDistance == 1100 || RunV.gRacDistance == 1200)
								{
									lTrackSeq[1] = 12;
									lTrackSeq[2] = 11;
									lTrackCenter[2] = 5;
									lTrackSeq[3] = 3;
									lTrackCenter[3] = 2;
									lTrackSeq[4] = 2;
									lTrackSeq[5] = 1;
									lTrackCenter[5] = 1;
									// Center 1 is set on the finish entry itself, so the last
									// filled entry can still carry a center.
									lTrackPointDistance[5] = RunV.gRacDistance * 100;
									lTrackPointDistance[4] = lTrackPointDistance[5] - 40800;
									lTrackPointDistance[3] = lTrackPointDistance[4] - 24105.79f;
									lTrackPointDistance[2] = lTrackPointDistance[3] - 19167.89f;
									lTrackPointDistance[1] = lTrackPointDistance[2] - 36110;
								}
								else if (RunV.gRacDistance == 1300 || RunV.gRacDistance == 1400 || RunV.gRacDistance == 1500)
								{
									// Shared by 1300, 1400 and 1500. Successive distances in this
									// group differ by 10000 at every entry.
									lTrackSeq[1] = 10;
									lTrackSeq[2] = 5;
									lTrackCenter[2] = 3;
									lTrackSeq[3] = 4;
									lTrackSeq[4] = 3;
									lTrackCenter[4] = 2;
									lTrackSeq[5] = 2;
									lTrackSeq[6] = 1;
									lTrackCenter[6] = 1;
									lTrackPointDistance[6] = RunV.gRacDistance * 100;
									lTrackPointDistance[5] = lTrackPointDistance[6] - 40800;
									lTrackPointDistance[4] = lTrackPointDistance[5] - 24105.79f;
									lTrackPointDistance[3] = lTrackPointDistance[4] - 11580;
									lTrackPointDistance[2] = lTrackPointDistance[3] - 30283.54f;
									lTrackPointDistance[1] = lTrackPointDistance[2] - 43432.55f;
								}
								else if (RunV.gRacDistance == 1800 || RunV.gRacDistance == 1900 || RunV.gRacDistance == 2000)
								{
									// Eight entries with centers 4, 3, 2 and 1 on alternate
									// points. The first four segments repeat those of the shorter
									// layouts.
									lTrackSeq[1] = 9;
									lTrackSeq[2] = 7;
									lTrackCenter[2] = 4;
									lTrackSeq[3] = 6;
									lTrackSeq[4] = 5;
									lTrackCenter[4] = 3;
									lTrackSeq[5] = 4;
									lTrackSeq[6] = 3;
									lTrackCenter[6] = 2;
									lTrackSeq[7] = 2;
									lTrackSeq[8] = 1;
									lTrackCenter[8] = 1;
									lTrackPointDistance[8] = RunV.gRacDistance * 100;
									lTrackPointDistance[7] = lTrackPointDistance[8] - 40800;
									lTrackPointDistance[6] = lTrackPointDistance[7] - 24105.79f;
									lTrackPointDistance[5] = lTrackPointDistance[6] - 11580;
									lTrackPointDistance[4] = lTrackPointDistance[5] - 30283.54f;
									lTrackPointDistance[3] = lTrackPointDistance[4] - 27262.54f;
									lTrackPointDistance[2] = lTrackPointDistance[3] - 23082.68f;
									lTrackPointDistance[1] = lTrackPointDistance[2] - 43200;
								}
								else if (RunV.gRacDistance == 2400)
								{
									// Points 2 and 1 appear at the start and again at entries 9
									// and 10, and center 1 is set on both occurrences of point 1.
									lTrackSeq[1] = 2;
									lTrackSeq[2] = 1;
									lTrackCenter[2] = 1;
									lTrackSeq[3] = 8;
									lTrackSeq[4] = 7;
									lTrackCenter[4] = 4;
									lTrackSeq[5] = 6;
									lTrackSeq[6] = 5;
									lTrackCenter[6] = 3;
									lTrackSeq[7] = 4;
									lTrackSeq[8] = 3;
									lTrackCenter[8] = 2;
									lTrackSeq[9] = 2;
									lTrackSeq[10] = 1;
									lTrackCenter[10] = 1;
									lTrackPointDistance[10] = RunV.gRacDistance * 100;
									lTrackPointDistance[9] = lTrackPointDistance[10] - 40800;
									lTrackPointDistance[8] = lTrackPointDistance[9] - 24105.79f;
									lTrackPointDistance[7] = lTrackPointDistance[8] - 11580;
									lTrackPointDistance[6] = lTrackPointDistance[7] - 30283.54f;
									lTrackPointDistance[5] = lTrackPointDistance[6] - 27262.54f;
									lTrackPointDistance[4] = lTrackPointDistance[5] - 23082.68f;
									lTrackPointDistance[3] = lTrackPointDistance[4] - 31000;
									lTrackPointDistance[2] = lTrackPointDistance[3] - 18983.58f;
									lTrackPointDistance[1] = lTrackPointDistance[2] - 40800;
								}
								// Unlike the other append blocks, the first appended entry (point
								// 8) gets no center. It keeps the 0 from the reset loop, and only
								// the second entry receives center 4.
								a = 1;
								while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
								{
									if (lTrackSeq[a] == 0)
									{
										lTrackSeq[a] = 8;
										// For 1200 (five filled entries) a is 6 and the distances
										// are about 138983.6, 169983.6 and 193066.3.
										lTrackPointDistance[a] = RunV.gRacDistance * 100 + 18983.58f;
										lTrackSeq[a + 1] = 7;
										lTrackCenter[a + 1] = 4;
										lTrackPointDistance[a + 1] = lTrackPointDistance[a] + 31000;
										lTrackSeq[a + 2] = 6;
										lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 23082.68f;
										break;
									}
									a += 1;
								}
							}
							else
							{
								if (RunV.gRacLand == 7)
								{
									gTrack_LeftRight = 2;
									// Course 7 logs use centers 4 and 5, so ObjTrackCenter must
									// hold at least six slots for these indices.
									Debug.Log(RuntimeServices.op_Addition("Track 9 to 10 =", Vector3.Distance(ObjTrackPoint[9].transform.position, ObjTrackPoint[10].transform.position)));
									Debug.Log(RuntimeServices.op_Addition("Track Circle 10 to 11 =", CalDistanceCircle(ObjTrackCenter[4], ObjTrackPoint[10], ObjTrackPoint[11])));
									Debug.Log(RuntimeServices.op_Addition("Track 11 to 12 =", Vector3.Distance(ObjTrackPoint[11].transform.position, ObjTrackPoint[12].transform.position)));
									Debug.Log(RuntimeServices.op_Addition("Track Circle 12 to 13 =", CalDistanceCircle(ObjTrackCenter[5], ObjTrackPoint[12], ObjTrackPoint[13])));
									Debug.Log(RuntimeServices.op_Addition("Track 13 to 9 =", Vector3.Distance(ObjTrackPoint[13].transform.position, ObjTrackPoint[9].transform.position)));
									Debug.Log(RuntimeServices.op_Addition("Track 13 to 10 =", Vector3.Distance(ObjTrackPoint[13].transform.position, ObjTrackPoint[10].transform.position)));
									Debug.Log(RuntimeServices.op_Addition("Track 14 to 10 =", Vector3.Distance(ObjTrackPoint[14].transform.position, ObjTrackPoint[10].transform.position)));
									// For 1000: entry 4 = 100000, entry 3 = 63098.25, entry 2 =
									// 32781.87.
									if (RunV.gRacDistance == 1000)
									{
										lTrackSeq[1] = 11;
										lTrackSeq[2] = 12;
										lTrackCenter[2] = 5;
										lTrackSeq[3] = 13;
										lTrackSeq[4] = 9;
										lTrackPointDistance[4] = RunV.gRacDistance * 100;
										lTrackPointDistance[3] = lTrackPointDistance[4] - 36901.75f;
										lTrackPointDistance[2] = lTrackPointDistance[3] - 30316.38f;
										lTrackPointDistance[1] = lTrackPointDistance[2] - 40398.25f;
									}
									else if (RunV.gRacDistance == 1600 || RunV.gRacDistance == 1800)
									{
										// Shared by 1600 and 1800. Centers 4 and 5 alternate with
										// straight points 11 and 13.
										lTrackSeq[1] = 14;
										lTrackSeq[2] = 10;
										lTrackCenter[2] = 4;
										lTrackSeq[3] = 11;
										lTrackSeq[4] = 12;
										lTrackCenter[4] = 5;
										lTrackSeq[5] = 13;
										lTrackSeq[6] = 9;
										lTrackPointDistance[6] = RunV.gRacDistance * 100;
										lTrackPointDistance[5] = lTrackPointDistance[6] - 36901.75f;
										lTrackPointDistance[4] = lTrackPointDistance[5] - 30316.38f;
										lTrackPointDistance[3] = lTrackPointDistance[4] - 40398.25f;
										lTrackPointDistance[2] = lTrackPointDistance[3] - 30316.33f;
										lTrackPointDistance[1] = lTrackPointDistance[2] - 47435.04f;
									}
									else if (RunV.gRacDistance == 2400)
									{
										// Points 11, 12 and 13 each appear twice. Entries 5 to 8
										// reuse the segment lengths of the 1000 layout.
										lTrackSeq[1] = 11;
										lTrackSeq[2] = 12;
										lTrackCenter[2] = 5;
										lTrackSeq[3] = 13;
										lTrackSeq[4] = 10;
										lTrackCenter[4] = 4;
										lTrackSeq[5] = 11;
										lTrackSeq[6] = 12;
										lTrackCenter[6] = 5;
										lTrackSeq[7] = 13;
										lTrackSeq[8] = 9;
										lTrackPointDistance[8] = RunV.gRacDistance * 100;
										lTrackPointDistance[7] = lTrackPointDistance[8] - 36901.75f;
										lTrackPointDistance[6] = lTrackPointDistance[7] - 30316.38f;
										lTrackPointDistance[5] = lTrackPointDistance[6] - 40398.25f;
										lTrackPointDistance[4] = lTrackPointDistance[5] - 30316.33f;
										lTrackPointDistance[3] = lTrackPointDistance[4] - 40401.74f;
										lTrackPointDistance[2] = lTrackPointDistance[3] - 30316.38f;
										lTrackPointDistance[1] = lTrackPointDistance[2] - 40398.25f;
									}
									// For an eight-entry layout a is 9, so indices 9 to 11 must
									// exist.
									a = 1;
									while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
									{
										if (lTrackSeq[a] == 0)
										{
											lTrackSeq[a] = 10;
											lTrackCenter[a] = 4;
											// For 1000, a is 5 and the appended distances are
											// about 103500.0, 133816.3 and 174214.6.
											lTrackPointDistance[a] = RunV.gRacDistance * 100 + 3499.988f;
											lTrackSeq[a + 1] = 11;
											lTrackPointDistance[a + 1] = lTrackPointDistance[a] + 30316.33f;
											lTrackSeq[a + 2] = 12;
											lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 40398.25f;
											break;
										}
										a += 1;
									}
								}
								else
								{
									if (RunV.gRacLand == 8)
									{
										gTrack_LeftRight = 2;
										// Course 8 logs the same first five pairs as course 4. Its
										// segment constants below differ, though.
										Debug.Log(RuntimeServices.op_Addition("Track 1 to 2 =", Vector3.Distance(ObjTrackPoint[1].transform.position, ObjTrackPoint[2].transform.position)));
										Debug.Log(RuntimeServices.op_Addition("Track Circle 2 to 3 =", CalDistanceCircle(ObjTrackCenter[1], ObjTrackPoint[2], ObjTrackPoint[3])));
										Debug.Log(RuntimeServices.op_Addition("Track 3 to 4 =", Vector3.Distance(ObjTrackPoint[3].transform.position, ObjTrackPoint[4].transform.position)));
										Debug.Log(RuntimeServices.op_Addition("Track Circle 4 to 5 =", CalDistanceCircle(ObjTrackCenter[2], ObjTrackPoint[4], ObjTrackPoint[5])));
										Debug.Log(RuntimeServices.op_Addition("Track 5 to 1 =", Vector3.Distance(ObjTrackPoint[5].transform.position, ObjTrackPoint[1].transform.position)));
										Debug.Log(RuntimeServices.op_Addition("Track 5 to 2 =", Vector3.Distance(ObjTrackPoint[5].transform.position, ObjTrackPoint[2].transform.position)));
										Debug.Log(RuntimeServices.op_Addition("Track 6 to 3 =", Vector3.Distance(ObjTrackPoint[6].transform.position, ObjTrackPoint[3].transform.position)));
										Debug.Log(RuntimeServices.op_Addition("Track Circle 7 to 6 =", CalDistanceCircle(ObjTrackCenter[3], ObjTrackPoint[7], ObjTrackPoint[6])));
										Debug.Log(RuntimeServices.op_Addition("Track 8 to 7 =", Vector3.Distance(ObjTrackPoint[8].transform.position, ObjTrackPoint[7].transform.position)));
										Debug.Log(RuntimeServices.op_Addition("Track 4 to 6 =", Vector3.Distance(ObjTrackPoint[4].transform.position, ObjTrackPoint[6].transform.position)));
										Debug.Log(RuntimeServices.op_Addition("Track 15 to 2 =", Vector3.Distance(ObjTrackPoint[15].transform.position, ObjTrackPoint[2].transform.position)));
										// For 1200: entry 4 = 120000, entry 3 = 83300, entry 2 =
										// 43401.76.
										if (RunV.gRacDistance == 1200)
										{
											lTrackSeq[1] = 6;
											lTrackSeq[2] = 4;
											lTrackCenter[2] = 2;
											lTrackSeq[3] = 5;
											lTrackSeq[4] = 1;
											lTrackPointDistance[4] = RunV.gRacDistance * 100;
											lTrackPointDistance[3] = lTrackPointDistance[4] - 36700;
											lTrackPointDistance[2] = lTrackPointDistance[3] - 39898.24f;
											lTrackPointDistance[1] = lTrackPointDistance[2] - 52299.99f;
										}
										else if (RunV.gRacDistance == 1400)
										{
											// Extends the 1200 layout by points 8 and 7 in front,
											// with center 3 on point 7.
											lTrackSeq[1] = 8;
											lTrackSeq[2] = 7;
											lTrackCenter[2] = 3;
											lTrackSeq[3] = 6;
											lTrackSeq[4] = 4;
											lTrackCenter[4] = 2;
											lTrackSeq[5] = 5;
											lTrackSeq[6] = 1;
											lTrackPointDistance[6] = RunV.gRacDistance * 100;
											lTrackPointDistance[5] = lTrackPointDistance[6] - 36700;
											lTrackPointDistance[4] = lTrackPointDistance[5] - 39898.24f;
											lTrackPointDistance[3] = lTrackPointDistance[4] - 52299.99f;
											lTrackPointDistance[2] = lTrackPointDistance[3] - 5040.513f;
											lTrackPointDistance[1] = lTrackPointDistance[2] - 27300;
										}
										else if (RunV.gRacDistance == 1800 || RunV.gRacDistance == 2000)
										{
											// Shared by 1800 and 2000, so all distances in the
											// 1800 race are 20000 below those of 2000.
											lTrackSeq[1] = 15;
											lTrackSeq[2] = 2;
											lTrackCenter[2] = 1;
											lTrackSeq[3] = 3;
											lTrackSeq[4] = 4;
											lTrackCenter[4] = 2;
											lTrackSeq[5] = 5;
											lTrackSeq[6] = 1;
											lTrackPointDistance[6] = RunV.gRacDistance * 100;
											lTrackPointDistance[5] = lTrackPointDistance[6] - 36700;
											lTrackPointDistance[4] = lTrackPointDistance[5] - 39898.24f;
											lTrackPointDistance[3] = lTrackPointDistance[4] - 40000;
											lTrackPointDistance[2] = lTrackPointDistance[3] - 39898.22f;
											lTrackPointDistance[1] = lTrackPointDistance[2] - 46238.81f;
										}
										// Any distance other than 1200, 1400, 1800 or 2000 leaves
										// the route empty, and the three extra points become
										// entries 1 to 3.
										a = 1;
										while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
										{
											if (lTrackSeq[a] == 0)
											{
												lTrackSeq[a] = 2;
												lTrackCenter[a] = 1;
												// For 1200, a is 5 and the distances are 123300,
												// about 163198.2 and 203198.2.
												lTrackPointDistance[a] = RunV.gRacDistance * 100 + 3300;
												lTrackSeq[a + 1] = 3;
												lTrackPointDistance[a + 1] = lTrackPointDistance[a] + 39898.22f;
												lTrackSeq[a + 2] = 4;
												lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 40000;
												break;
											}
											a += 1;
										}
									}
									else
									{
										if (RunV.gRacLand == 9)
										{
											gTrack_LeftRight = 1;
											// Course 9 logs reach ObjTrackPoint[17] and
											// ObjTrackCenter[7], so lTrackSeq must be at least 18
											// long and ObjTrackCenter at least 8 long.
											Debug.Log(RuntimeServices.op_Addition("Track 1 to 2 =", Vector3.Distance(ObjTrackPoint[1].transform.position, ObjTrackPoint[2].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 2 to 3 =", Vector3.Distance(ObjTrackPoint[2].transform.position, ObjTrackPoint[3].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 1 to 3 =", Vector3.Distance(ObjTrackPoint[1].transform.position, ObjTrackPoint[3].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track Circle 3 to 4 =", CalDistanceCircle(ObjTrackCenter[1], ObjTrackPoint[3], ObjTrackPoint[4])));
											Debug.Log(RuntimeServices.op_Addition("Track 4 to 5 =", Vector3.Distance(ObjTrackPoint[4].transform.position, ObjTrackPoint[5].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 4 to 6 =", Vector3.Distance(ObjTrackPoint[4].transform.position, ObjTrackPoint[6].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 6 to 7 =", Vector3.Distance(ObjTrackPoint[6].transform.position, ObjTrackPoint[7].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 7 to 8 =", Vector3.Distance(ObjTrackPoint[7].transform.position, ObjTrackPoint[8].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track Circle 8 to 9 =", CalDistanceCircle(ObjTrackCenter[2], ObjTrackPoint[8], ObjTrackPoint[9])));
											Debug.Log(RuntimeServices.op_Addition("Track Circle 9 to 10 =", CalDistanceCircle(ObjTrackCenter[3], ObjTrackPoint[9], ObjTrackPoint[10])));
											Debug.Log(RuntimeServices.op_Addition("Track Circle 10 to 11 =", CalDistanceCircle(ObjTrackCenter[4], ObjTrackPoint[10], ObjTrackPoint[11])));
											Debug.Log(RuntimeServices.op_Addition("Track Circle 11 to 12 =", CalDistanceCircle(ObjTrackCenter[5], ObjTrackPoint[11], ObjTrackPoint[12])));
											Debug.Log(RuntimeServices.op_Addition("Track Circle 12 to 13 =", CalDistanceCircle(ObjTrackCenter[6], ObjTrackPoint[12], ObjTrackPoint[13])));
											Debug.Log(RuntimeServices.op_Addition("Track 13 to 14 =", Vector3.Distance(ObjTrackPoint[13].transform.position, ObjTrackPoint[14].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track Circle 14 to 15 =", CalDistanceCircle(ObjTrackCenter[7], ObjTrackPoint[14], ObjTrackPoint[15])));
											Debug.Log(RuntimeServices.op_Addition("Track 15 to 1 =", Vector3.Distance(ObjTrackPoint[15].transform.position, ObjTrackPoint[1].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 15 to 2 =", Vector3.Distance(ObjTrackPoint[15].transform.position, ObjTrackPoint[2].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 15 to 3 =", Vector3.Distance(ObjTrackPoint[15].transform.position, ObjTrackPoint[3].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 16 to 12 =", Vector3.Distance(ObjTrackPoint[16].transform.position, ObjTrackPoint[12].transform.position)));
											Debug.Log(RuntimeServices.op_Addition("Track 17 to 8 =", Vector3.Distance(ObjTrackPoint[17].transform.position, ObjTrackPoint[8].transform.position)));
											// For 1400: entry 6 = 140000, entry 5 = 86700, entry 4
											// ≈ 79034.72.
											if (RunV.gRacDistance == 1400)
											{
												lTrackSeq[1] = 16;
												lTrackSeq[2] = 12;
												lTrackCenter[2] = 6;
												lTrackSeq[3] = 13;
												lTrackSeq[4] = 14;
												lTrackCenter[4] = 7;
												lTrackSeq[5] = 15;
												lTrackSeq[6] = 1;
												lTrackPointDistance[6] = RunV.gRacDistance * 100;
												lTrackPointDistance[5] = lTrackPointDistance[6] - 53300;
												lTrackPointDistance[4] = lTrackPointDistance[5] - 7665.282f;
												lTrackPointDistance[3] = lTrackPointDistance[4] - 21592.83f;
												lTrackPointDistance[2] = lTrackPointDistance[3] - 18179.35f;
												lTrackPointDistance[1] = lTrackPointDistance[2] - 44341.5f;
											}
											else if (RunV.gRacDistance == 1600 || RunV.gRacDistance == 1800 || RunV.gRacDistance == 2000 || RunV.gRacDistance == 2100 || RunV.gRacDistance == 2400)
											{
												// One layout covers five distances. Every entry
												// moves by the same amount as the finish, for
												// example 20000 between 1600 and 1800.
												lTrackSeq[1] = 17;
												lTrackSeq[2] = 8;
												lTrackCenter[2] = 2;
												lTrackSeq[3] = 9;
												lTrackCenter[3] = 3;
												lTrackSeq[4] = 10;
												lTrackCenter[4] = 4;
												lTrackSeq[5] = 11;
												lTrackCenter[5] = 5;
												lTrackSeq[6] = 12;
												lTrackCenter[6] = 6;
												lTrackSeq[7] = 13;
												lTrackSeq[8] = 14;
												lTrackCenter[8] = 7;
												lTrackSeq[9] = 15;
												lTrackSeq[10] = 1;
												lTrackPointDistance[10] = RunV.gRacDistance * 100;
												lTrackPointDistance[9] = lTrackPointDistance[10] - 53300;
												lTrackPointDistance[8] = lTrackPointDistance[9] - 7665.282f;
												lTrackPointDistance[7] = lTrackPointDistance[8] - 21592.83f;
												lTrackPointDistance[6] = lTrackPointDistance[7] - 18179.35f;
												lTrackPointDistance[5] = lTrackPointDistance[6] - 16231.56f;
												lTrackPointDistance[4] = lTrackPointDistance[5] - 15978.03f;
												lTrackPointDistance[3] = lTrackPointDistance[4] - 5710.728f;
												lTrackPointDistance[2] = lTrackPointDistance[3] - 14938.27f;
												lTrackPointDistance[1] = lTrackPointDistance[2] - 86707.36f;
											}
											// With ten filled entries, a is 11 and indices 11 to
											// 13 are written.
											a = 1;
											while (a < UnityScript.Lang.Extensions.get_length((Array)(this.lTrackSeq)))
											{
												if (lTrackSeq[a] == 0)
												{
													lTrackSeq[a] = 3;
													lTrackCenter[a] = 1;
													// 12460 past the finish. For 1400, a is 7 and the
													// distances are 152460, about 194557.4 and 216610.4.
													lTrackPointDistance[a] = RunV.gRacDistance * 100 + 12460;
													lTrackSeq[a + 1] = 4;
													lTrackPointDistance[a + 1] = lTrackPointDistance[a] + 42097.35f;
													lTrackSeq[a + 2] = 6;
													lTrackPointDistance[a + 2] = lTrackPointDistance[a + 1] + 22053.09f;
													break;
												}
												a += 1;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
