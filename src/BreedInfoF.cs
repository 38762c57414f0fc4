/*
 * Shows a pedigree window for one horse, or for a pair of horses when the scene value is 4. The
 * data lives in many static parallel Arrays that hold names, seed ids, ability strings and breed
 * points for each ancestor position, and one shared row index addresses them all. Start_BreedInfo
 * looks up the row for each horse id it is given; if a needed row is missing, it raises a network
 * request flag instead of opening the window. Once gShowBreedInfo is set, Draw_BreedInfo runs each
 * frame: it lays out a four-column tree of nine-slice boxes through DrawBreedHorse, draws the
 * tab-specific content and any open overlay, then routes mouse input through MouseMove, MouseDown
 * and MouseUp. Button rectangles are written during drawing and read back by the mouse handlers,
 * so drawing must come before input handling within a pass. Closing sets gCloseBreedInfo, which
 * the same draw pass turns into hiding the window and unloading the textures that
 * LoadPublicTexture filled.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Every field and every method except Main is static, so there is a single window state for the
/// whole program. Any caller can read or reset it between frames, and Start_BreedInfo overwrites
/// most of it when the window is opened again.
/// </summary>
[System.Serializable]
public class BreedInfoF : MonoBehaviour
{
	// Fields
	[NonSerialized]
	public static bool gShowBreedInfo;
	/// <summary>
	/// Set by the close button in MouseUp. Draw_BreedInfo acts on it only after the whole frame,
	/// tree and input included, has been handled, so the textures stay loaded while they are still
	/// in use. Start_BreedInfo clears it before it shows the window again.
	/// </summary>
	[NonSerialized]
	public static bool gCloseBreedInfo;
	/// <summary>
	/// Shared pointer position from ControlF. MouseDown overwrites it with the press point and
	/// MouseUp with the release point, and every hit test in those two handlers reads it.
	/// </summary>
	[NonSerialized]
	public static Vector2 lPressPos;
	/// <summary>
	/// Latch for each release. MouseUp resets it to false, and each button check sets it once it
	/// acts. Later checks test it first, so one release triggers at most one of the actions that
	/// look at it.
	/// </summary>
	[NonSerialized]
	public static bool isPress;
	/// <summary>
	/// Mode value passed by the caller. A value of 4 turns on the two-horse layout, a second row
	/// search, the use of the passed-in abilities and breed points, and the born-process button.
	/// Any other value shows the ancestry of a single horse.
	/// </summary>
	[NonSerialized]
	public static int gBreedInfo_Scene;
	/// <summary>
	/// When true, the seed tab first maps an ancestor's seed id through gBSD_Blood_BSD_ID and then
	/// looks the result up in gBSD_Name. When false, the id indexes gBSD_Name directly.
	/// </summary>
	[NonSerialized]
	public static bool gBreedInfo_Blood;
	/// <summary>
	/// A value of 0 means the ability panel is closed. Values 1 to 30 pick which box's ability
	/// string Draw_AbilityDetail shows. They match the lArrNo that DrawBreedHorse receives and the
	/// ButAbilityDetail slot that MouseUp finds under the release.
	/// </summary>
	[NonSerialized]
	public static int gBreedInfo_AbilityDetail;
	/// <summary>
	/// True while the name-entry overlay is open. MouseUp and MouseDown check it before the ability
	/// panel. Draw_BreedInfo checks the ability panel first, so when both are set it draws the
	/// panel instead of this overlay.
	/// </summary>
	[NonSerialized]
	public static bool gBreedInfo_InputName;
	/// <summary>
	/// Horse numbers and ids passed to Start_BreedInfo. The second pair is searched only when the
	/// scene is 4.
	/// </summary>
	[NonSerialized]
	public static int gBreedInfo_FromHHCNo;
	[NonSerialized]
	public static int gBreedInfo_FromHHCNo2;
	[NonSerialized]
	public static long gBreedInfo_FromHORID;
	[NonSerialized]
	public static long gBreedInfo_FromHORID2;
	/// <summary>
	/// Row indexes into the parallel Arrays, found by Start_BreedInfo. A value of 0 means no match,
	/// because the search starts at row 1. Every ancestor read in the drawing methods goes through
	/// one of these two indexes.
	/// </summary>
	[NonSerialized]
	public static int gBreedInfo_SelectArrNo;
	[NonSerialized]
	public static int gBreedInfo_SelectArrNo2;
	/// <summary>
	/// Used only in scene 4. They are copied straight from Start_BreedInfo's arguments and shown in
	/// the two column-one boxes on the ability tab, not looked up from the Arrays.
	/// </summary>
	[NonSerialized]
	public static int gBreedInfo_FatherBreedPoint;
	[NonSerialized]
	public static int gBreedInfo_MotherBreedPoint;
	[NonSerialized]
	public static int gGetSeed;
	/// <summary>
	/// The selected tab: 1 shows names, 2 shows seed names with red highlight bars, and 3 shows
	/// ability summaries with detail buttons. It starts at 1 and Start_BreedInfo does not reset it,
	/// so reopening the window keeps the last tab.
	/// </summary>
	[NonSerialized]
	public static int gBreedInfo_Screen = 1;
	/// <summary>
	/// Drawn in the header of the single-horse layout. Start_BreedInfo sets it to the same name as
	/// gBreedInfo_FromName.
	/// </summary>
	[NonSerialized]
	public static string gBreedInfo_HorseName = String.Empty;
	[NonSerialized]
	public static string gBreedInfo_FromName = String.Empty;
	[NonSerialized]
	public static string gBreedInfo_FromName2 = String.Empty;
	/// <summary>
	/// Ability strings for the two chosen horses in scene 4, separated by '~' in the same way
	/// Draw_AbilityDetail parses them.
	/// </summary>
	[NonSerialized]
	public static string gBreedInfo_FatherAbility = String.Empty;
	[NonSerialized]
	public static string gBreedInfo_MotherAbility = String.Empty;
	/// <summary>
	/// Row keys. A row matches when its HHCNo equals the requested number, or when the requested id
	/// is non-zero and the row's HORID equals it.
	/// </summary>
	[NonSerialized]
	public static Array gBreedInfo_HHCNo = new Array();
	[NonSerialized]
	public static Array gBreedInfo_HORID = new Array();
	/// <summary>
	/// Ancestor name columns, fifteen per side, named by a path of F and M suffixes under Father or
	/// Mother. Together they give the 30 names the single-horse tree draws. PushBreedInfo appends
	/// to all of them together, so every column has the same length.
	/// </summary>
	[NonSerialized]
	public static Array gBreedInfo_Father = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_F = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_M = new Array();
	/// <summary>
	/// Seed ids for each position, unboxed as ints by the seed tab and by Draw_RedBox. An id of 0
	/// makes DrawBreedHorse fall back to the plain name. Name_Son_ID supplies the ids of the two
	/// chosen horses in scene 4.
	/// </summary>
	[NonSerialized]
	public static Array gBreedInfo_Name_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_F_Son_ID = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_M_Son_ID = new Array();
	/// <summary>
	/// Ability strings for each position, separated by '~'. DrawBreedAbility and Draw_AbilityDetail
	/// read them through PubF.getData2.
	/// </summary>
	[NonSerialized]
	public static Array gBreedInfo_Name_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_F_Ability = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_M_Ability = new Array();
	/// <summary>
	/// Breed points for each position. DrawBreedAbility prints a point line only when the value is
	/// non-zero.
	/// </summary>
	[NonSerialized]
	public static Array gBreedInfo_Name_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_F_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_F_M_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_F_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Father_M_M_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_F_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_F_M_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_F_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_F_BreedPoint = new Array();
	[NonSerialized]
	public static Array gBreedInfo_Mother_M_M_M_BreedPoint = new Array();
	/// <summary>
	/// Seed table kept as three parallel Arrays that PushBreedSeed appends to together.
	/// DrawBreedHorse indexes gBSD_Name by a seed id, optionally remapped through gBSD_Blood_BSD_ID
	/// first.
	/// </summary>
	[NonSerialized]
	public static Array gBSD_ID = new Array();
	[NonSerialized]
	public static Array gBSD_Name = new Array();
	[NonSerialized]
	public static Array gBSD_Blood_BSD_ID = new Array();
	/// <summary>
	/// Sized 31 so that indexes 1 to 30 match lArrNo; neither handler's loop reads slot 0.
	/// DrawBreedAbility rewrites a rectangle each time it draws that box, and gMDAbilityDetail
	/// holds the matching pressed states.
	/// </summary>
	[NonSerialized]
	public static Rect[] ButAbilityDetail = new Rect[31];
	[NonSerialized]
	public static bool[] gMDAbilityDetail = new bool[31];
	/// <summary>
	/// Hit rectangles written by the drawing methods and tested by MouseDown and MouseUp later in
	/// the same Draw_BreedInfo pass.
	/// </summary>
	[NonSerialized]
	public static Rect ButBreedHelp;
	[NonSerialized]
	public static Rect ButBreedHelpClose;
	[NonSerialized]
	public static Rect ButBreedInfoClose;
	[NonSerialized]
	public static Rect ButBreedSeries;
	[NonSerialized]
	public static Rect ButBreedSeed;
	[NonSerialized]
	public static Rect ButBreedAbility;
	[NonSerialized]
	public static Rect ButBornProcess;
	[NonSerialized]
	public static Rect ButBreedConfirmInputName;
	[NonSerialized]
	public static Rect ButBreedCloseInputName;
	/// <summary>
	/// Pressed states set in MouseDown and passed back into the button draw calls, so a button
	/// being held is drawn pressed.
	/// </summary>
	[NonSerialized]
	public static bool gMDBreedHelp;
	[NonSerialized]
	public static bool gMDBreedHelpClose;
	[NonSerialized]
	public static bool gMDBreedSeries;
	[NonSerialized]
	public static bool gMDBreedSeed;
	[NonSerialized]
	public static bool gMDBreedAbility;
	[NonSerialized]
	public static bool gMDBornProcess;
	[NonSerialized]
	public static bool gMDBreedConfirmInputName;
	/// <summary>
	/// Loaded by LoadPublicTexture and released by ClearPublicTexture. The blue and pink sets are
	/// nine-slice pieces named by row and column, from 1_1 at the top left to 3_3 at the bottom
	/// right, as Draw_Box places them.
	/// </summary>
	[NonSerialized]
	public static Texture2D TexBN_mating_bar_light_red;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_1_1;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_1_2;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_1_3;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_2_1;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_2_2;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_2_3;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_3_1;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_3_2;
	[NonSerialized]
	public static Texture2D Texbox_mating_blue_3_3;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_1_1;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_1_2;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_1_3;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_2_1;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_2_2;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_2_3;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_3_1;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_3_2;
	[NonSerialized]
	public static Texture2D Texbox_mating_pink_3_3;
	[NonSerialized]
	public static Texture2D TexUR_btn_detail;
	[NonSerialized]
	public static Vector3 gBreedinputnameVec = new Vector3(0, 0, 0);
	/// <summary>
	/// Text typed in the name overlay. Start_BreedInfo clears it, and PrepareBornProcess checks it
	/// before it sets the request flag.
	/// </summary>
	[NonSerialized]
	public static string gBreedInputHorseName = String.Empty;

	// Methods
	private static string CoerceString(object value)
	{
		// Array elements come back as object. Strings pass through unchanged, and any other value
		// goes through the Boo runtime coercion, so an element stored as a non-string still yields
		// text for DrawText.
		if (!(value is string))
		{
			value = RuntimeServices.Coerce(value, typeof(string));
		}
		return (string) value;
	}

	/// <summary>
	/// Short form for callers that have no scene-4 data. It forwards empty ability strings and zero
	/// breed points; in scene 4 those would be stored and drawn for the two chosen horses.
	/// </summary>
	public static void Start_BreedInfo(int lScene, int lHHCNo, string lName, int lHHCNo2, string lName2, long lHORID, long lHORID2)
	{
		BreedInfoF.Start_BreedInfo(lScene, lHHCNo, lName, lHHCNo2, lName2, lHORID, lHORID2, String.Empty, String.Empty, 0, 0);
	}

	/// <summary>
	/// Records the request, finds the row for each horse, and then either opens the window or, when
	/// a needed row is missing, starts the B12 network request and returns with the window still
	/// closed.
	/// </summary>
	public static void Start_BreedInfo(int lScene, int lHHCNo, string lName, int lHHCNo2, string lName2, long lHORID, long lHORID2, string lFatherAbility, string lMotherAbility, int lFatherBreedPoint, int lMotherBreedPoint)
	{
		int index;
		// Textures are loaded before any early return and loaded again just before the window is
		// shown. Both calls pass the current field, so the second call receives what the first one
		// loaded.
		BreedInfoF.LoadPublicTexture();
		BreedInfoF.gBreedInfo_Scene = lScene;
		BreedInfoF.gBreedInfo_HorseName = lName;
		BreedInfoF.gBreedInfo_FromHHCNo = lHHCNo;
		BreedInfoF.gBreedInfo_FromName = lName;
		BreedInfoF.gBreedInfo_FromHHCNo2 = lHHCNo2;
		BreedInfoF.gBreedInfo_FromName2 = lName2;
		BreedInfoF.gBreedInfo_FromHORID = lHORID;
		BreedInfoF.gBreedInfo_FromHORID2 = lHORID2;
		// Both selections are reset to 0, so a failed search cannot reuse a row found by an
		// earlier call.
		BreedInfoF.gBreedInfo_SelectArrNo = 0;
		BreedInfoF.gBreedInfo_SelectArrNo2 = 0;
		BreedInfoF.gBreedInputHorseName = String.Empty;
		// Linear scan from row 1. Each row is tested on the horse number first and then on the id,
		// and the first match wins. Example: with three rows where row 2's HHCNo equals the
		// requested number, SelectArrNo becomes 2 and the loop stops; with no match it stays 0.
		for (index = 1; index < BreedInfoF.gBreedInfo_HHCNo.length; index++)
		{
			if (RuntimeServices.EqualityOperator(BreedInfoF.gBreedInfo_FromHHCNo, BreedInfoF.gBreedInfo_HHCNo[index]))
			{
				BreedInfoF.gBreedInfo_SelectArrNo = index;
				Debug.Log(RuntimeServices.op_Addition("gBreedInfo_SelectArrNo=", BreedInfoF.gBreedInfo_SelectArrNo.ToString()));
				break;
			}
			// The id test runs only when the requested id, cast to int, is non-zero. A zero id
			// therefore cannot match the 0 that PushBreedInfo stores in rows not yet filled.
			if ((((int) BreedInfoF.gBreedInfo_FromHORID) != 0) && RuntimeServices.EqualityOperator(BreedInfoF.gBreedInfo_FromHORID, BreedInfoF.gBreedInfo_HORID[index]))
			{
				BreedInfoF.gBreedInfo_SelectArrNo = index;
				Debug.Log(RuntimeServices.op_Addition("gBreedInfo_SelectArrNo=", BreedInfoF.gBreedInfo_SelectArrNo.ToString()));
				break;
			}
		}
		// These values are stored only in scene 4. Other scenes leave the earlier values in place,
		// and nothing draws them there.
		if (BreedInfoF.gBreedInfo_Scene == 4)
		{
			// Scene 4 repeats the same search for the second horse. It then keeps the four
			// passed-in values that the two-horse layout shows in its first column.
			for (index = 1; index < BreedInfoF.gBreedInfo_HHCNo.length; index++)
			{
				if (RuntimeServices.EqualityOperator(BreedInfoF.gBreedInfo_FromHHCNo2, BreedInfoF.gBreedInfo_HHCNo[index]))
				{
					BreedInfoF.gBreedInfo_SelectArrNo2 = index;
					Debug.Log(RuntimeServices.op_Addition("gBreedInfo_SelectArrNo2=", BreedInfoF.gBreedInfo_SelectArrNo2.ToString()));
					break;
				}
				if ((((int) BreedInfoF.gBreedInfo_FromHORID2) != 0) && RuntimeServices.EqualityOperator(BreedInfoF.gBreedInfo_FromHORID2, BreedInfoF.gBreedInfo_HORID[index]))
				{
					BreedInfoF.gBreedInfo_SelectArrNo2 = index;
					Debug.Log(RuntimeServices.op_Addition("gBreedInfo_SelectArrNo2=", BreedInfoF.gBreedInfo_SelectArrNo2.ToString()));
					break;
				}
			}
			BreedInfoF.gBreedInfo_FatherAbility = lFatherAbility;
			BreedInfoF.gBreedInfo_MotherAbility = lMotherAbility;
			BreedInfoF.gBreedInfo_FatherBreedPoint = lFatherBreedPoint;
			BreedInfoF.gBreedInfo_MotherBreedPoint = lMotherBreedPoint;
		}
		// Any missing row leads to PrepareBreedInfo, which only raises the network flag. Scene 4
		// needs both rows; other scenes need only the first.
		if (BreedInfoF.gBreedInfo_Scene == 4)
		{
			if ((BreedInfoF.gBreedInfo_SelectArrNo == 0) || (BreedInfoF.gBreedInfo_SelectArrNo2 == 0))
			{
				BreedInfoF.PrepareBreedInfo();
				Debug.Log("PrepareBreedInfo2");
				return;
			}
		}
		else if (BreedInfoF.gBreedInfo_SelectArrNo == 0)
		{
			BreedInfoF.PrepareBreedInfo();
			Debug.Log("PrepareBreedInfo");
			return;
		}
		// Reached only when every needed row was found. Clearing gCloseBreedInfo stops a close
		// left over from an earlier session from hiding the window on its first draw.
		BreedInfoF.LoadPublicTexture();
		BreedInfoF.gCloseBreedInfo = false;
		BreedInfoF.gShowBreedInfo = true;
	}

	/// <summary>
	/// Entry point for each frame. When gShowBreedInfo is set, it draws the frame, tabs, tree and
	/// any overlay, then handles input, then applies a pending close. When the flag is false it
	/// draws nothing.
	/// </summary>
	public static void Draw_BreedInfo(float lTimeElapsed)
	{
		if (BreedInfoF.gShowBreedInfo == true)
		{
			int top;
			int left;
			DrawF.Draw_Dark_BG();
			// Draw_NewBox returns the box origin in x,y and the close-button corner in z,w. Every
			// layout offset below is relative to x,y.
			Vector4 box = DrawF.Draw_NewBox(2, 0x410, 660, true);
			// The close rectangle is 46 x 46 (0x2e) and sits at the corner point the box returns.
			BreedInfoF.ButBreedInfoClose = PubF.ARect(((int) box.z), ((int) box.w), 0x2e, 0x2e);
			DrawF.Draw_New_Separate(1, ((int) (box.x - 6)), ((int) (box.y + 60)), 0x41c, false);
			// The last argument marks the tab for the current gBreedInfo_Screen as selected. The
			// three labels are drawn over the same rectangles afterwards, so their text sits on
			// the buttons.
			BreedInfoF.ButBreedSeries = DrawF.Draw_NewButtonDown(1, ((int) (box.x + 400)), ((int) (box.y + 10)), 180, BreedInfoF.gMDBreedSeries, false, BreedInfoF.gBreedInfo_Screen == 1);
			BreedInfoF.ButBreedSeed = DrawF.Draw_NewButtonDown(2, ((int) (box.x + 600)), ((int) (box.y + 10)), 180, BreedInfoF.gMDBreedSeed, false, BreedInfoF.gBreedInfo_Screen == 2);
			BreedInfoF.ButBreedAbility = DrawF.Draw_NewButtonDown(5, ((int) (box.x + 800)), ((int) (box.y + 10)), 180, BreedInfoF.gMDBreedAbility, false, BreedInfoF.gBreedInfo_Screen == 3);
			DrawF.DrawText(TxtF.Breed_FM, ((int) (box.x + 400)), ((int) (box.y + 10)), 180, 0x32, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
			DrawF.DrawText(TxtF.Breed_Series, ((int) (box.x + 600)), ((int) (box.y + 10)), 180, 0x32, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
			DrawF.DrawText(TxtF.Breed_Ability, ((int) (box.x + 800)), ((int) (box.y + 10)), 180, 0x32, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
			// Two-horse layout. Column one holds the two chosen horses (box types 1 and 5). Each
			// later column shows the next ancestors of both horses, with the rows from SelectArrNo
			// above those from SelectArrNo2.
			if (BreedInfoF.gBreedInfo_Scene == 4)
			{
				// Drawn only in scene 4, which matches the scene check MouseUp makes before acting
				// on this button.
				BreedInfoF.ButBornProcess = DrawF.Draw_NewButtonDown(9, ((int) (box.x + 20)), ((int) (box.y + 10)), 200, BreedInfoF.gMDBornProcess, false, false);
				DrawF.DrawText(TxtF.Breed_ConfirmBorn1, ((int) (box.x + 20)), ((int) (box.y + 10)), 200, 0x32, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
				// The columns sit at x offsets 0, 250, 500 and 750, with box heights 280, 140, 70
				// and 35, so every column stacks to 560 px. Example: the 16 boxes of column four
				// start at top + 0, 35, 70 and 105 (0x69), and so on up to top + 525 (0x20d).
				left = ((int) (box.x + 20));
				top = ((int) (box.y + 80));
				// The chosen horses take their name, ability and breed point from
				// Start_BreedInfo's arguments, but their seed ids come from Name_Son_ID. The last
				// argument, 1 to 30, is the box's slot in ButAbilityDetail and in
				// Draw_AbilityDetail's abilityTexts.
				BreedInfoF.DrawBreedHorse(1, left, top, BreedInfoF.gBreedInfo_FromName, RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Name_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.gBreedInfo_FatherAbility, BreedInfoF.gBreedInfo_FatherBreedPoint, 1);
				BreedInfoF.DrawBreedHorse(5, left, top + 280, BreedInfoF.gBreedInfo_FromName2, RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Name_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.gBreedInfo_MotherAbility, BreedInfoF.gBreedInfo_MotherBreedPoint, 2);
				// From here on, each box reads the same row from four parallel Arrays (name, seed
				// id, ability, breed point). Names and abilities are converted with CoerceString,
				// and ids and points with UnboxInt32.
				BreedInfoF.DrawBreedHorse(2, left + 250, top, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 3);
				BreedInfoF.DrawBreedHorse(6, left + 250, top + 140, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 4);
				BreedInfoF.DrawBreedHorse(2, left + 250, top + 280, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 5);
				BreedInfoF.DrawBreedHorse(6, left + 250, top + 420, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 6);
				BreedInfoF.DrawBreedHorse(3, left + 500, top, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 7);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 70, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 8);
				BreedInfoF.DrawBreedHorse(3, left + 500, top + 140, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 9);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 210, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 10);
				BreedInfoF.DrawBreedHorse(3, left + 500, top + 280, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 11);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 350, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 12);
				BreedInfoF.DrawBreedHorse(3, left + 500, top + 420, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 13);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 490, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 14);
				BreedInfoF.DrawBreedHorse(4, left + 750, top, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 15);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 35, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x10);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 70, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x11);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x69, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x12);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 140, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x13);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0xaf, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 20);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 210, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x15);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 245, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x16);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 280, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 0x17);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x13b, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 0x18);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 350, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 0x19);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 385, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 0x1a);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 420, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 0x1b);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x1c7, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 0x1c);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 490, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 0x1d);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x20d, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo2]), 30);
				// The red bars cover column three. In this layout its eight 70 px boxes hold the F
				// and M entries under each chosen horse's Father and Mother, and Draw_RedBox
				// receives their seed ids in top-to-bottom order.
				BreedInfoF.Draw_RedBox(left, top, RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo2]));
			}
			else
			{
				// Single-horse layout. The header shows the horse name, and the tree reaches one
				// generation deeper than in scene 4, ending with the F_F_F to M_M_M columns.
				DrawF.Draw_NewBar(10, ((int) (box.x + 20)), ((int) (box.y + 15)), 100, 40, String.Empty, 4, false);
				DrawF.DrawText(TxtF.Horse_Name, ((int) (box.x + 20)), ((int) (box.y + 15)), 100, 40, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
				DrawF.DrawText(BreedInfoF.gBreedInfo_HorseName, ((int) (box.x + 130)), ((int) (box.y + 15)), 430, 40, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 3);
				left = ((int) (box.x + 20));
				top = ((int) (box.y + 80));
				// Blue types 1 to 4 go to Father and every name ending in F; pink types 5 to 8 go
				// to Mother and every name ending in M. The type number also sets the box height
				// for its column.
				BreedInfoF.DrawBreedHorse(1, left, top, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 1);
				BreedInfoF.DrawBreedHorse(5, left, top + 280, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 2);
				BreedInfoF.DrawBreedHorse(2, left + 250, top, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 3);
				BreedInfoF.DrawBreedHorse(6, left + 250, top + 140, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 4);
				BreedInfoF.DrawBreedHorse(2, left + 250, top + 280, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 5);
				BreedInfoF.DrawBreedHorse(6, left + 250, top + 420, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 6);
				BreedInfoF.DrawBreedHorse(3, left + 500, top, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 7);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 70, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 8);
				BreedInfoF.DrawBreedHorse(3, left + 500, top + 140, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 9);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 210, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 10);
				BreedInfoF.DrawBreedHorse(3, left + 500, top + 280, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 11);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 350, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 12);
				BreedInfoF.DrawBreedHorse(3, left + 500, top + 420, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 13);
				BreedInfoF.DrawBreedHorse(7, left + 500, top + 490, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 14);
				BreedInfoF.DrawBreedHorse(4, left + 750, top, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 15);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 35, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x10);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 70, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x11);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x69, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x12);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 140, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x13);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0xaf, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 20);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 210, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x15);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 245, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x16);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 280, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x17);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x13b, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x18);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 350, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x19);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 385, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x1a);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 420, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x1b);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x1c7, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x1c);
				BreedInfoF.DrawBreedHorse(4, left + 750, top + 490, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_F[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_F_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 0x1d);
				BreedInfoF.DrawBreedHorse(8, left + 750, top + 0x20d, BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_M[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_M_BreedPoint[BreedInfoF.gBreedInfo_SelectArrNo]), 30);
				// Column three here holds the eight entries Father_F_F through Mother_M_M, and
				// their seed ids go to Draw_RedBox in drawing order.
				BreedInfoF.Draw_RedBox(left, top, RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Father_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_F_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_F_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]), RuntimeServices.UnboxInt32(BreedInfoF.gBreedInfo_Mother_M_M_Son_ID[BreedInfoF.gBreedInfo_SelectArrNo]));
			}
			// Overlays are drawn after the tree so they cover it. Only one is drawn per frame, and
			// the ability panel wins when both flags are set.
			if (BreedInfoF.gBreedInfo_AbilityDetail != 0)
			{
				BreedInfoF.Draw_AbilityDetail();
			}
			else if (BreedInfoF.gBreedInfo_InputName == true)
			{
				BreedInfoF.Draw_InputName();
			}
			// Input is skipped while a network request runs or a message box is open, so clicks
			// cannot act on the tree behind them. MouseDown and MouseUp read the rectangles that
			// the drawing above has just written.
			if ((NetProcessF.gNetProcessStart != true) && (MsgBoxF.gShowMsgBox != true))
			{
				BreedInfoF.MouseMove();
				BreedInfoF.MouseDown();
				BreedInfoF.MouseUp();
			}
			// The close is applied after input, so a close click takes effect in the same frame.
			// Textures are unloaded only here, after the last draw call that uses them.
			if (BreedInfoF.gCloseBreedInfo == true)
			{
				BreedInfoF.gShowBreedInfo = false;
				BreedInfoF.ClearPublicTexture();
			}
		}
	}

	/// <summary>
	/// Nine-slice box: 20 px corners are drawn at their natural size, the edges are stretched along
	/// one axis and the centre along both. Type 1 uses the blue set and any other value the pink
	/// set. Example: 250 x 140 at (10, 20) puts the corners at x 10 and 240 and at y 20 and 140,
	/// with a 210 x 100 centre at (30, 40).
	/// </summary>
	public static void Draw_Box(int lType, int lLeft, int lTop, int lWidth, int lHeight)
	{
		if (lType == 1)
		{
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_1_1, lLeft, lTop);
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_1_2, (lLeft + 20), lTop, (lWidth - 40), BreedInfoF.Texbox_mating_blue_1_2.height);
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_1_3, lLeft + (lWidth - 20), lTop);
			// The side edges keep their texture width and stretch to lHeight - 40. The top and
			// bottom edges keep their texture height and stretch to lWidth - 40.
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_2_1, lLeft, (lTop + 20), BreedInfoF.Texbox_mating_blue_2_1.width, (lHeight - 40));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_2_2, (lLeft + 20), (lTop + 20), (lWidth - 40), (lHeight - 40));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_2_3, lLeft + (lWidth - 20), (lTop + 20), BreedInfoF.Texbox_mating_blue_2_3.width, (lHeight - 40));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_3_1, lLeft, lTop + (lHeight - 20));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_3_2, (lLeft + 20), lTop + (lHeight - 20), (lWidth - 40), BreedInfoF.Texbox_mating_blue_3_2.height);
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_blue_3_3, lLeft + (lWidth - 20), lTop + (lHeight - 20));
		}
		else
		{
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_1_1, lLeft, lTop);
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_1_2, (lLeft + 20), lTop, (lWidth - 40), BreedInfoF.Texbox_mating_pink_1_2.height);
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_1_3, lLeft + (lWidth - 20), lTop);
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_2_1, lLeft, (lTop + 20), BreedInfoF.Texbox_mating_pink_2_1.width, (lHeight - 40));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_2_2, (lLeft + 20), (lTop + 20), (lWidth - 40), (lHeight - 40));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_2_3, lLeft + (lWidth - 20), (lTop + 20), BreedInfoF.Texbox_mating_pink_2_3.width, (lHeight - 40));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_3_1, lLeft, lTop + (lHeight - 20));
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_3_2, (lLeft + 20), lTop + (lHeight - 20), (lWidth - 40), BreedInfoF.Texbox_mating_pink_3_2.height);
			DrawF.DrawSimpleTexture(BreedInfoF.Texbox_mating_pink_3_3, lLeft + (lWidth - 20), lTop + (lHeight - 20));
		}
	}

	/// <summary>
	/// Draws one node of the tree. It picks the box size from lBoxType, the colour from whether the
	/// type is 1-4 or 5-8, and then the content for the current tab.
	/// </summary>
	public static void DrawBreedHorse(int lBoxType, int lLeft, int lTop, string lBreedInfo, int lBreedInfoSonID, string lAbility, int lBreedPoint, int lArrNo)
	{
		int width = 0;
		int height = 0;
		// Heights of 280, 140, 70 and 35 halve from column to column, so 2, 4, 8 and 16 boxes each
		// fill 560 px.
		if ((lBoxType == 1) || (lBoxType == 5))
		{
			width = 250;
			height = 280;
		}
		else if ((lBoxType == 2) || (lBoxType == 6))
		{
			width = 250;
			height = 140;
		}
		else if ((lBoxType == 3) || (lBoxType == 7))
		{
			width = 250;
			height = 70;
		}
		else if ((lBoxType == 4) || (lBoxType == 8))
		{
			width = 250;
			height = 0x23;
		}
		if ((lBoxType >= 1) && (lBoxType <= 4))
		{
			BreedInfoF.Draw_Box(1, lLeft, lTop, width, height);
		}
		else
		{
			BreedInfoF.Draw_Box(2, lLeft, lTop, width, height);
		}
		// Tab 1 draws the name in black, 8 px in from the box's left edge, across the full box
		// area. Tab 2 draws seed names in red, and tab 3 hands off to DrawBreedAbility.
		if (BreedInfoF.gBreedInfo_Screen == 1)
		{
			DrawF.DrawText(lBreedInfo, (lLeft + 8), lTop, width, height, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 3);
		}
		else if (BreedInfoF.gBreedInfo_Screen == 2)
		{
			// A seed id of 0 falls back to the ancestor's own name. Otherwise the name comes from
			// gBSD_Name, using the id directly, or the entry it maps to in gBSD_Blood_BSD_ID when
			// gBreedInfo_Blood is set. Example: id 5 with Blood false shows gBSD_Name[5]; with
			// Blood true and gBSD_Blood_BSD_ID[5] = 2, it shows gBSD_Name[2].
			if (lBreedInfoSonID == 0)
			{
				DrawF.DrawText(lBreedInfo, (lLeft + 8), lTop, width, height, new Vector3(0.9f, 0.9f, 0f), Color.red, PubF.gDefaultColor, 3);
			}
			else if (BreedInfoF.gBreedInfo_Blood == true)
			{
				DrawF.DrawText(BreedInfoF.CoerceString(BreedInfoF.gBSD_Name[RuntimeServices.UnboxInt32(BreedInfoF.gBSD_Blood_BSD_ID[lBreedInfoSonID])]), (lLeft + 8), lTop, width, height, new Vector3(0.9f, 0.9f, 0f), Color.red, PubF.gDefaultColor, 3);
			}
			else
			{
				DrawF.DrawText(BreedInfoF.CoerceString(BreedInfoF.gBSD_Name[lBreedInfoSonID]), (lLeft + 8), lTop, width, height, new Vector3(0.9f, 0.9f, 0f), Color.red, PubF.gDefaultColor, 3);
			}
		}
		else if (BreedInfoF.gBreedInfo_Screen == 3)
		{
			// The box type, position, size and slot are passed through, so the detail button lands
			// on this box and is stored under this box's slot.
			BreedInfoF.DrawBreedAbility(lBoxType, lAbility, lBreedPoint, lLeft, lTop, width, height, lArrNo);
		}
	}

	/// <summary>
	/// Highlights column three on the seed tab. Each of the eight ids gets a bar unless an earlier
	/// slot with the same id already has one, so a repeated id is marked only at its first
	/// position. Example: ids 7, 9, 7, 3, 9, 9, 4, 7 give bars in rows 1, 2, 4 and 7. An id of 0
	/// takes part like any other value.
	/// </summary>
	public static void Draw_RedBox(int lLeft, int lTop, int lID1, int lID2, int lID3, int lID4, int lID5, int lID6, int lID7, int lID8)
	{
		if (BreedInfoF.gBreedInfo_Screen == 2)
		{
			// Slots 1 to 8 are used so that each index equals the row number in the y formula
			// below.
			int[] ids = new int[9];
			bool[] drawn = new bool[9];
			ids[1] = lID1;
			ids[2] = lID2;
			ids[3] = lID3;
			ids[4] = lID4;
			ids[5] = lID5;
			ids[6] = lID6;
			ids[7] = lID7;
			ids[8] = lID8;
			for (int index = 1; index < ids.Length; index++)
			{
				drawn[index] = false;
			}
			for (int index = 1; index < ids.Length; index++)
			{
				bool unique = true;
				for (int other = 1; other < ids.Length; other++)
				{
					if (((index != other) && (ids[index] == ids[other])) && (drawn[other] == true))
					{
						unique = false;
						break;
					}
				}
				if (unique == true)
				{
					drawn[index] = true;
					// Row n's bar sits at top + 20 + (n - 1) * 70, inside the n-th 70 px box of
					// column three at x + 500. For example, row 3 lands at top + 160.
					DrawF.DrawSimpleTexture(BreedInfoF.TexBN_mating_bar_light_red, (lLeft + 500), (lTop + (20 + ((index - 1) * 70))), 250, BreedInfoF.TexBN_mating_bar_light_red.height);
				}
			}
		}
	}

	/// <summary>
	/// Content of one box on the ability tab. It registers the box's detail button in
	/// ButAbilityDetail[lArrNo] near the box's top right and prints the breed point line when the
	/// point is non-zero.
	/// </summary>
	public static void DrawBreedAbility(int lBoxType, string lAbility, int lBreedPoint, int lLeft, int lTop, int lWidth, int lHeight, int lArrNo)
	{
		int[] abilities = new int[13];
		int index = 0;
		int textLeft = 0;
		// This is the only place a detail rectangle is written. A slot's rectangle is therefore
		// current only after that box has been drawn on the ability tab.
		BreedInfoF.ButAbilityDetail[lArrNo] = DrawF.DrawButtonDown(BreedInfoF.TexUR_btn_detail, (((lLeft + 0xfd) - BreedInfoF.TexUR_btn_detail.width)), (lTop - 1), 0x23, 0x23, BreedInfoF.gMDAbilityDetail[lArrNo]);
		Array values = PubF.getData2(lAbility, "~");
		abilities[1] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[2] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[3] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[4] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[5] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[6] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[7] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[8] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[9] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[10] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[11] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[12] = (int) PubF.ArrayNum(values, index);
		index++;
		textLeft = (lLeft + 10);
		// Example: a point of 12 prints TxtF.Breed_BornRate followed by " +12%". A point of 0
		// prints nothing.
		if (lBreedPoint != 0)
		{
			DrawF.DrawText(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(TxtF.Breed_BornRate, " +"), PubF.CStr(lBreedPoint)), "%"), textLeft, (lTop - 2), 250, 40, new Vector3(0.8f, 0.8f, 0f), new Color(0.1f, 0.1f, 0.1f), PubF.gDefaultColor, 3);
		}
	}

	/// <summary>
	/// Draws the ability panel for the box chosen by gBreedInfo_AbilityDetail. abilityTexts is
	/// filled in the same 1-30 order as the lArrNo values Draw_BreedInfo uses for the current
	/// scene, so the clicked slot and the string shown belong to the same box. The chosen string is
	/// split on '~', and its first twelve values become the rows.
	/// </summary>
	public static void Draw_AbilityDetail()
	{
		int[] abilities = new int[13];
		int index = 0;
		string[] abilityTexts = new string[31];
		// Scene 4 uses the passed-in strings for slots 1 and 2 and reads the rest from both rows.
		// Other scenes read every slot from SelectArrNo and reach one generation deeper.
		if (BreedInfoF.gBreedInfo_Scene == 4)
		{
			abilityTexts[1] = BreedInfoF.gBreedInfo_FatherAbility;
			abilityTexts[2] = BreedInfoF.gBreedInfo_MotherAbility;
			abilityTexts[3] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[4] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[5] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[6] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[7] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[8] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[9] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[10] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[11] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[12] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[13] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[14] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[15] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x10] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x11] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x12] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x13] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[20] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x15] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x16] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x17] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[0x18] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[0x19] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[0x1a] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[0x1b] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[0x1c] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[0x1d] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
			abilityTexts[0x1e] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo2]);
		}
		else
		{
			abilityTexts[1] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[2] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[3] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[4] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[5] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[6] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[7] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[8] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[9] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[10] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[11] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[12] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[13] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[14] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[15] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x10] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x11] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x12] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_F_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x13] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[20] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x15] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x16] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Father_M_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x17] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x18] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x19] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x1a] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_F_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x1b] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x1c] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_F_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x1d] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_F_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
			abilityTexts[0x1e] = BreedInfoF.CoerceString(BreedInfoF.gBreedInfo_Mother_M_M_M_Ability[BreedInfoF.gBreedInfo_SelectArrNo]);
		}
		// Positions 0 to 11 are read with PubF.ArrayNum into abilities[1] to abilities[12]. What a
		// shorter list yields at the missing positions is up to PubF.ArrayNum.
		Array values = PubF.getData2(abilityTexts[BreedInfoF.gBreedInfo_AbilityDetail], "~");
		abilities[1] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[2] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[3] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[4] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[5] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[6] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[7] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[8] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[9] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[10] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[11] = (int) PubF.ArrayNum(values, index);
		index++;
		abilities[12] = (int) PubF.ArrayNum(values, index);
		index++;
		// The panel has a fixed screen position (370, 70) rather than one relative to the main
		// box. Its close rectangle, ButBreedHelpClose, is the only button MouseUp tests while this
		// panel is open.
		int left = 370;
		int top = 70;
		DrawF.DrawSimpleTexture(PubF.TexMA_box_leather_bg, left, top, 0x252, 0x23f);
		// The close texture and its 46 x 46 rectangle share the fixed point (937, 50).
		DrawF.DrawSimpleTexture(PubF.TexMA_btn_no_w46_box_leather, 0x3a9, 50);
		BreedInfoF.ButBreedHelpClose = PubF.ARect(0x3a9, 50, 0x2e, 0x2e);
		DrawF.DrawText(TxtF.Breed_Ability, left, (top + 15), 0x252, 40, new Vector3(1f, 1f, 0f), Color.black, PubF.gDefaultColor, 4);
		// Rows start at 70 + 73 = 143 and step by 40, so row 12 sits at 583 and the last separator
		// at 622.
		top += 0x49;
		left = 0x182;
		// The two vertical lines are 480 px long, exactly twelve 40 px rows.
		PubF.Draw_Line(2, (left + 100), top, 480, false);
		PubF.Draw_Line(2, (left + 190), top, 480, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Speed, abilities[1], left, top, false);
		// Speed uses bar type 1 and power uses type 2. Every later row uses type 3, which selects
		// a different fill texture in Draw_SpeedPowerBar.
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 1, abilities[1], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Power, abilities[2], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 2, abilities[2], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Green, abilities[3], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[3], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Dirt, abilities[4], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[4], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Rain, abilities[5], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[5], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Starting, abilities[6], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[6], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Control, abilities[7], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[7], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_TurnRound, abilities[8], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[8], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Heart, abilities[9], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[9], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Oblique, abilities[10], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[10], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_Clockwise, abilities[11], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[11], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
		BreedInfoF.Draw_Ability(TxtF.Horse_CounterClock, abilities[12], left, top, false);
		BreedInfoF.Draw_SpeedPowerBar((left + 218), top, 3, abilities[12], false);
		left = 0x182;
		top += 40;
		PubF.Draw_Line(1, left, (top - 1), 0x229, false);
	}

	/// <summary>
	/// Draws one row's label and its ability icon. The icon sits 110 px right of the label when not
	/// scrolling and 100 px when scrolling. The scroll flag also chooses DrawTextScroll and is
	/// passed on to the texture draw.
	/// </summary>
	public static void Draw_Ability(string lTitle, int lAbility, int lLeft, int lTop, bool lScroll)
	{
		int offset = 100;
		if (!lScroll)
		{
			offset = 110;
		}
		if (lScroll == true)
		{
			DrawF.DrawTextScroll(lTitle, lLeft, lTop, 100, 40, 0, 0x18, Color.black, PubF.gDefaultColor, 4, false);
		}
		else
		{
			DrawF.DrawText(lTitle, lLeft, (lTop + 3), 100, 0x23, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
		}
		// PubF.getAbilityTex picks the icon from the ability value. The icon is raised 3 px so it
		// lines up with the label, which is drawn 3 px lower.
		DrawF.DrawSimpleTexture(PubF.getAbilityTex(lAbility, 1), (lLeft + offset), (lTop - 3), lScroll);
	}

	/// <summary>
	/// The bar is 306 px wide: a 10 px left cap, a 286 px body at +10 and a 10 px right cap at +296
	/// (0x128). Twenty dimmed 2 px ticks are drawn every 15 px starting at +3. A fill of lFlag * 3
	/// px starts at +3 in the texture chosen by lType 1-4; a zero width or any other type draws no
	/// fill.
	/// </summary>
	public static void Draw_SpeedPowerBar(int lLeft, int lTop, int lType, int lFlag, bool lScroll)
	{
		int barWidth = 0;
		// Example: lFlag 40 gives a 120 px fill ending at +123, and lFlag 95 gives 285 px ending
		// at +288, the same x as the last tick.
		barWidth = lFlag * 3;
		DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar_1, lLeft, (lTop + 5), 10, 0x20, lScroll);
		DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar_2, (lLeft + 10), (lTop + 5), 0x11e, 0x20, lScroll);
		DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar_3, (lLeft + 0x128), (lTop + 5), 10, 0x20, lScroll);
		// GUI.color tints everything drawn after it, so it is set back to PubF.gDefaultColor right
		// after the ticks. Without that, the fill and the rest of the frame would be drawn dimmed.
		GUI.color = new Color(0.6f, 0.6f, 0.6f);
		for (int index = 1; index <= 20; index++)
		{
			// The ticks land at +3, +18 and so on up to +288 for indexes 1 to 20.
			DrawF.DrawSimpleTexture(PubF.Texbox_4_body_2, (lLeft + 3) + ((index - 1) * 15), (lTop + 6), 2, 30, lScroll);
		}
		GUI.color = PubF.gDefaultColor;
		if (lType == 1)
		{
			if (barWidth != 0)
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar1_2, (lLeft + 3), (lTop + 7), barWidth, 0x1c, lScroll);
			}
		}
		else if (lType == 2)
		{
			if (barWidth != 0)
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar2_2, (lLeft + 3), (lTop + 7), barWidth, 0x1c, lScroll);
			}
		}
		else if (lType == 3)
		{
			if (barWidth != 0)
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar3_2, (lLeft + 3), (lTop + 7), barWidth, 0x1c, lScroll);
			}
		}
		else if ((lType == 4) && (barWidth != 0))
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar4_2, (lLeft + 3), (lTop + 7), barWidth, 0x1c, lScroll);
		}
	}

	/// <summary>
	/// Name-entry overlay drawn on its own dark background over the main window. Draw_NewBox again
	/// gives the origin in x,y and the close-button corner in z,w, as in Draw_BreedInfo.
	/// </summary>
	public static void Draw_InputName()
	{
		DrawF.Draw_Dark_BG();
		Vector4 box = DrawF.Draw_NewBox(3, 340, 100, 600, 200, true);
		BreedInfoF.ButBreedCloseInputName = PubF.ARect(((int) box.z), ((int) box.w), 0x2e, 0x2e);
		PubF.Draw_New_HeaderDetail(2, ((int) (box.x + 30)), ((int) (box.y + 60)), 200, 330, false);
		DrawF.DrawText(TxtF.Horse_InputName, ((int) (box.x + 30)), ((int) (box.y + 60)), 200, 0x2e, new Vector3(1f, 1f, 0f), Color.white, PubF.gDefaultColor, 4);
		// The value DrawF.InputText returns replaces gBreedInputHorseName every frame, which is
		// how typed text carries over from one frame to the next.
		BreedInfoF.gBreedInputHorseName = DrawF.InputText(BreedInfoF.gBreedInputHorseName, ((int) (box.x + 240)), ((int) (box.y + 60)), 270, 0x2e, new Vector3(1f, 1f, 0f), 30, Color.black, PubF.gDefaultColor, 3, false);
		// MouseUp tests this confirm rectangle to start PrepareBornProcess.
		BreedInfoF.ButBreedConfirmInputName = DrawF.DrawButtonDown(PubF.TexPT_btn_yes, ((int) (box.x + 490)), ((int) (box.y + 130)), BreedInfoF.gMDBreedConfirmInputName);
	}

	/// <summary>
	/// Handles a release. The open overlay decides which buttons can act: the name overlay first,
	/// then the ability panel, then the main window. Within each group, the isPress latch lets only
	/// the first matching button act.
	/// </summary>
	public static void MouseUp()
	{
		if (BreedInfoF.gShowBreedInfo == true)
		{
			// isPress is cleared before the checks, so a latch left by an earlier release does not
			// block this one.
			BreedInfoF.lPressPos = ControlF.MouseUpEvent();
			BreedInfoF.isPress = false;
			// In the name overlay, confirm runs PrepareBornProcess, which either raises the C04
			// request or shows a message. Close only hides the overlay and keeps the typed text.
			if (BreedInfoF.gBreedInfo_InputName == true)
			{
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedConfirmInputName, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.PrepareBornProcess();
					// Confirm plays the close sound whether or not the checks pass. Nothing here
					// clears gBreedInfo_InputName, so the overlay stays open after confirming.
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedCloseInputName, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.gBreedInfo_InputName = false;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
			}
			else if (BreedInfoF.gBreedInfo_AbilityDetail != 0)
			{
				// While the panel is open, only its close button can act, and setting
				// gBreedInfo_AbilityDetail to 0 hides it.
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedHelpClose, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.gBreedInfo_AbilityDetail = 0;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
			}
			else
			{
				// Close only sets gCloseBreedInfo. Draw_BreedInfo hides the window and unloads the
				// textures right after this handler returns.
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedInfoClose, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.gCloseBreedInfo = true;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
				// The three tab buttons set gBreedInfo_Screen to 1, 2 or 3, and the tree is
				// redrawn with the new tab on the next frame.
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedSeries, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.gBreedInfo_Screen = 1;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedSeed, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.gBreedInfo_Screen = 2;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedAbility, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.gBreedInfo_Screen = 3;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
				if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBreedHelp, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					BreedInfoF.gBreedInfo_AbilityDetail = 0;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
				// Detail buttons count only on the ability tab, because their rectangles are
				// refreshed only while that tab is drawn. Scanning slots 1 to 30, the first
				// rectangle that contains the release chooses the panel to open.
				if ((BreedInfoF.gBreedInfo_Screen == 3) && (BreedInfoF.isPress == false))
				{
					for (int index = 1; index < BreedInfoF.ButAbilityDetail.Length; index++)
					{
						if (ControlF.isMouseUp(BreedInfoF.ButAbilityDetail[index], BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true)
						{
							BreedInfoF.gBreedInfo_AbilityDetail = index;
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							BreedInfoF.isPress = true;
							break;
						}
					}
				}
				// Born-process button, scene 4 only. It checks, in order, that the father's and
				// then the mother's BreedF.gBHO_BornFlag entry equals 100, and that PubF.gHorse is
				// below PubF.gMaxHorse. The first failing check shows its message, and the name
				// overlay opens only when all three pass. The click sound plays either way.
				if ((BreedInfoF.gBreedInfo_Scene == 4) && (BreedInfoF.isPress == false) && (ControlF.isMouseUp(BreedInfoF.ButBornProcess, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
				{
					if (!RuntimeServices.EqualityOperator(BreedF.gBHO_BornFlag[BreedF.gBorn_Father_ArrNo], 100))
					{
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_FatherNot100"), 1);
					}
					else if (!RuntimeServices.EqualityOperator(BreedF.gBHO_BornFlag[BreedF.gBorn_Mother_ArrNo], 100))
					{
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_MotherNot100"), 1);
					}
					else if (PubF.gHorse >= PubF.gMaxHorse)
					{
						MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_Full", PubF.CStr(PubF.gMaxHorse)), 1);
					}
					else
					{
						// Opening the overlay does not clear gBreedInputHorseName, so text typed
						// in an earlier attempt in the same session is still there.
						BreedInfoF.gBreedInfo_InputName = true;
					}
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					BreedInfoF.isPress = true;
				}
			}
		}
		// If no button above took the release, a release inside PubF.ButWater starts the water
		// effect at the release point with an interval of 250.
		if ((BreedInfoF.isPress == false) && (ControlF.isMouseUp(PubF.ButWater, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y) == true))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int) BreedInfoF.lPressPos.x;
			PubF.gWaterTop = (int) BreedInfoF.lPressPos.y;
			BreedInfoF.isPress = true;
		}
	}

	/// <summary>
	/// Updates the pressed-state flags so buttons draw pressed while held. The name overlay tracks
	/// only its confirm button, and nothing is tracked while the ability panel is open. Otherwise
	/// all main buttons and the 30 detail buttons are tested against the press position.
	/// </summary>
	public static void MouseDown()
	{
		if (BreedInfoF.gShowBreedInfo == true)
		{
			BreedInfoF.lPressPos = ControlF.MouseDownEvent();
			// The press position goes into the same lPressPos field that MouseUp later overwrites
			// with the release point.
			if (BreedInfoF.gBreedInfo_InputName == true)
			{
				BreedInfoF.gMDBreedConfirmInputName = ControlF.isMouseDown(BreedInfoF.ButBreedConfirmInputName, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y);
			}
			else
			{
				// Returning early leaves the main buttons' pressed flags as they were when the
				// panel opened.
				if (BreedInfoF.gBreedInfo_AbilityDetail != 0)
				{
					return;
				}
				BreedInfoF.gMDBreedHelp = ControlF.isMouseDown(BreedInfoF.ButBreedHelp, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y);
				BreedInfoF.gMDBreedSeries = ControlF.isMouseDown(BreedInfoF.ButBreedSeries, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y);
				BreedInfoF.gMDBreedSeed = ControlF.isMouseDown(BreedInfoF.ButBreedSeed, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y);
				BreedInfoF.gMDBreedAbility = ControlF.isMouseDown(BreedInfoF.ButBreedAbility, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y);
				BreedInfoF.gMDBornProcess = ControlF.isMouseDown(BreedInfoF.ButBornProcess, BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y);
				// Every detail flag is cleared and then set again from its rectangle, so only
				// buttons that contain the press stay marked.
				for (int index = 1; index < BreedInfoF.gMDAbilityDetail.Length; index++)
				{
					BreedInfoF.gMDAbilityDetail[index] = false;
				}
				for (int index = 1; index < BreedInfoF.gMDAbilityDetail.Length; index++)
				{
					BreedInfoF.gMDAbilityDetail[index] = ControlF.isMouseDown(BreedInfoF.ButAbilityDetail[index], BreedInfoF.lPressPos.x, BreedInfoF.lPressPos.y);
				}
			}
		}
	}

	/// <summary>
	/// Clears the shared ControlF.gMouseMove flag while the window is shown, so any later check of
	/// that flag sees false. It returns false in every case.
	/// </summary>
	public static bool MouseMove()
	{
		if ((BreedInfoF.gShowBreedInfo == true) && (ControlF.gMouseMove == true))
		{
			ControlF.gMouseMove = false;
		}
		return false;
	}

	/// <summary>
	/// Appends one empty row to every parallel Array: 0 for numbers, ids and points, and an empty
	/// string for names and abilities. Adding to all columns together keeps their lengths equal,
	/// and every lookup by SelectArrNo assumes each column has that row.
	/// </summary>
	public static void PushBreedInfo()
	{
		// Row keys start at 0. Start_BreedInfo's check for a non-zero id stops such rows from
		// matching by HORID.
		BreedInfoF.gBreedInfo_HHCNo.Push(0);
		BreedInfoF.gBreedInfo_HORID.Push(0);
		BreedInfoF.gBreedInfo_Father.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_F_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_F_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_M_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_M_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_F_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_F_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_M_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_M_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_F_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_F_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_M_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_M_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_F_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_F_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_M.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_M_F.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_M_M.Push(String.Empty);
		// A seed id of 0 makes the seed tab fall back to the plain name until a real id is written
		// into the row.
		BreedInfoF.gBreedInfo_Name_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_F_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_F_F_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_F_F_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_F_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_F_M_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_F_M_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_M_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_M_F_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_M_F_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_M_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_M_M_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Father_M_M_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_F_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_F_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_M_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_M_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_F_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_F_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_M_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_M_F_Son_ID.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_M_M_Son_ID.Push(0);
		// Empty ability strings are what PubF.getData2 receives if such a row is shown on the
		// ability tab.
		BreedInfoF.gBreedInfo_Name_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_F_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_F_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_M_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_F_M_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_F_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_F_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_M_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Father_M_M_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_F_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_F_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_M_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_F_M_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_F_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_F_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_M_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_M_F_Ability.Push(String.Empty);
		BreedInfoF.gBreedInfo_Mother_M_M_M_Ability.Push(String.Empty);
		// A breed point of 0 hides the breed point line in DrawBreedAbility.
		BreedInfoF.gBreedInfo_Name_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_F_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_F_F_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_F_F_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_F_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_F_M_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_F_M_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_M_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_M_F_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_M_F_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_M_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_M_M_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Father_M_M_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_F_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_F_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_M_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_F_M_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_F_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_F_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_M_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_M_F_BreedPoint.Push(0);
		BreedInfoF.gBreedInfo_Mother_M_M_M_BreedPoint.Push(0);
	}

	/// <summary>
	/// Appends one empty seed entry to all three gBSD Arrays together, keeping gBSD_ID, gBSD_Name
	/// and gBSD_Blood_BSD_ID the same length for lookups by seed id.
	/// </summary>
	public static void PushBreedSeed()
	{
		BreedInfoF.gBSD_ID.Push(0);
		BreedInfoF.gBSD_Name.Push(String.Empty);
		BreedInfoF.gBSD_Blood_BSD_ID.Push(0);
	}

	/// <summary>
	/// Sets the request flag and the type code B12 and nothing more. The window stays closed,
	/// because Start_BreedInfo returns right after calling this.
	/// </summary>
	public static void PrepareBreedInfo()
	{
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType = "B12";
	}

	/// <summary>
	/// Checks the typed name and the parents' state, then raises the C04 request. The checks run in
	/// order (invalid characters, father flag 100, mother flag 100, then LangF.CheckHorseNameValid)
	/// and stop at the first failure. The first three show a message box from here.
	/// </summary>
	public static void PrepareBornProcess()
	{
		bool isValid = true;
		// PubF.CheckInvalidChar returning false shows the invalid-input message and skips the
		// remaining checks.
		if (PubF.CheckInvalidChar(BreedInfoF.gBreedInputHorseName) == false)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("InputCode_Invalid"), 1);
			isValid = false;
		}
		else if (!RuntimeServices.EqualityOperator(BreedF.gBHO_BornFlag[BreedF.gBorn_Father_ArrNo], 100))
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_FatherNot100"), 1);
			isValid = false;
		}
		else if (!RuntimeServices.EqualityOperator(BreedF.gBHO_BornFlag[BreedF.gBorn_Mother_ArrNo], 100))
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Breed_MotherNot100"), 1);
			isValid = false;
		}
		else
		{
			// The result of this last check alone decides whether the request starts. This method
			// shows no message of its own when it fails.
			isValid = LangF.CheckHorseNameValid(BreedInfoF.gBreedInputHorseName);
		}
		if (isValid == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "C04";
		}
	}

	/// <summary>
	/// Loads every texture this window draws by resource name, passing each current field to
	/// PubF.LoadTextureFromRes. Start_BreedInfo calls it before the window is shown.
	/// </summary>
	public static void LoadPublicTexture()
	{
		BreedInfoF.TexBN_mating_bar_light_red = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.TexBN_mating_bar_light_red, "BN_mating_bar_light_red");
		BreedInfoF.Texbox_mating_blue_1_1 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_1_1, "box_mating_blue_1_1");
		BreedInfoF.Texbox_mating_blue_1_2 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_1_2, "box_mating_blue_1_2");
		BreedInfoF.Texbox_mating_blue_1_3 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_1_3, "box_mating_blue_1_3");
		BreedInfoF.Texbox_mating_blue_2_1 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_2_1, "box_mating_blue_2_1");
		BreedInfoF.Texbox_mating_blue_2_2 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_2_2, "box_mating_blue_2_2");
		BreedInfoF.Texbox_mating_blue_2_3 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_2_3, "box_mating_blue_2_3");
		BreedInfoF.Texbox_mating_blue_3_1 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_3_1, "box_mating_blue_3_1");
		BreedInfoF.Texbox_mating_blue_3_2 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_3_2, "box_mating_blue_3_2");
		BreedInfoF.Texbox_mating_blue_3_3 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_blue_3_3, "box_mating_blue_3_3");
		BreedInfoF.Texbox_mating_pink_1_1 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_1_1, "box_mating_pink_1_1");
		BreedInfoF.Texbox_mating_pink_1_2 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_1_2, "box_mating_pink_1_2");
		BreedInfoF.Texbox_mating_pink_1_3 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_1_3, "box_mating_pink_1_3");
		BreedInfoF.Texbox_mating_pink_2_1 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_2_1, "box_mating_pink_2_1");
		BreedInfoF.Texbox_mating_pink_2_2 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_2_2, "box_mating_pink_2_2");
		BreedInfoF.Texbox_mating_pink_2_3 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_2_3, "box_mating_pink_2_3");
		BreedInfoF.Texbox_mating_pink_3_1 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_3_1, "box_mating_pink_3_1");
		BreedInfoF.Texbox_mating_pink_3_2 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_3_2, "box_mating_pink_3_2");
		BreedInfoF.Texbox_mating_pink_3_3 = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.Texbox_mating_pink_3_3, "box_mating_pink_3_3");
		BreedInfoF.TexUR_btn_detail = (Texture2D) PubF.LoadTextureFromRes(BreedInfoF.TexUR_btn_detail, "UR_btn_detail");
	}

	/// <summary>
	/// Unloads each texture asset with Resources.UnloadAsset and then nulls its field, so nothing
	/// in this class still points to a released asset. The next Start_BreedInfo loads them again.
	/// </summary>
	public static void ClearPublicTexture()
	{
		Debug.Log("BreedInfoF.ClearPublicTexture");
		Resources.UnloadAsset(BreedInfoF.TexBN_mating_bar_light_red);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_1_1);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_1_2);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_1_3);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_2_1);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_2_2);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_2_3);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_3_1);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_3_2);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_blue_3_3);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_1_1);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_1_2);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_1_3);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_2_1);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_2_2);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_2_3);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_3_1);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_3_2);
		Resources.UnloadAsset(BreedInfoF.Texbox_mating_pink_3_3);
		Resources.UnloadAsset(BreedInfoF.TexUR_btn_detail);
		// The fields are nulled after unloading, so LoadPublicTexture receives null for each
		// texture the next time the window opens.
		BreedInfoF.TexBN_mating_bar_light_red = null;
		BreedInfoF.Texbox_mating_blue_1_1 = null;
		BreedInfoF.Texbox_mating_blue_1_2 = null;
		BreedInfoF.Texbox_mating_blue_1_3 = null;
		BreedInfoF.Texbox_mating_blue_2_1 = null;
		BreedInfoF.Texbox_mating_blue_2_2 = null;
		BreedInfoF.Texbox_mating_blue_2_3 = null;
		BreedInfoF.Texbox_mating_blue_3_1 = null;
		BreedInfoF.Texbox_mating_blue_3_2 = null;
		BreedInfoF.Texbox_mating_blue_3_3 = null;
		BreedInfoF.Texbox_mating_pink_1_1 = null;
		BreedInfoF.Texbox_mating_pink_1_2 = null;
		BreedInfoF.Texbox_mating_pink_1_3 = null;
		BreedInfoF.Texbox_mating_pink_2_1 = null;
		BreedInfoF.Texbox_mating_pink_2_2 = null;
		BreedInfoF.Texbox_mating_pink_2_3 = null;
		BreedInfoF.Texbox_mating_pink_3_1 = null;
		BreedInfoF.Texbox_mating_pink_3_2 = null;
		BreedInfoF.Texbox_mating_pink_3_3 = null;
		BreedInfoF.TexUR_btn_detail = null;
	}

	/// <summary>
	/// Marks mouse movement as pending. MouseMove clears the flag while the window is shown.
	/// </summary>
	public static void Update()
	{
		ControlF.gMouseMove = true;
	}

	public virtual void Main()
	{
	}
}
