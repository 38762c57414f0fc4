/*
 * Runs a Unity screen that, on each OnGUI pass, draws a top bar and a back button, then handles
 * pointer move, down and up events through ControlF unless a system process is running. Start
 * calls Init, which prepares an audio channel, resets input and places the back button rectangle.
 * MouseUp tests buttons in a fixed order and stops at the first hit. The shop buttons and Back
 * respond only while lRaceCupScreen is 0, but the water button responds on any screen value.
 */
using System;
using UnityEngine;

[Serializable]
public class RaceCupF : MonoBehaviour
{
    public Vector2 lPressPos;
    public bool isPress;
    public int lRaceCupScreen;
    public Rect ButBack;
    public bool lMDBack;
    public virtual void Start()
    {
        Init();
    }
    public virtual void Init()
    {
        SoundF.Prepare_AudioChannel(1);

        Init_Button();
        LoadPrivateTexture();
    }
    public virtual void Init_Button()
    {
        Input.ResetInputAxes();
        Input.multiTouchEnabled = false;

        // 初始化按钮坐标
        ButBack = PubF.ARect(PubF.gLButton1);
    }
    public virtual void LoadPrivateTexture()
    {

    }
    public virtual void Update()
    {
        bool @bool = true;

        // Update raises the flag on every frame. MouseMove clears it after one read, so only the
        // first OnGUI pass after each Update reads a move event.
        ControlF.gMouseMove = @bool;
    }
    public virtual void OnGUI()
    {
        // Converts the frame time to milliseconds. For example, a deltaTime of 0.016 gives 16.
        PubF.gTimeElapsed = Time.deltaTime * 1000f;
        PubF.CheckSystemProcess();

        Draw_BG();
        Draw_Main();

        PubF.Draw_PublicBox(PubF.gDefaultColor);

        // While NetProcessF.gConnectRetry stays set, a connection retry is started on every GUI
        // pass.
        CheckMsgBoxResult();

        if (!PubF.gSystemProcessing)
        {
            MouseMove();
            MouseDown();
            MouseUp();
        }
    }
    public virtual void CheckMsgBoxResult()
    {
        if (NetProcessF.gConnectRetry)
            NetProcessF.ConnectionRetry();
    }
    public virtual void Draw_BG()
    {
        PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo);
    }
    public virtual void Draw_Main()
    {
        DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)(PubF.gLButton1.xMin), (int)(PubF.gLButton1.yMin), lMDBack);
    }
    public virtual void MouseUp()
    {
        lPressPos = ControlF.MouseUpEvent();
        // Resetting isPress lets the chain of checks below begin fresh. Each hit sets it to true,
        // and the remaining buttons are then skipped for this release.
        isPress = false;

        if (lRaceCupScreen == 0)
        {
            if (!isPress)
                if (ControlF.isMouseUp(PubF.ButAddActionPoint, lPressPos.x, lPressPos.y))
                {
                    RecoverAPF.Start_RecoverAP();
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }

            if (!isPress)
                if (ControlF.isMouseUp(PubF.ButAddCredits, lPressPos.x, lPressPos.y))
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }

            if (!isPress)
                if (ControlF.isMouseUp(PubF.ButAddCoin, lPressPos.x, lPressPos.y))
                {
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_FunctionNotAvailable"), 1);
                    SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
                    isPress = true;
                }

            if (!isPress)
                if (ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
                {
                    Back_Process();
                    SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
                    isPress = true;
                }
        }

        if (!isPress)
            if (ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
            {
                // Places the water effect at the release point.
                PubF.gWaterInterval = 250;

                PubF.gWaterLeft = (int)(lPressPos.x);
                PubF.gWaterTop = (int)(lPressPos.y);
                isPress = true;
            }
    }
    public virtual void MouseDown()
    {
        lPressPos = ControlF.MouseDownEvent();

        if (lRaceCupScreen == 0)
            lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
    }
    public virtual void MouseMove()
    {
        if (ControlF.gMouseMove)
        {
            lPressPos = ControlF.MouseMoveEvent();
            ControlF.gMouseMove = false;
        }
    }
    public virtual void Back_Process()
    {
        // Subclasses can override this virtual method to change what Back does.
        LoadingBoxF.BackScene(1);
    }
}
