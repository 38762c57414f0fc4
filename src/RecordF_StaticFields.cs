/*
 * Holds the shared state of RecordF as static fields, with only initial values and no methods. The
 * fields fall into three kinds: a few scalar settings, fixed-length per-slot tables, and many
 * growable UnityScript Arrays, each created empty. Arrays with a common name prefix form one
 * table, one Array per suffix. Every field is static, so it belongs to the type rather than to any
 * RecordF component. Its value is shared by all readers and persists across scene loads for the
 * life of the app domain. Because the class is partial, code in other parts of RecordF can use
 * these fields by bare name.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

public partial class RecordF : MonoBehaviour
{
	/// <summary>
	/// Starts at 60, and every field below is marked NonSerialized as well. Being static, a write
	/// from any component is seen at once by every other reader, and nothing in this file puts the
	/// value back to 60 when a scene reloads.
	/// </summary>
	[NonSerialized]
	public static  int gColHeight = 60;

	/// <summary>
	/// Starts at 1 rather than the int default of 0, so code that reads it before any assignment
	/// sees 1.
	/// </summary>
	[NonSerialized]
	public static  int gRecordType = 1;

	/// <summary>
	/// Starts as an empty string, not null, so calling Length or comparing before the first
	/// assignment cannot throw a NullReferenceException.
	/// </summary>
	[NonSerialized]
	public static  string gRecordSubType = string.Empty;

	/// <summary>
	/// Empty until something assigns it. Because the field is static, the value written before a
	/// scene change is still there when the next scene's components read it.
	/// </summary>
	[NonSerialized]
	public static  string gLastScene = string.Empty;

	/// <summary>
	/// Kept separate from gLastScene, so writing one never changes the other. Like it, this field
	/// starts empty.
	/// </summary>
	[NonSerialized]
	public static  string gLastGroupScene = string.Empty;

	/// <summary>
	/// A single string shared by all the gRaceEvents_ slot arrays below, unlike the per-slot values
	/// they hold.
	/// </summary>
	[NonSerialized]
	public static  string gRaceEvents_RefreshTime = string.Empty;

	/// <summary>
	/// This and the next three date arrays have 14 slots, so valid indexes are 0 to 13. Their
	/// elements start as null, not as empty strings. Concatenation treats a null slot as empty, but
	/// calling a member such as Length on an unfilled slot throws.
	/// </summary>
	[NonSerialized]
	public static  string[] gRaceEvents_StartDate = new string[14];

	[NonSerialized]
	public static  string[] gRaceEvents_EndDate = new string[14];

	[NonSerialized]
	public static  string[] gRaceEvents_X2Date = new string[14];

	[NonSerialized]
	public static  string[] gRaceEvents_NextStartDate = new string[14];

	/// <summary>
	/// Fourteen int slots, each zero until set, so a zero here cannot be told apart from a slot
	/// that was never written.
	/// </summary>
	[NonSerialized]
	public static  int[] gRaceEvents_Type = new int[14];

	/// <summary>
	/// The Grade, Name and HR arrays numbered 1 to 6 have 15 slots, one more than the 14-slot
	/// arrays around them. For example, index 14 is the last valid slot here, but the same index
	/// throws IndexOutOfRangeException on gRaceEvents_StartDate or gRaceEvents_Type.
	/// </summary>
	[NonSerialized]
	public static  int[] gRaceEvents_Grade1 = new int[15];

	/// <summary>
	/// A string array of 15 slots whose elements start null, matching the length of
	/// gRaceEvents_Grade1 and gRaceEvents_HR1 rather than the 14-slot date arrays.
	/// </summary>
	[NonSerialized]
	public static  string[] gRaceEvents_Name1 = new string[15];

	/// <summary>
	/// Fifteen int slots, all zero until written.
	/// </summary>
	[NonSerialized]
	public static  int[] gRaceEvents_HR1 = new int[15];

	/// <summary>
	/// The second of six Grade, Name and HR sets with the same 15-slot shape, so one index from 0
	/// to 14 works across all eighteen of these arrays.
	/// </summary>
	[NonSerialized]
	public static  int[] gRaceEvents_Grade2 = new int[15];

	[NonSerialized]
	public static  string[] gRaceEvents_Name2 = new string[15];

	[NonSerialized]
	public static  int[] gRaceEvents_HR2 = new int[15];

	[NonSerialized]
	public static  int[] gRaceEvents_Grade3 = new int[15];

	[NonSerialized]
	public static  string[] gRaceEvents_Name3 = new string[15];

	[NonSerialized]
	public static  int[] gRaceEvents_HR3 = new int[15];

	[NonSerialized]
	public static  int[] gRaceEvents_Grade4 = new int[15];

	[NonSerialized]
	public static  string[] gRaceEvents_Name4 = new string[15];

	[NonSerialized]
	public static  int[] gRaceEvents_HR4 = new int[15];

	[NonSerialized]
	public static  int[] gRaceEvents_Grade5 = new int[15];

	[NonSerialized]
	public static  string[] gRaceEvents_Name5 = new string[15];

	[NonSerialized]
	public static  int[] gRaceEvents_HR5 = new int[15];

	/// <summary>
	/// The last of the six 15-slot sets; numbering stops at 6 and no seventh set exists.
	/// </summary>
	[NonSerialized]
	public static  int[] gRaceEvents_Grade6 = new int[15];

	[NonSerialized]
	public static  string[] gRaceEvents_Name6 = new string[15];

	[NonSerialized]
	public static  int[] gRaceEvents_HR6 = new int[15];

	/// <summary>
	/// Back to 14 slots, like the date arrays at the top, so index 14 is out of range here even
	/// though it is valid in the Grade, Name and HR arrays just above.
	/// </summary>
	[NonSerialized]
	public static  string[] gRaceEvents_GiftList = new string[14];

	/// <summary>
	/// Each of these name arrays holds strings that start as null, with 14 slots.
	/// </summary>
	[NonSerialized]
	public static  string[] gRaceEvents_USR_Name = new string[14];

	[NonSerialized]
	public static  string[] gRaceEvents_HOR_Name = new string[14];

	[NonSerialized]
	public static  string[] gRaceEvents_GRP_Name = new string[14];

	/// <summary>
	/// From here on, most tables are UnityScript Arrays created with no elements. The Array alias
	/// at the top makes new Array() build a UnityScript.Lang.Array, not a System.Array. Its
	/// elements are held as object, so readers must convert them. Each suffix is a separate Array,
	/// and nothing in this file keeps the lengths of one table's Arrays equal.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserNoofG1_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_UserName = new Array();

	/// <summary>
	/// The NoofG1 table has an INT column; the G1Champ table below has none, so code moving rows
	/// between them has no INT value to carry.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserNoofG1_INT = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofG1_Lost = new Array();

	/// <summary>
	/// The G1Champ table has the same columns as gRecordUserNoofG1_ except INT.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserG1Champ_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1Champ_Lost = new Array();

	/// <summary>
	/// One refresh string for the whole G1ChampHistory table, not one per row. It starts empty.
	/// </summary>
	[NonSerialized]
	public static  string gRecordUserG1ChampHistory_RefreshTime = string.Empty;

	/// <summary>
	/// The G1ChampHistory table has the same columns as gRecordUserG1Champ_, in separate Arrays, so
	/// filling one table leaves the other unchanged.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserG1ChampHistory_Lost = new Array();

	/// <summary>
	/// The G2Champ table starts its grade columns at G2. It has no G1 Array, unlike the G1Champ
	/// tables above.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserG2Champ_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_UserName = new Array();

	/// <summary>
	/// Lines up with gRecordUserG1Champ_G2 by name but is a separate Array, so it does not change
	/// when that one does.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserG2Champ_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2Champ_Lost = new Array();

	/// <summary>
	/// One refresh string for the G2ChampHistory table, empty until set.
	/// </summary>
	[NonSerialized]
	public static  string gRecordUserG2ChampHistory_RefreshTime = string.Empty;

	/// <summary>
	/// Its columns match gRecordUserG2Champ_ one for one, again without a G1 column.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserG2ChampHistory_Lost = new Array();

	/// <summary>
	/// Starts at 1, not 0, and the per-slot arrays below have 5 slots, indexes 0 to 4. All five
	/// slots are in range at index 4; index 5 throws.
	/// </summary>
	[NonSerialized]
	public static  int gRecordUserChamp_RacGroup = 1;

	/// <summary>
	/// Five int slots, all zero until written.
	/// </summary>
	[NonSerialized]
	public static  int[] gRecordUserChamp_Start = new int[5];

	/// <summary>
	/// Five int slots starting at zero. This table has a RefreshRacNo array, whereas
	/// gRecordUserChampHistory_ has a RefreshTime array in its place.
	/// </summary>
	[NonSerialized]
	public static  int[] gRecordUserChamp_RefreshRacNo = new int[5];

	/// <summary>
	/// Five string slots whose elements start null, not empty.
	/// </summary>
	[NonSerialized]
	public static  string[] gRecordUserChamp_RecordStr = new string[5];

	/// <summary>
	/// Column Arrays of the UserChamp table, each starting with no elements.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserChamp_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_UserName = new Array();

	/// <summary>
	/// The UserChamp table has both Point and CurPoint columns; its history table below keeps only
	/// Point.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserChamp_Point = new Array();

	/// <summary>
	/// Holds values apart from gRecordUserChamp_Point, so updating one Array leaves the other
	/// unchanged.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserChamp_CurPoint = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_INT = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserChamp_Lost = new Array();

	/// <summary>
	/// Starts at 1, like gRecordUserChamp_RacGroup, but it is a separate field, so changing one
	/// does not move the other.
	/// </summary>
	[NonSerialized]
	public static  int gRecordUserChampHistory_RacGroup = 1;

	/// <summary>
	/// Five int slots, zero until written.
	/// </summary>
	[NonSerialized]
	public static  int[] gRecordUserChampHistory_Start = new int[5];

	/// <summary>
	/// Unlike the other RefreshTime fields in this file, which are single strings starting empty,
	/// this is a 5-slot string array whose elements start null.
	/// </summary>
	[NonSerialized]
	public static  string[] gRecordUserChampHistory_RefreshTime = new string[5];

	[NonSerialized]
	public static  string[] gRecordUserChampHistory_RecordStr = new string[5];

	/// <summary>
	/// The UserChampHistory table keeps Count and Point but, unlike gRecordUserChamp_, has no
	/// CurPoint column.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserChampHistory_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_Point = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_INT = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserChampHistory_Lost = new Array();

	/// <summary>
	/// The TopTrainer table has no Count column, unlike the Champ tables. It ends with a RacGroup
	/// Array that its Cur and Prev variants lack.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserTopTrainer_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_INT = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainer_Lost = new Array();

	/// <summary>
	/// Holds a value per row, whereas the Champ tables hold RacGroup in a single int field.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserTopTrainer_RacGroup = new Array();

	/// <summary>
	/// The GroupNoofG1 table adds GRPID and GRPName columns ahead of the user columns.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupNoofG1_Count = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_UserName = new Array();

	/// <summary>
	/// Member appears only in this group table; the other group tables below have no such column.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupNoofG1_Member = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_INT = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupNoofG1_Lost = new Array();

	/// <summary>
	/// The TopTrainerCur table has the same columns as gRecordUserTopTrainer_ except RacGroup.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_INT = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerCur_Lost = new Array();

	/// <summary>
	/// The TopTrainerPrev table has the same columns as the Cur table. Both are separate Arrays, so
	/// copying rows from one to the other has to be done element by element.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_INT = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_First = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_Second = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_Third = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordUserTopTrainerPrev_Lost = new Array();

	/// <summary>
	/// A table of only four columns: UserID, FBID, UserName and NoofTop.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserNoofTopTrainer_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofTopTrainer_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofTopTrainer_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserNoofTopTrainer_NoofTop = new Array();

	/// <summary>
	/// The HorseChamp table adds a HorseName column after Count and keeps both Point and CurPoint,
	/// like gRecordUserChamp_.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseChamp_Count = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_HorseName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_Point = new Array();

	/// <summary>
	/// Separate from gRecordHorseChamp_Point; neither Array derives from the other here.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseChamp_CurPoint = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_INT = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_First = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_Second = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_Third = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChamp_Lost = new Array();

	/// <summary>
	/// A single refresh string for the HorseChampHistory table, empty until set.
	/// </summary>
	[NonSerialized]
	public static  string gRecordHorseChampHistory_RefreshTime = string.Empty;

	/// <summary>
	/// The HorseChampHistory table keeps Point but has no CurPoint column, matching the user
	/// history table's shape.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseChampHistory_Count = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_HorseName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_Point = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_INT = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_First = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_Second = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_Third = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordHorseChampHistory_Lost = new Array();

	/// <summary>
	/// The TopHorse table places HorseName after UserName and, like gRecordUserTopTrainer_, ends
	/// with a RacGroup column.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseTopHorse_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_HorseName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_INT = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_First = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_Second = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_Third = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorse_Lost = new Array();

	/// <summary>
	/// Only the plain TopHorse table has this column; the Cur and Prev tables that follow do not.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseTopHorse_RacGroup = new Array();

	/// <summary>
	/// The TopHorseCur table has the same columns as gRecordHorseTopHorse_ except RacGroup.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_HorseName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_INT = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_First = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_Second = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_Third = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorseCur_Lost = new Array();

	/// <summary>
	/// The TopHorsePrev table is built the same way as the Cur table but holds its own Arrays.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_HorseName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_INT = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_First = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_Second = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_Third = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordHorseTopHorsePrev_Lost = new Array();

	/// <summary>
	/// Four columns, built like gRecordUserNoofTopTrainer_ but in separate Arrays.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordHorseNoofTopHorse_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseNoofTopHorse_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordHorseNoofTopHorse_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordHorseNoofTopHorse_NoofTop = new Array();

	/// <summary>
	/// The GroupG1Champ table has GRPID and GRPName before the user columns and, unlike
	/// gRecordGroupNoofG1_, no Member or INT column.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupG1Champ_Count = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1Champ_Lost = new Array();

	/// <summary>
	/// A single refresh string, empty until set.
	/// </summary>
	[NonSerialized]
	public static  string gRecordGroupG1ChampHistory_RefreshTime = string.Empty;

	/// <summary>
	/// The GroupG1ChampHistory table has the same columns as gRecordGroupG1Champ_.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_Count = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupG1ChampHistory_Lost = new Array();

	/// <summary>
	/// The GroupChamp table has both Point and CurPoint, plus INT, after the group and user
	/// columns.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupChamp_Count = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_Point = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_CurPoint = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_INT = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChamp_Lost = new Array();

	/// <summary>
	/// A single refresh string for the GroupChampHistory table.
	/// </summary>
	[NonSerialized]
	public static  string gRecordGroupChampHistory_RefreshTime = string.Empty;

	/// <summary>
	/// The GroupChampHistory table keeps Point and INT but, like the other history tables, has no
	/// CurPoint.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupChampHistory_Count = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_Point = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_INT = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupChampHistory_Lost = new Array();

	/// <summary>
	/// The TopGroup table has no Count column and ends with RacGroup, like the TopTrainer and
	/// TopHorse tables.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupTopGroup_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_INT = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroup_Lost = new Array();

	/// <summary>
	/// A per-row RacGroup column; the Cur and Prev group tables below have none.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupTopGroup_RacGroup = new Array();

	/// <summary>
	/// The TopGroupCur table has the same columns as gRecordGroupTopGroup_ without RacGroup.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_INT = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupCur_Lost = new Array();

	/// <summary>
	/// The TopGroupPrev table repeats the Cur table's columns in its own Arrays.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_GRPID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_GRPName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_INT = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_First = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_Second = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_Third = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordGroupTopGroupPrev_Lost = new Array();

	/// <summary>
	/// The UserFullWin table has a DateTime column first and RacGroup last, and none of the grade
	/// or placing columns.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserFullWin_DateTime = new Array();

	[NonSerialized]
	public static  Array gRecordUserFullWin_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserFullWin_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserFullWin_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserFullWin_RacGroup = new Array();

	/// <summary>
	/// Starts at 1. The two per-slot arrays below have 10 slots, so valid indexes run from 0 to 9.
	/// </summary>
	[NonSerialized]
	public static  int gRecordRaceSeries_No = 1;

	/// <summary>
	/// Ten long slots, all zero until written. It is long rather than int, unlike the int
	/// RefreshRacNo arrays of the champ tables.
	/// </summary>
	[NonSerialized]
	public static  long[] gRecordRaceSeries_RefreshCount = new long[10];

	/// <summary>
	/// Ten string slots whose elements start null.
	/// </summary>
	[NonSerialized]
	public static  string[] gRecordRaceSeries_Str = new string[10];

	/// <summary>
	/// Column Arrays for race series rows, starting with no elements.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordRaceSeries_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordRaceSeries_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordRaceSeries_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordRaceSeries_HorseName = new Array();

	[NonSerialized]
	public static  Array gRecordRaceSeries_DateTime = new Array();

	/// <summary>
	/// A single refresh string for the UserBet table, empty until set.
	/// </summary>
	[NonSerialized]
	public static  string gRecordUserBet_RefreshTime = string.Empty;

	/// <summary>
	/// The UserBet table has no Count column. Each of its credit columns is a separate Array, and
	/// nothing in this file computes one column from another.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserBet_DateTime = new Array();

	[NonSerialized]
	public static  Array gRecordUserBet_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserBet_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserBet_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserBet_BetCredits = new Array();

	[NonSerialized]
	public static  Array gRecordUserBet_WinCredits = new Array();

	[NonSerialized]
	public static  Array gRecordUserBet_NetWin = new Array();

	/// <summary>
	/// A single refresh string for the UserBetHistory table.
	/// </summary>
	[NonSerialized]
	public static  string gRecordUserBetHistory_RefreshTime = string.Empty;

	/// <summary>
	/// The UserBetHistory table has the same columns as gRecordUserBet_, in separate Arrays.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserBetHistory_DateTime = new Array();

	[NonSerialized]
	public static  Array gRecordUserBetHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserBetHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserBetHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserBetHistory_BetCredits = new Array();

	[NonSerialized]
	public static  Array gRecordUserBetHistory_WinCredits = new Array();

	[NonSerialized]
	public static  Array gRecordUserBetHistory_NetWin = new Array();

	/// <summary>
	/// The CurBet table has no refresh field or Count column; it pairs a Point column with a
	/// Jackpot column.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordCurBet_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordCurBet_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordCurBet_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordCurBet_Point = new Array();

	[NonSerialized]
	public static  Array gRecordCurBet_Jackpot = new Array();

	/// <summary>
	/// Empty until set, like the other single refresh strings.
	/// </summary>
	[NonSerialized]
	public static  string gRecordUserAccBet_RefreshTime = string.Empty;

	/// <summary>
	/// The AccBet table has a Count column, which its history table below does not.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserAccBet_Count = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBet_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBet_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBet_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBet_AccWinCredits = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBet_NoofWin = new Array();

	/// <summary>
	/// A single refresh string for the AccBetHistory table.
	/// </summary>
	[NonSerialized]
	public static  string gRecordUserAccBetHistory_RefreshTime = string.Empty;

	/// <summary>
	/// The AccBetHistory table has the same columns as gRecordUserAccBet_ except Count.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordUserAccBetHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBetHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBetHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBetHistory_AccWinCredits = new Array();

	[NonSerialized]
	public static  Array gRecordUserAccBetHistory_NoofWin = new Array();

	/// <summary>
	/// Starts at 1. The per-slot arrays below have 4 slots, so valid indexes are 0 to 3 and index 4
	/// throws.
	/// </summary>
	[NonSerialized]
	public static  int gRecordCoinChampNo = 1;

	/// <summary>
	/// Four long slots, zero until written.
	/// </summary>
	[NonSerialized]
	public static  long[] gRecordCoinChamp_RefreshCount = new long[4];

	/// <summary>
	/// Four int slots, zero until written. Unlike the race series block, the coin champ block keeps
	/// both a refresh count and a RefreshRacNo per slot.
	/// </summary>
	[NonSerialized]
	public static  int[] gRecordCoinChamp_RefreshRacNo = new int[4];

	/// <summary>
	/// Four string slots whose elements start null.
	/// </summary>
	[NonSerialized]
	public static  string[] gRecordCoinChamp_RecordStr = new string[4];

	/// <summary>
	/// The CoinChamp table has Count and Point but no INT column.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordCoinChamp_Count = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_Point = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_First = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_Second = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_Third = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChamp_Lost = new Array();

	/// <summary>
	/// A single refresh string for the CoinChampHistory table.
	/// </summary>
	[NonSerialized]
	public static  string gRecordCoinChampHistory_RefreshTime = string.Empty;

	/// <summary>
	/// The CoinChampHistory table drops Count but adds an INT column that gRecordCoinChamp_ lacks,
	/// so the two tables do not share one column layout.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordCoinChampHistory_UserID = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_FBID = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_UserName = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_Point = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_INT = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_G1 = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_G2 = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_G3 = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_First = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_Second = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_Third = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_Fourth = new Array();

	[NonSerialized]
	public static  Array gRecordCoinChampHistory_Lost = new Array();

	/// <summary>
	/// The gift table's Arrays start with no elements, like every other Array field here, and hold
	/// their elements as object.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGift_Credits = new Array();

	[NonSerialized]
	public static  Array gRecordGift_Coin = new Array();

	[NonSerialized]
	public static  Array gRecordGift_NoofHorse = new Array();

	/// <summary>
	/// Holds list values per entry, separate from the gRecordGift_NoofHorse column; nothing in this
	/// file keeps the two in step.
	/// </summary>
	[NonSerialized]
	public static  Array gRecordGift_HorseList = new Array();

	[NonSerialized]
	public static  Array gRecordGift_ItemList = new Array();

	/// <summary>
	/// Starts empty and is a separate Array from gRecordGift_ItemList.
	/// </summary>
	[NonSerialized]
	public static  Array ButRecordGift_Item = new Array();

	[NonSerialized]
	public static  Array ButRecordGift_Horse = new Array();

	/// <summary>
	/// Starts empty and is separate from the ButRecordGift_ Arrays above.
	/// </summary>
	[NonSerialized]
	public static  Array lMDRecordGift_Item = new Array();

	[NonSerialized]
	public static  Array lMDRecordGift_Horse = new Array();
}
