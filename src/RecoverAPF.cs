/*
 * Shows a modal panel that restores action points by either paying coins or using a stock of the
 * item counted by PubF.gUserFood17. Start_RecoverAP loads a texture and shows the panel.
 * Draw_RecoverAP, called each frame, draws both options and runs input only while no network
 * process or message box is active; on close it hides the panel and unloads the texture. When a
 * choice is allowed, MouseUp records it in gUseRecover and starts a network process of type "U04".
 * All state is static, so only one panel exists at a time.
 */
using System;
using UnityEngine;

[Serializable]
public class RecoverAPF : MonoBehaviour
{
    [NonSerialized]
    public static bool gShowRecoverAP = false;

    [NonSerialized]
    public static bool gCloseRecoverAP = false;

    [NonSerialized]
    public static Vector2 lPressPos = default(Vector2);

    [NonSerialized]
    public static bool isPress = false;

    [NonSerialized]
    public static Rect ButRecoverAPClose = default(Rect);

    [NonSerialized]
    public static Rect ButRecoverCoin = default(Rect);

    [NonSerialized]
    public static Rect ButRecoverFood17 = default(Rect);

    [NonSerialized]
    public static bool gMDRecoverCoin = false;

    [NonSerialized]
    public static bool gMDRecoverFood17 = false;

    [NonSerialized]
    public static Texture2D TexSH_btn_purchase_diamond_2 = ((Texture2D)null);

    /// <summary>
    /// Holds 0 for the coin option and 1 for the item option; it is set just before the "U04"
    /// request is started, so it must stay untouched until that request is handled.
    /// </summary>
    [NonSerialized]
    public static int gUseRecover = 0;

    static RecoverAPF()
    {
    }

    public static void Start_RecoverAP()
    {
        // Load comes before showing because drawing uses this texture; ClearPublicTexture unloads
        // it on close, so Start_RecoverAP must run again before each showing.
        LoadPublicTexture();
        gCloseRecoverAP = false;
        gShowRecoverAP = true;
    }

    public static void Draw_RecoverAP(float lTimeElapsed)
    {
        if (gShowRecoverAP)
        {
            int lLeft = 0;
            int lTop = 0;
            DrawF.Draw_Dark_BG();
            Vector4 lRect = DrawF.Draw_NewBox(1, 580, 370, true, TxtF.RecoverAP_Title);
            // The close button is a 46x46 square placed at the z and w values that Draw_NewBox
            // returns for the box.
            ButRecoverAPClose = PubF.ARect((int)lRect.z, (int)lRect.w, 46, 46);
            // The coin column starts at box x+60 and the item column at x+320, both 80 below the
            // box top, so the two columns are 260 pixels apart.
            lLeft = (int)(lRect.x + 60f);
            lTop = (int)(lRect.y + 80f);
            ButRecoverCoin = DrawF.DrawButtonDown(PubF.TexPT_btn_purchase_box, lLeft, lTop, gMDRecoverCoin);
            DrawF.DrawButtonDown(TexSH_btn_purchase_diamond_2, lLeft - 2, lTop + 50, gMDRecoverCoin);
            DrawF.DrawButtonDown(PubF.TexPT_ActionPoint_icon, lLeft + 66, lTop + 16, gMDRecoverCoin);
            PubF.DrawNumber("+" + PubF.CStr(PubF.gCoinToActionPoint_AP), lLeft + 95, lTop + 8, 150, 50, 3, Color.yellow);
            DrawF.Draw_NewButtonDown(12, lLeft + 15, lTop + 188, 170, PubF.gCoinToActionPoint_Coin, gMDRecoverCoin);
            lLeft = (int)(lRect.x + 320f);
            lTop = (int)(lRect.y + 80f);
            ButRecoverFood17 = DrawF.DrawButtonDown(PubF.TexPT_btn_purchase_box, lLeft, lTop, gMDRecoverFood17);
            DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[7], lLeft + 63, lTop + 75, gMDRecoverFood17);
            DrawF.DrawButtonDown(PubF.TexPT_ActionPoint_icon, lLeft + 60, lTop + 16, gMDRecoverFood17);
            // The item option always shows +30, while the coin option shows
            // PubF.gCoinToActionPoint_AP.
            PubF.DrawNumber("+" + PubF.CStr(30), lLeft + 95, lTop + 8, 150, 50, 3, Color.yellow);
            DrawF.Draw_NewButtonDown(9, lLeft + 15, lTop + 188, 170, gMDRecoverFood17);
            DrawF.DrawText(PubF.CStr(PubF.gUserFood17), lLeft + 15, lTop + 188, 170, 50, new Vector3(0.9f, 0.9f, 1f), Color.black, PubF.gDefaultColor, 4);
            // Input is skipped while a request or message box is up, so a second "U04" request
            // cannot start while one is pending.
            if (!NetProcessF.gNetProcessStart && !MsgBoxF.gShowMsgBox)
            {
                MouseMove();
                MouseDown();
                MouseUp();
            }
            // MouseUp only raises gCloseRecoverAP; hiding and unloading happen here, after this
            // frame has already drawn with the texture.
            if (gCloseRecoverAP)
            {
                gShowRecoverAP = false;
                ClearPublicTexture();
            }
        }
    }

    public static void MouseUp()
    {
        if (gShowRecoverAP)
        {
            lPressPos = ControlF.MouseUpEvent();
            // isPress is cleared on each call and then set by the first button that matches, so
            // one release triggers at most one action, checked in the order coin, item, close,
            // water.
            isPress = false;
            if (!isPress && ControlF.isMouseUp(ButRecoverCoin, lPressPos.x, lPressPos.y))
            {
                // The click sound plays on every branch, including when the request is refused.
                if (PubF.getCurActionPoint() == PubF.gMaxActionPoint)
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("RecoverAP_Full"), 1);
                }
                else if (PubF.gCoin < PubF.gCoinToActionPoint_Coin)
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
                }
                else
                {
                    gUseRecover = 0;
                    NetProcessF.gNetProcessStart = true;
                    NetProcessF.gConnectType = "U04";
                }
                SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(ButRecoverFood17, lPressPos.x, lPressPos.y))
            {
                if (PubF.getCurActionPoint() == PubF.gMaxActionPoint)
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("RecoverAP_Full"), 1);
                }
                else if (PubF.gUserFood17 <= 0)
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SpecialItemNoStock", TxtF.RecoverAP_Name), 1);
                }
                else
                {
                    gUseRecover = 1;
                    NetProcessF.gNetProcessStart = true;
                    NetProcessF.gConnectType = "U04";
                }
                SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
                isPress = true;
            }
            if (!isPress && ControlF.isMouseUp(ButRecoverAPClose, lPressPos.x, lPressPos.y))
            {
                gCloseRecoverAP = true;
                SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                isPress = true;
            }
        }
        // This check lies outside the gShowRecoverAP test, so it runs even when the panel is
        // hidden, using the last stored lPressPos.
        if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
        {
            // Sets the interval to 250 and places the effect's origin at the release point.
            PubF.gWaterInterval = 250;
            PubF.gWaterLeft = (int)lPressPos.x;
            PubF.gWaterTop = (int)lPressPos.y;
            isPress = true;
        }
    }

    public static void MouseDown()
    {
        if (gShowRecoverAP)
        {
            lPressPos = ControlF.MouseDownEvent();
            // These pressed flags feed the DrawButtonDown calls, so the pressed column is drawn in
            // its down state.
            gMDRecoverCoin = ControlF.isMouseDown(ButRecoverCoin, lPressPos.x, lPressPos.y);
            gMDRecoverFood17 = ControlF.isMouseDown(ButRecoverFood17, lPressPos.x, lPressPos.y);
        }
    }

    public static bool MouseMove()
    {
        // Always returns false; the panel has no hover handling.
        return false;
    }

    public static void LoadPublicTexture()
    {
        TexSH_btn_purchase_diamond_2 = (Texture2D)PubF.LoadTextureFromRes(TexSH_btn_purchase_diamond_2, "SH_btn_purchase_diamond_2");
    }

    public static void ClearPublicTexture()
    {
        Debug.Log("RecoverAPF.ClearPublicTexture");
        // The reference is cleared after unloading so the next LoadPublicTexture call reloads the
        // asset.
        Resources.UnloadAsset(TexSH_btn_purchase_diamond_2);
        TexSH_btn_purchase_diamond_2 = null;
    }

    public static void PrepareRecoverAP()
    {
    }

    public virtual void Main()
    {
    }
}
