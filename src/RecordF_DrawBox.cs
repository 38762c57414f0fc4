/*
 * Draws one record box: a background chosen by type, then a title and an optional last-winner
 * line, moved right when an event icon is drawn. When a winner name is given, the box splits into
 * two text rows. SetHeaderGift queues four header icons, each with the value 130.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class RecordF : MonoBehaviour
{
    public virtual void Draw_Box(int lType, int lLeft, int lTop, int lEvent, Texture2D lEventTex, string lTitle, string lLastWinner)
    {
        // A type other than 1, 2 or 3 draws no background, but its text is still drawn.
        if (lType == 1)
        {
            DrawF.DrawSimpleTexture(TexRD_GI_grand_prix_box, lLeft, lTop, true);
        }
        else if (lType == 2)
        {
            DrawF.DrawSimpleTexture(TexRD_GI_grand_prix_box_green, lLeft, lTop, true);
        }
        else if (lType == 3)
        {
            DrawF.DrawSimpleTexture(TexRD_GI_grand_prix_box_blue, lLeft, lTop, true);
        }
        if ((UnityEngine.Object) lEventTex != (UnityEngine.Object) null)
        {
            DrawF.DrawSimpleTexture(lEventTex, 20, lTop + 8, 70, 70, true);
            // With a winner, the title takes the upper 44-pixel row at lTop+8 and the winner line
            // the lower row at lTop+41; without one, the title spans 88 pixels from lTop.
            if (lLastWinner != string.Empty)
            {
                DrawF.DrawTextScroll(lTitle, 0x69, lTop + 8, 440, 0x2c, 0, 0x19, Color.black, PubF.gDefaultColor, 3, false);
                DrawF.DrawTextScroll(RuntimeServices.op_Addition(TxtF.Record_LastWinner, lLastWinner), 0x69, lTop + 0x29, 440, 0x2c, 0, 0x16, Color.red, PubF.gDefaultColor, 3, false);

            }
            else
            {
                DrawF.DrawTextScroll(lTitle, 0x69, lTop, 440, 0x58, 0, 0x19, Color.black, PubF.gDefaultColor, 3, false);
            }
        }
        else if (lLastWinner != string.Empty)
        {
            DrawF.DrawTextScroll(lTitle, 0x0f, lTop + 8, 440, 0x2c, 0, 0x19, Color.black, PubF.gDefaultColor, 3, false);
            DrawF.DrawTextScroll(RuntimeServices.op_Addition(TxtF.Record_LastWinner, lLastWinner), 0x0f, lTop + 0x29, 440, 0x2c, 0, 0x16, Color.red, PubF.gDefaultColor, 3, false);

        }
        else
        {
            DrawF.DrawTextScroll(lTitle, 15, lTop, 440, 0x58, 0, 0x19, Color.black, PubF.gDefaultColor, 3, false);
        }
        // Only type 1 uses lEvent.
        if (lType == 1)
        {
            Draw_RecordEventPeriod(lTop, lEvent);
        }
    }
    public virtual void SetHeaderGift()
    {
        PubF.SetHeaderArr(PubF.TexPT_Credits_icon, 130);
        PubF.SetHeaderArr(PubF.TexPT_Coin_icon, 130);
        PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 130);
        PubF.SetHeaderArr(PubF.TexPT_Gift_icon, 130);
    }
}
