/*
 * Holds static color lookup data for jockeys: a table of shirt color indices filled by
 * LoadColourSet, and a switch that maps an index to an opaque Unity Color, optionally inverted.
 * LoadColourSet must run before gShirtColour is read, or every entry stays 0. The race name array
 * is only allocated here, with 71 slots.
 */
using UnityEngine;

public class ComHorseF : MonoBehaviour {

	public static string[] gRaceList = new string [0x47];

	public static int[] gShirtColour = new int [0x15];

	/// <summary>
	/// Slot 0 is left at 0, and slots 1 to 20 receive values between 1 and 25, each of which hits
	/// an explicit case in getJockeyColor.
	/// </summary>
	public static void LoadColourSet()
	{
		gShirtColour[1] = 1;
		gShirtColour[2] = 20;
		gShirtColour[3] = 9;
		gShirtColour[4] = 17;
		gShirtColour[5] = 13;
		gShirtColour[6] = 12;
		gShirtColour[7] = 19;
		gShirtColour[8] = 24;
		gShirtColour[9] = 11;
		gShirtColour[10] = 8;
		gShirtColour[11] = 14;
		gShirtColour[12] = 15;
		gShirtColour[13] = 7;
		gShirtColour[14] = 18;
		gShirtColour[15] = 10;
		gShirtColour[16] = 4;
		gShirtColour[17] = 21;
		gShirtColour[18] = 23;
		gShirtColour[19] = 6;
		gShirtColour[20] = 25;
	}

	public static Color getJockeyColor(int lColor)
	{
		// Shortcut for the non-inverted color.
		return getJockeyColor(lColor, false);
	}

	public static Color getJockeyColor(int lColor, bool lRev)
	{
		Color tColorR = default(Color);
		// Channels are written as byte values over 255 so they stay in Unity's 0 to 1 float range,
		// and alpha is always 1.
		switch(lColor)
		{
			case 1:
				tColorR = new Color(0, 0, 0, 1);
				break;
			case 2:
				tColorR = new Color(75f / 255f, 75f / 255f, 65f / 255f, 1);
				break;
			case 3:
				tColorR = new Color(25f / 255f, 25f / 255f, 0, 1);
				break;
			case 4:
				tColorR = new Color(0, 65f / 255f, 25f / 255f, 1);
				break;
			case 5:
				tColorR = new Color(0, 230f / 255f, 230f / 255f, 1);
				break;
			case 6:
				tColorR = new Color(55f / 255f, 225f / 255f, 195f / 255f, 1);
				break;
			case 7:
				tColorR = new Color(1, 55f / 255f, 225f / 255f, 1);
				break;
			case 8:
				tColorR = new Color(165f / 255f, 0, 175f / 255f, 1);
				break;
			case 9:
				tColorR = new Color(225f / 255f, 165f / 255f, 1, 1);
				break;
			case 10:
				tColorR = new Color(215f / 255f, 215f / 255f, 50f / 255f, 1);
				break;
			case 11:
				tColorR = new Color(125f / 255f, 25f / 255f, 0, 1);
				break;
			case 12:
				tColorR = new Color(225f / 255f, 195f / 255f, 125f / 255f, 1);
				break;
			case 13:
				tColorR = new Color(51f / 255f, 0.19803f, 0, 1);
				break;
			case 14:
				tColorR = new Color(127f / 255f, 1, 127f / 255f, 1);
				break;
			// Cases 15 and 26 produce the same pure blue.
			case 15:
				tColorR = new Color(0, 0, 1, 1);
				break;
			case 16:
				tColorR = new Color(0, 55f / 255f, 1, 1);
				break;
			case 17:
				tColorR = new Color(0, 0, 100f / 255f, 1);
				break;
			case 18:
				tColorR = new Color(0, 127f / 255f, 1, 1);
				break;
			case 19:
				tColorR = new Color(65f / 255f, 190f / 255f, 1, 1);
				break;
			case 20:
				tColorR = new Color(185f / 255f, 185f / 255f, 185f / 255f, 1);
				break;
			case 21:
				tColorR = new Color(1, 65f / 255f, 0, 1);
				break;
			case 22:
				tColorR = new Color(23f / 255f, 68f / 255f, 189f / 255f, 1);
				break;
			case 23:
				tColorR = new Color(0, 121f / 255f, 72f / 255f, 1);
				break;
			case 24:
				tColorR = new Color(0.5f, 1, 1, 1);
				break;
			case 25:
				tColorR = new Color(1, 1, 0.7f, 1);
				break;
			case 26:
				tColorR = new Color(0, 0, 1, 1);
				break;
			// Any index outside 1 to 26, including 0 from an unset gShirtColour slot, falls back
			// to the same black as case 1.
			default:
				tColorR = new Color(0, 0, 0, 1);
				break;
		}
		// Inversion flips each color channel but keeps alpha, so the gray of case 20 at 185/255
		// becomes 70/255 and black becomes white.
		if (lRev)
		{
			tColorR.r = 1 - tColorR.r;
			tColorR.g = 1 - tColorR.g;
			tColorR.b = 1 - tColorR.b;
		}
		return tColorR;
	}

	public virtual void Main()
	{
	}

}
