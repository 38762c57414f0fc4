/*
 * Draws a connecting overlay whose animation frame cycles from 1 to 4, stepping once per 200 units
 * of accumulated elapsed time; subtracting 200 instead of zeroing keeps the leftover time.
 */
using UnityEngine;

public class ConnectBoxF : MonoBehaviour
{

	public static int lCountNo = 1;

	public static float lConnectInterval;

	public static void DrawConnectBox(float lTimeElasped)
	{

		lConnectInterval += lTimeElasped;
		if (lConnectInterval > 200)
		{
			lConnectInterval -= 200;
			lCountNo++;
			if (lCountNo > 4)
			{
				lCountNo = 1;
			}
		}
		DrawF.Draw_Dark_BG();
		DrawF.DrawSimpleTexture(PubF.TexCB_connecting[lCountNo], 0x22f, 0xdc);
		DrawF.DrawSimpleTexture(PubF.TexLC_Connect, 0x211, 0x181);
	}

	public virtual void Main()
	{
	}

}
