/*
 * Static immediate-mode GUI helpers that draw textures, text, text fields, nine-slice boxes,
 * three-part buttons and timed animations through UnityEngine.GUI, so each must be called during
 * an OnGUI pass. Most public methods are overload families that fill in defaults and forward to
 * one full-parameter version, and nearly every texture ends up drawn through DrawSimpleTexture.
 * Screen size, skins, language index and texture sets are read from PubF. Layout rectangles go
 * through PubF.ARect, ALeft or ATop unless a scroll flag asks for raw coordinates. Animation
 * helpers keep their progress in static fields, so calls made in the same frame affect each
 * other's timing, and several methods change GUI.color, GUI.skin or GUI.matrix and restore only
 * some of them.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// Every member except the empty Main is static, so the class works as a library of drawing
/// routines, and no shown member reads instance state.
/// </summary>
[Serializable]
public class DrawF : MonoBehaviour
{
    /// <summary>
    /// Shared fade level for DrawTextureShrink. It stays within 0..1000 and is divided by 1000 to
    /// become GUI alpha, and every caller of that method reads and advances this single value.
    /// </summary>
    [NonSerialized]
    public static float gDTSInterval;
    /// <summary>
    /// Direction of the shared fade: 0 while gDTSInterval rises toward 1000, 1 while it falls
    /// toward 0.
    /// </summary>
    [NonSerialized]
    public static int gDTSUpDown;
    /// <summary>
    /// Raw elapsed value from the last call that advanced the fade. A later call passing the
    /// identical value draws without advancing, so pulsing textures that receive the same per-frame
    /// time move the fade only once per frame.
    /// </summary>
    [NonSerialized]
    public static float gOldTimeElapsed;
    /// <summary>
    /// Does nothing; the drawing work is all in the static methods below.
    /// </summary>
    public void Main() { }

    /// <summary>
    /// Covers the whole PubF screen size from the origin with the dark backdrop. Callers draw it
    /// first so the dialog drawn next sits on top of it.
    /// </summary>
    public static void Draw_Dark_BG()
    {
        DrawSimpleTexture((UnityEngine.Texture)PubF.TexPT_Dark_BG, 0, 0, PubF.gScreenWidth, PubF.gScreenHeight);
    }

    /// <summary>
    /// Preset box centred on screen; passing 0,0 to the full overload is what selects centring
    /// there.
    /// </summary>
    public static void Draw_Box(int lBoxNo, string lTitle)
    {
        Draw_Box(lBoxNo, lTitle, 0, 0);
    }

    /// <summary>
    /// Picks one of three fixed sizes by lBoxNo (1: 784x500, 2: 492x232, 3: 662x428), always box
    /// type 1 with an exit icon and the title. A left/top of 0,0 counts as "not given" and centres
    /// the box, so this method cannot place a box exactly at the origin. Any other lBoxNo draws
    /// only the dark background.
    /// </summary>
    public static void Draw_Box(int lBoxNo, string lTitle, int lLeft, int lTop)
    {
        // Backdrop first, so the box frame is painted over it.
        Draw_Dark_BG();
        if (lBoxNo == 1) 
        { 
            // The centred case uses the overload that passes the -9999 sentinels; otherwise the
            // explicit position is forwarded with title alignment 4 (TextAnchor.MiddleCenter).
            if (lLeft == 0 && lTop == 0)
                Draw_NewBox(1, 784, 500, true, lTitle);
            else
                Draw_NewBox(1, lLeft, lTop, 784, 500, true, lTitle, 4);
        }
        else if (lBoxNo == 2) 
        {
            // Same rule as box 1, at size 492x232.
            if (lLeft == 0 && lTop == 0)
                Draw_NewBox(1, 492, 232, true, lTitle);
            else
                Draw_NewBox(1, lLeft, lTop, 492, 232, true, lTitle, 4);
        }
        else if (lBoxNo == 3) 
        { 
            // Same rule as box 1, at size 662x428.
            if (lLeft == 0 && lTop == 0)
                Draw_NewBox(1, 662, 428, true, lTitle);
            else
                Draw_NewBox(1, lLeft, lTop, 662, 428, true, lTitle, 4);
        }
    }

    //---- Drawing └ Draw texture,text
    public static void DrawSimpleTexture(UnityEngine.Texture lTexture, int lLeft, int lTop)
    {
        // Natural pixel size, no scroll, no fade. The texture's width and height are read here, so
        // lTexture has to be non-null for this overload.
        DrawSimpleTexture(lTexture, lLeft, lTop, lTexture.width, lTexture.height, false, 0, 0);
    }
    /// <summary>
    /// Natural size with the caller's scroll flag and no fade.
    /// </summary>
    public static void DrawSimpleTexture(UnityEngine.Texture lTexture, int lLeft, int lTop, bool lScroll)
    {
        DrawSimpleTexture(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lScroll, 0, 0);
    }
    /// <summary>
    /// Natural size with a fade; only whether lShrinkSpeed is zero matters in the full overload.
    /// </summary>
    public static void DrawSimpleTexture(UnityEngine.Texture lTexture, int lLeft, int lTop, bool lScroll, float lTimeElapsed, int lShrinkSpeed)
    {
        DrawSimpleTexture(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lScroll, lTimeElapsed, lShrinkSpeed);
    }
    /// <summary>
    /// Explicit size, no scroll, no fade.
    /// </summary>
    public static void DrawSimpleTexture(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight)
    {
        DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, false, 0, 0);
    }
    /// <summary>
    /// Explicit size and scroll flag, no fade.
    /// </summary>
    public static void DrawSimpleTexture(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lScroll)
    {
        DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll, 0, 0);
    }
    /// <summary>
    /// Draws lTexture stretched over the rectangle with alpha blending, and a null texture draws
    /// nothing. A non-zero lShrinkSpeed hands off to DrawTextureShrink at speed 3 whatever value
    /// was given, so here it acts only as an on/off switch for the shared pulse.
    /// </summary>
    public static void DrawSimpleTexture(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lScroll, float lTimeElapsed, int lShrinkSpeed)
    {
        if (lTexture != null)
        {
            if (lShrinkSpeed == 0)
            {
                // With lScroll the rectangle is passed to GUI.DrawTexture unchanged, as raw GUI
                // coordinates. Otherwise it goes through PubF.ARect, the path used by all
                // non-scroll drawing in this class.
                if (lScroll)
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(lLeft, lTop, lWidth, lHeight), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
                else
                    UnityEngine.GUI.DrawTexture(PubF.ARect(lLeft, lTop, lWidth, lHeight), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
            }
            else
                DrawTextureShrink(lTexture, lLeft, lTop, lWidth, lHeight, 3, lTimeElapsed, lScroll);
        }
    }
    /// <summary>
    /// Same as the full overload with word wrap off.
    /// </summary>
    public static void DrawText(string lText, int lLeft, int lTop, int lWidth, int lHeight,
                                UnityEngine.Vector3 lFont,
                                UnityEngine.Color lColor, UnityEngine.Color lDefaultColor,
                                int lAlignment)
    {
        DrawText(lText, lLeft, lTop, lWidth, lHeight, lFont, lColor, lDefaultColor, lAlignment, false);
    }
    /// <summary>
    /// lFont packs three settings: x and y are scale factors applied to a base size-26 font, and z
    /// selects the skin index, where 0 means the current language PubF.gLang. The label rectangle
    /// is divided by x and y, and GUI.matrix then scales by PubF.ALeft(x) and PubF.ATop(y).
    /// Example: lLeft 100 with x 2 gives a label rect starting at 50 before the matrix scale.
    /// </summary>
    public static void DrawText(string lText, int lLeft, int lTop, int lWidth, int lHeight,
                                UnityEngine.Vector3 lFont,
                                UnityEngine.Color lColor, UnityEngine.Color lDefaultColor,
                                int lAlignment, bool lWrap)
    {
        // When lDefaultColor is white in r, g and b (alpha is not checked), the text takes lColor.
        // Any other default colour is used instead, and lColor is then ignored.
        if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) UnityEngine.GUI.color = lColor;
        else UnityEngine.GUI.color = lDefaultColor;

        // The skin is switched and stays switched after return, so later GUI calls in the same
        // pass use it too.
        if (lFont.z == 0) UnityEngine.GUI.skin = PubF.MainSkin[PubF.gLang];
        else UnityEngine.GUI.skin = PubF.MainSkin[(int)lFont.z];

        // lAlignment is cast straight to TextAnchor: 3 is MiddleLeft and 4 is MiddleCenter.
        UnityEngine.GUI.skin.label.alignment = (UnityEngine.TextAnchor)lAlignment;
        // The size is written onto the shared skin's label style and is not restored here;
        // DrawTextScroll, by contrast, writes a saved size back.
        UnityEngine.GUI.skin.label.fontSize = 26;
        UnityEngine.GUI.skin.label.wordWrap = lWrap;

        // Only for the language skin, the horizontal scale drops by LangF.gLessFontX. The
        // rectangle below is divided by the reduced x, so position and width shift as well: if
        // gLessFontX were 0.1, x 1 would become 0.9 and lLeft 90 would become 100.
        if (lFont.z == 0) lFont.x = lFont.x - LangF.gLessFontX;

        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
        UnityEngine.GUI.Label(new UnityEngine.Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lText);
        // Resets to identity rather than to a saved matrix, so a caller using its own GUI.matrix
        // must set it again afterwards.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
        // GUI.color ends as lDefaultColor, not as whatever colour was in force on entry.
        UnityEngine.GUI.color = lDefaultColor;
    }
    /// <summary>
    /// Float coordinates are truncated toward zero, so 10.9 becomes 10.
    /// </summary>
    public static void DrawText(string lText, float lLeft, float lTop, float lWidth, float lHeight, UnityEngine.Vector3 lFont, UnityEngine.Color lColor, UnityEngine.Color lDefaultColor, int lAlignment, bool lWrap = false)
    {
        DrawText(lText, (int)lLeft, (int)lTop, (int)lWidth, (int)lHeight, lFont, lColor, lDefaultColor, lAlignment, lWrap);
    }
    public static void DrawTextScroll(string lText, int lLeft, int lTop, int lWidth, int lHeight, int lLang, int lFontSize, UnityEngine.Color lColor)
    {
        // Uses PubF.gDefaultColor as the default colour and alignment 4 (centred).
        DrawTextScroll(lText, lLeft, lTop, lWidth, lHeight, lLang, lFontSize, lColor, PubF.gDefaultColor, 4);
    }
    public static void DrawTextScroll(string lText, int lLeft, int lTop, int lWidth, int lHeight,
                                       int lLang, int lFontSize, 
                                       UnityEngine.Color lColor, UnityEngine.Color lDefaultColor,
                                       int lAlignment, bool lWrap = false)
    {
        // Forwards with the last flag set to false.
        DrawTextScroll(lText, lLeft, lTop, lWidth, lHeight, lLang, lFontSize, lColor, lDefaultColor, lAlignment, lWrap, false);
    }
    /// <summary>
    /// Draws text unscaled at a raw rectangle, with no matrix and no PubF conversion, for places
    /// already in GUI space such as scroll views. lLang 0 selects the current-language skin; any
    /// other value is used directly as a skin index.
    /// </summary>
    public static void DrawTextScroll(string lText, int lLeft, int lTop, int lWidth, int lHeight,
                                       int lLang, int lFontSize,
                                       UnityEngine.Color lColor, UnityEngine.Color lDefaultColor,
                                       int lAlignment, bool lWrap, bool lCheckScolling)
    {
        int lOldFontSize;
        // Read from the skin current on entry; at the end it is written back onto whichever skin
        // is current then.
        lOldFontSize = UnityEngine.GUI.skin.label.fontSize;

        // Same colour rule as DrawText: white in r, g and b selects lColor.
        if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) UnityEngine.GUI.color = lColor;
        else UnityEngine.GUI.color = lDefaultColor;

        if (lLang == 0) UnityEngine.GUI.skin = PubF.MainSkin[PubF.gLang];
        else UnityEngine.GUI.skin = PubF.MainSkin[lLang];

        // Language-skin size reduction; if gLessFontSize were 2, a requested 22 would render at
        // 20.
        if (lLang == 0) lFontSize -= LangF.gLessFontSize;

        UnityEngine.GUI.skin.label.alignment = (UnityEngine.TextAnchor)lAlignment;
        UnityEngine.GUI.skin.label.fontSize = lFontSize;
        UnityEngine.GUI.skin.label.wordWrap = lWrap;
        // lFontSize is applied directly with no matrix, unlike DrawText's fixed 26 under scaling.
        UnityEngine.GUI.Label(new UnityEngine.Rect(lLeft, lTop, lWidth, lHeight), lText);

        UnityEngine.GUI.skin.label.fontSize = lOldFontSize;
        // GUI.color ends as lDefaultColor, not as the colour on entry.
        UnityEngine.GUI.color = lDefaultColor;
    }

    //---- Button└
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, bool lMouseDown)
    {
        // Natural-size piece with no scroll, fade or new-user pulse.
        return DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, false, 0, 0, 0, false, 0);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, bool lMouseDown, bool lNewUser, float lTimeElapsed2)
    {
        // Natural size plus the new-user pulse driven by lTimeElapsed2.
        return DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, false, 0, 0, 0, lNewUser, lTimeElapsed2);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown)
    {
        // Explicit size, no extras.
        return DrawButtonDown(lTexture, lLeft, lTop, lWidth, lHeight, lMouseDown, false, 0, 0, 0, false, 0);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown, bool lNewUser, float lTimeElapsed2)
    {
        return DrawButtonDown(lTexture, lLeft, lTop, lWidth, lHeight, lMouseDown, false, 0, 0, 0, lNewUser, lTimeElapsed2);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, bool lMouseDown, bool lScroll)
    {
        // Natural size with the scroll flag.
        return DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, lScroll, 0, 0, 0, false, 0);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, bool lMouseDown, bool lScroll, bool lNewUser, float lTimeElapsed2)
    {
        return DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, lScroll, 0, 0, 0, lNewUser, lTimeElapsed2);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown, bool lScroll)
    {
        // Explicit size with the scroll flag.
        return DrawButtonDown(lTexture, lLeft, lTop, lWidth, lHeight, lMouseDown, lScroll, 0, 0, 0, false, 0);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown, bool lScroll, bool lNewUser, float lTimeElapsed2)
    {
        return DrawButtonDown(lTexture, lLeft, lTop, lWidth, lHeight, lMouseDown, lScroll, 0, 0, 0, lNewUser, lTimeElapsed2);
    }
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, bool lMouseDown, bool lScroll,
                                                  float lTimeElapsed, int lShrinkSpeed, int lChannel)
    {
        // Natural size with an optional idle fade; the channel value is passed through.
        return DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, lScroll, lTimeElapsed, lShrinkSpeed, lChannel, false, 0);
    }
    /// <summary>
    /// Draws one button piece and returns its rectangle through PubF.ARect for hit-testing, even
    /// when lScroll drew it in raw coordinates. The pressed state darkens the current tint and
    /// squeezes the texture. The idle state can add a light overlay pulse, and lNewUser adds a
    /// second overlay at speed 4 on top.
    /// </summary>
    public static UnityEngine.Rect DrawButtonDown(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown, bool lScroll,
                                                  float lTimeElapsed, int lShrinkSpeed, int lChannel, bool lNewUser, float lTimeElapsed2)
    {
        UnityEngine.Color lColor;
        float lColR;
        float lColG;
        float lColB;

        // Pressed look: each RGB channel of the current GUI.color drops by 0.2, clamped at 0, and
        // alpha is forced to 1. Example: (1, 0.5, 0.1) becomes (0.8, 0.3, 0).
        if (lMouseDown)
        {
            lColor = UnityEngine.GUI.color;
            lColR = lColor.r;
            lColG = lColor.g;
            lColB = lColor.b;
            lColR = lColR - 0.2f;
            lColG = lColG - 0.2f;
            lColB = lColB - 0.2f;
            // The negated >= test also sets NaN to 0, not only negatives.
            if (!(lColR >= 0)) lColR = 0;
            if (!(lColG >= 0)) lColG = 0;
            if (!(lColB >= 0)) lColB = 0;
            UnityEngine.GUI.color = new UnityEngine.Color(lColR, lColG, lColB, 1);
            // The pressed texture moves 2 down and is 4 shorter, so both its top and bottom edges
            // move inward by 2 and it looks pushed in.
            DrawSimpleTexture(lTexture, lLeft, lTop + 2, lWidth, lHeight - 4, lScroll);
            // Restores the tint saved before darkening, including its original alpha.
            UnityEngine.GUI.color = lColor;
        }
        else
        {
            // Idle piece. A non-zero lShrinkSpeed draws the light overlay at speed 3 after the
            // base, so the overlay pulses on top of it.
            if (lShrinkSpeed == 0)
            {
                DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll);
            }
            else
            {
                DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll);
                DrawTextureShrink((UnityEngine.Texture)PubF.TexPT_btn_light, lLeft, lTop, lWidth, lHeight, 3, lTimeElapsed, lScroll);
            }
        }

        // The new-user overlay uses speed 4 and lTimeElapsed2. It and the idle overlay both read
        // and advance the same shared fade level in DrawTextureShrink.
        if (lNewUser)
            DrawTextureShrink((UnityEngine.Texture)PubF.TexPT_btn_light, lLeft, lTop, lWidth, lHeight, 4, lTimeElapsed2, lScroll);

        // The returned rectangle ignores the pressed offset, so hit-testing always covers the full
        // piece.
        return PubF.ARect(lLeft, lTop, lWidth, lHeight);
    }
    
    //---- texture└
    public static void DrawTextureResize(UnityEngine.Texture lTexture, int lLeft, int lTop, float lSizePer)
    {
        // Scales by a percentage of the texture's pixel size: lSizePer 50 on a 200x80 texture
        // gives 100x40, truncated to int before PubF.ARect.
        UnityEngine.GUI.DrawTexture(PubF.ARect(lLeft, lTop, (int)(lTexture.width * lSizePer / 100), (int)(lTexture.height * lSizePer / 100)), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
    }

    public static void DrawSimpleTexturePartial(UnityEngine.Texture lTexture, int lLeft, int lTop, float lWRatio, float lHRatio)
    {
        // Non-scroll version of the partial draw.
        DrawSimpleTexturePartial(lTexture, lLeft, lTop, lWRatio, lHRatio, false);
    }
    /// <summary>
    /// Shows only the top-left fraction of a texture. A GUI group clips to width*lWRatio by
    /// height*lHRatio, and the full texture is drawn inside the group at its origin. Ratios are
    /// clamped to 0..1, so 0.25 on a 400-wide texture reveals its leftmost 100 units.
    /// </summary>
    public static void DrawSimpleTexturePartial(UnityEngine.Texture lTexture, int lLeft, int lTop, float lWRatio, float lHRatio, bool lScroll)
    {
        if (lTexture != null)
        {
            // Clamping keeps the clip group from growing past the texture or taking a negative
            // size.
            if (lWRatio < 0) lWRatio = 0;
            else if (lWRatio > 1) lWRatio = 1;
            if (lHRatio < 0) lHRatio = 0;
            else if (lHRatio > 1) lHRatio = 1;

            if (lScroll)
            {
                // Coordinates inside a group are relative to the group's corner, which is why the
                // texture is drawn at 0,0.
                UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(lLeft, lTop, lTexture.width * lWRatio, lTexture.height * lHRatio));
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, lTexture.width, lTexture.height), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
                UnityEngine.GUI.EndGroup();
            }
            else
            {
                // The non-scroll path converts both the group and the inner rectangle through
                // ARect, and the group size is truncated to int first.
                UnityEngine.GUI.BeginGroup(PubF.ARect(lLeft, lTop, (int)(lTexture.width * lWRatio), (int)(lTexture.height * lHRatio)));
                UnityEngine.GUI.DrawTexture(PubF.ARect(0, 0, lTexture.width, lTexture.height), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
                UnityEngine.GUI.EndGroup();
            }
        }
    }
    /// <summary>
    /// Shows a window of lTexture: a clip group of lWidth x lHeight at lLeft,lTop, with the texture
    /// drawn at negative offsets so that the point (lTexStartLeft, lTexStartTop) in layout units
    /// lands at the window's corner. Example: a start of 100,50 draws the texture at -100,-50
    /// inside the group.
    /// </summary>
    public static void DrawRenderTexture(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight,
                                         int lTexStartLeft, int lTexStartTop)
    {
        if (lTexture != null)
        {
            UnityEngine.GUI.BeginGroup(PubF.ARect(lLeft, lTop, lWidth, lHeight));
            // The fourth argument turns alpha blending off, unlike the other texture draws in this
            // class.
            UnityEngine.GUI.DrawTexture( PubF.ARect(lTexStartLeft * -1, lTexStartTop * -1, lTexture.width, lTexture.height),
                                        lTexture, UnityEngine.ScaleMode.StretchToFill, false);
            UnityEngine.GUI.EndGroup();
        }
    }
    /// <summary>
    /// Draws the texture rotated by lAngle degrees about lLeft,lTop, which becomes its centre. It
    /// then undoes the rotation and returns the wrapped angle so the caller can pass it back next
    /// frame.
    /// </summary>
    public static float DrawTextureRotate(UnityEngine.Texture lTexture, int lLeft, int lTop, float lAngle)
    {
        if (lTexture != null)
        {
            // One subtraction only: 370 becomes 10, but 720 or more stays at or above 360, and
            // negative angles pass through unchanged.
            if (!(lAngle < 360)) lAngle -= 360;
            // The pivot is converted with PubF.ALeft/ATop, so the rectangle below is built in
            // those units directly rather than through ARect.
            lLeft = (int)PubF.ALeft(lLeft);
            lTop = (int)PubF.ATop(lTop);
            UnityEngine.GUIUtility.RotateAroundPivot(lAngle, new UnityEngine.Vector2(lLeft, lTop));
            // Width and height both come from AHeight(texture.height), so the texture is drawn as
            // a square sized by its height. It is shifted by half of ATop(height) on each axis to
            // centre it on the pivot.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(lLeft - PubF.ATop(lTexture.height) / 2, lTop - PubF.ATop(lTexture.height) / 2, PubF.AHeight(lTexture.height), PubF.AHeight(lTexture.height)), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
            // Rotating by the negative angle restores GUI.matrix; without it, everything drawn
            // later in the pass would also be rotated.
            UnityEngine.GUIUtility.RotateAroundPivot(lAngle * -1, new UnityEngine.Vector2(lLeft, lTop));
        }
        return lAngle;
    }

    /// <summary>
    /// Per-channel state for DrawAnimationTex with 11 slots, so lChannel must be 0..10. The
    /// Top/Left pair records where each channel last drew, and a change of position restarts that
    /// channel at frame 0.
    /// </summary>
    [NonSerialized]
    public static int[] gDATTop = new int[11];
    [NonSerialized]
    public static int[] gDATLeft = new int[11];
    /// <summary>
    /// Current frame index per channel.
    /// </summary>
    [NonSerialized]
    public static int[] gDATTexNo = new int[11];
    /// <summary>
    /// Time accumulated on the current frame, compared against that frame's duration.
    /// </summary>
    [NonSerialized]
    public static float[] gDATInterval = new float[11];
    /// <summary>
    /// Ping-pong direction per channel: 0 steps forward, 1 steps backward.
    /// </summary>
    [NonSerialized]
    public static int[] gDATUpDown = new int[11];
    /// <summary>
    /// Per-channel cycle clock for DrawButtonJump, wrapped at 1500.
    /// </summary>
    [NonSerialized]
    public static float[] gBJInteveral = new float[11];

    //---- Tex Animation └
    public static void DrawTextureShrink(UnityEngine.Texture lTexture, int lLeft, int lTop, int lSpeed, float lTimeElapsed)
    {
        // Natural size, no scroll.
        DrawTextureShrink(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lSpeed, lTimeElapsed, false);
    }
    public static void DrawTextureShrink(UnityEngine.Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, int lSpeed, float lTimeElapsed)
    {
        // Explicit size, no scroll.
        DrawTextureShrink(lTexture, lLeft, lTop, lWidth, lHeight, lSpeed, lTimeElapsed, false);
    }
    public static void DrawTextureShrink(UnityEngine.Texture lTexture, int lLeft, int lTop, int lSpeed, float lTimeElapsed, bool lScroll)
    {
        // Natural size with the scroll flag.
        DrawTextureShrink(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lSpeed, lTimeElapsed, lScroll);
    }
    /// <summary>
    /// Changes alpha rather than size. The shared level gDTSInterval sweeps 0..1000 and back,
    /// advanced by lTimeElapsed times a speed factor (0:1x, 1:2x, 2:3.5x, 3:5x, 4:6.5x, anything
    /// else 8x). At speed 3 with 16 per call it rises 80 per call, so it peaks after 13 calls and
    /// is back at 0 about 13 calls later.
    /// </summary>
    public static void DrawTextureShrink(UnityEngine.Texture lTexture,
                                         int lLeft, int lTop, int lWidth, int lHeight,
                                         int lSpeed, float lTimeElapsed, bool lScroll)
    {
        // The guard compares the unscaled value. When several textures share a frame time, the
        // first caller in that frame sets the step and its speed, and the rest draw at the
        // resulting level.
        if (lTimeElapsed != gOldTimeElapsed)
        {
            gOldTimeElapsed = lTimeElapsed;
            switch (lSpeed)
            {
                case 0:
                    break;
                case 1:
                    lTimeElapsed = lTimeElapsed * 2.0f;
                    break;
                case 2:
                    lTimeElapsed = lTimeElapsed * 3.5f;
                    break;
                case 3:
                    lTimeElapsed = lTimeElapsed * 5;
                    break;
                case 4:
                    lTimeElapsed = lTimeElapsed * 6.5f;
                    break;
                default:
                    lTimeElapsed = lTimeElapsed * 8;
                    break;
            }

            // The rising phase clamps at 1000 and flips direction, discarding overshoot: 960 plus
            // 80 gives 1000, not 1040.
            if (gDTSUpDown == 0)
            {
                gDTSInterval = gDTSInterval + lTimeElapsed;
                if (gDTSInterval > 1000)
                {
                    gDTSInterval = 1000;
                    gDTSUpDown = 1;
                }
            }
            else
            {
                // The falling phase clamps at 0 and flips back to rising, again discarding
                // overshoot.
                gDTSInterval = gDTSInterval - lTimeElapsed;
                if (gDTSInterval < 0)
                {
                    gDTSInterval = 0;
                    gDTSUpDown = 0;
                }
            }
        }
        // Keeps the current RGB tint and replaces only alpha with the fade level.
        UnityEngine.GUI.color = new UnityEngine.Color(UnityEngine.GUI.color.r, UnityEngine.GUI.color.g, UnityEngine.GUI.color.b, gDTSInterval / 1000);
        DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll);
        // Alpha is set back to 1, not to the caller's previous alpha.
        UnityEngine.GUI.color = new UnityEngine.Color(UnityEngine.GUI.color.r, UnityEngine.GUI.color.g, UnityEngine.GUI.color.b, 1);
    }
    /// <summary>
    /// Plays the frames in lTexture, with per-frame durations in lTimeFrame measured in
    /// lTimeElapsed units, keyed by lChannel so up to 11 animations run independently. With lOneWay
    /// the frames loop 0..n-1 then 0 again; otherwise they ping-pong. The frame changes on the
    /// first call after its duration is exceeded, and surplus time is dropped because the interval
    /// restarts at 0.
    /// </summary>
    public static void DrawAnimationTex(UnityScript.Lang.Array lTexture, UnityScript.Lang.Array lTimeFrame, float lTimeElapsed, bool lOneWay, int lLeft, int lTop, int lChannel)
    {
        // Moving to a new position restarts at frame 0 but keeps the accumulated interval and the
        // ping-pong direction.
        if (gDATTop[lChannel] != lTop || gDATLeft[lChannel] != lLeft)
        {
            gDATTexNo[lChannel] = 0;
            gDATTop[lChannel] = lTop;
            gDATLeft[lChannel] = lLeft;
        }
        else
        {
            // Keeps the index in range if the list has become shorter since the last call.
            if (gDATTexNo[lChannel] >= lTexture.length) gDATTexNo[lChannel] = 0;
        }

        float ldATimeFrame;
        ldATimeFrame = default(float);
        // Duration of the current frame, unboxed as a float; lTimeFrame needs an entry for every
        // frame index in use.
        ldATimeFrame = RuntimeServices.UnboxSingle(lTimeFrame[gDATTexNo[lChannel]]);
        // The test is strict and uses time accumulated on earlier calls. A frame of 100 stays
        // visible until the total passes 100, and the switch happens on the following call.
        if (gDATInterval[lChannel] > ldATimeFrame)
        {
            if (lOneWay)
            {
                gDATTexNo[lChannel] = gDATTexNo[lChannel] + 1;
                if (gDATTexNo[lChannel] > lTexture.length - 1) gDATTexNo[lChannel] = 0;
            }
            else
            {
                // Forward past the last frame reverses and jumps to n-2, and backward past 0 jumps
                // to 1, so the end frames are not shown twice. Four frames play 0,1,2,3,2,1,0,1
                // and so on.
                if (gDATUpDown[lChannel] == 0)
                {
                    gDATTexNo[lChannel] = gDATTexNo[lChannel] + 1;
                    if (gDATTexNo[lChannel] > lTexture.length - 1)
                    {
                        gDATUpDown[lChannel] = 1;
                        gDATTexNo[lChannel] = lTexture.length - 2;
                    }
                }
                else
                {
                    gDATTexNo[lChannel] = gDATTexNo[lChannel] - 1;
                    if (gDATTexNo[lChannel] < 0)
                    {
                        gDATUpDown[lChannel] = 0;
                        gDATTexNo[lChannel] = 1;
                    }
                }
            }

            // Restarting at 0 makes each frame's timing independent of how far the previous one
            // overran.
            gDATInterval[lChannel] = 0;
        }
        else
        {
            // Time keeps adding up until it exceeds the current frame's duration.
            gDATInterval[lChannel] = gDATInterval[lChannel] + lTimeElapsed;
        }
        // Frames may be held as any object; an element that is not a Texture is converted with the
        // Boo runtime's Coerce before being drawn at natural size.
        object lFrameTex = lTexture[gDATTexNo[lChannel]];
        if (!(lFrameTex is Texture)) lFrameTex = RuntimeServices.Coerce(lFrameTex, typeof(Texture));
        DrawSimpleTexture((UnityEngine.Texture)lFrameTex, lLeft, lTop);
    }

    public static UnityEngine.Vector3 DrawTextureMoveIn(UnityEngine.Texture lTexture,
                                                        int lLeft, int lTop,
                                                        int lLeftToRight, int lTopToBottom,
                                                        UnityEngine.Vector3 lRetVector3,
                                                        float lMSec, float lTimeElapsed)
    {
        //x,y : Screen position, z : SetAlpha
        if (lRetVector3.z == 0)
        {
            // A z of 0 marks a fresh start, so passing a zeroed vector starts or restarts the
            // animation. After the first call with non-zero time z is non-zero, and this setup is
            // skipped. Entering from the left starts at -width, fully off screen.
            if (lLeftToRight == 1) lRetVector3.x = lTexture.width * -1;
            else if (lLeftToRight == 2) lRetVector3.x = PubF.gScreenWidth;
            else lRetVector3.x = lLeft;

            if (lTopToBottom == 1) lRetVector3.y = lTexture.height * -1;
            else if (lTopToBottom == 2) lRetVector3.y = PubF.gScreenHeight;
            else lRetVector3.y = lTop;
        }

        // Mode 1 moves right toward lLeft; mode 2 moves left; any other mode already started at
        // lLeft and does not move.
        if (lLeftToRight == 1)
        {
            if (!(lRetVector3.x >= lLeft))
            {
                // Speed is the full travel distance divided by lMSec. From -200 to lLeft 100 is
                // 300 units, so with lMSec 500 and 50 per call x gains 30 per call and arrives
                // after 10 calls, clamped so it never passes the target.
                lRetVector3.x = lRetVector3.x + (lTexture.width + lLeft) * lTimeElapsed / lMSec;
                if (!(lRetVector3.x <= lLeft)) lRetVector3.x = lLeft;
            }
        }
        else if (lLeftToRight == 2)
        {
            if (!(lRetVector3.x <= lLeft))
            {
                // From the right the distance is screen width minus lLeft, matching the start at
                // PubF.gScreenWidth.
                lRetVector3.x = lRetVector3.x - (PubF.gScreenWidth - lLeft) * lTimeElapsed / lMSec;
                if (!(lRetVector3.x >= lLeft)) lRetVector3.x = lLeft;
            }
        }
        // The vertical axis follows the same rules, using texture height and PubF.gScreenHeight.
        if (lTopToBottom == 1)
        {
            if (!(lRetVector3.y >= lTop))
            {
                lRetVector3.y = lRetVector3.y + (lTexture.height + lTop) * lTimeElapsed / lMSec;
                if (!(lRetVector3.y <= lTop)) lRetVector3.y = lTop;
            }
        }
        else if (lTopToBottom == 2)
        {
            if (!(lRetVector3.y <= lTop))
            {
                lRetVector3.y = lRetVector3.y - (PubF.gScreenHeight - lTop) * lTimeElapsed / lMSec;
                if (!(lRetVector3.y >= lTop)) lRetVector3.y = lTop;
            }
        }

        // The fade starts only when both axes sit exactly on target, and the clamps above make
        // that equality exact. While the texture is still sliding, alpha is held at 0.5.
        if (lRetVector3.x == lLeft && lRetVector3.y == lTop)
        {
            if (!(lRetVector3.z >= 1))
            {
                // Alpha rises by 0.5 per 300 time units, so from 0.5 it reaches 1 after 300 more,
                // for example 6 calls at 50 each, and is then clamped at 1.
                lRetVector3.z = lRetVector3.z + 0.5f * lTimeElapsed / 300;
                if (!(lRetVector3.z <= 1)) lRetVector3.z = 1;
            }
        }
        else
            lRetVector3.z = 0.5f;

        // GUI.color alpha is set and not reset before return, so the caller's later drawing in
        // this pass inherits it.
        UnityEngine.GUI.color = new UnityEngine.Color(UnityEngine.GUI.color.r, UnityEngine.GUI.color.g, UnityEngine.GUI.color.b, lRetVector3.z);

        // The dark backdrop is redrawn under the sliding texture on every call, and it too is
        // drawn at the alpha just set.
        Draw_Dark_BG();
        DrawSimpleTexture(lTexture, (int)lRetVector3.x, (int)lRetVector3.y);

        return lRetVector3;
    }

    /// <summary>
    /// Runs a 1500-unit cycle per channel. The first 800 units squash and stretch the texture in
    /// four 200-unit phases of up to 5 units each, and the remaining 700 draw it at rest. Each
    /// offset is half the size change, so the texture stays centred on its resting rectangle.
    /// </summary>
    public static void DrawButtonJump(UnityEngine.Texture lTexture, int lLeft, int lTop, float lTimeElapsed, int lChannel)
    {
        float lAmoun;
        lAmoun = default(float);
        gBJInteveral[lChannel] = gBJInteveral[lChannel] + lTimeElapsed;
        // Wraps by subtracting one period and keeping the remainder, so 1520 becomes 20.
        if (!(gBJInteveral[lChannel] <= 1500)) gBJInteveral[lChannel] = gBJInteveral[lChannel] - 1500;

        // Phase 1 (0..200): narrower and taller. At 100 the amount is 2.5, which gives 5 units
        // less width and 5 more height about the same centre.
        if (!(gBJInteveral[lChannel] > 200))
        {
            lAmoun = 5 * (gBJInteveral[lChannel] / 200);
            if (!(lAmoun <= 5)) lAmoun = 5;
            UnityEngine.GUI.DrawTexture(PubF.ARect((int)(lLeft + lAmoun), (int)(lTop - lAmoun), (int)(lTexture.width - lAmoun * 2), (int)(lTexture.height + lAmoun * 2)), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
        }
        else if (!(gBJInteveral[lChannel] > 400))
        {
            // Phase 2 (200..400): eases from the phase-1 extreme back to the resting size.
            lAmoun = 5 * ((gBJInteveral[lChannel] - 200) / 200);
            if (!(lAmoun <= 5)) lAmoun = 5;
            UnityEngine.GUI.DrawTexture(PubF.ARect((int)(lLeft + 5 - lAmoun), (int)(lTop - 5 + lAmoun), (int)(lTexture.width - 10 + lAmoun * 2), (int)(lTexture.height + 10 - lAmoun * 2)), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
        }
        else if (!(gBJInteveral[lChannel] > 600))
        {
            // Phase 3 (400..600): wider and shorter by the same amounts.
            lAmoun = 5 * ((gBJInteveral[lChannel] - 400) / 200);
            if (!(lAmoun <= 5)) lAmoun = 5;
            UnityEngine.GUI.DrawTexture(PubF.ARect((int)(lLeft - lAmoun), (int)(lTop + lAmoun), (int)(lTexture.width + lAmoun * 2), (int)(lTexture.height - lAmoun * 2)), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
        }
        else if (!(gBJInteveral[lChannel] > 800))
        {
            // Phase 4 (600..800): returns to rest, reaching the natural size at 800.
            lAmoun = 5 * ((gBJInteveral[lChannel] - 600) / 200);
            if (!(lAmoun <= 5)) lAmoun = 5;
            UnityEngine.GUI.DrawTexture(PubF.ARect((int)(lLeft - 5 + lAmoun), (int)(lTop + 5 - lAmoun), (int)(lTexture.width + 10 - lAmoun * 2), (int)(lTexture.height - 10 + lAmoun * 2)), lTexture, UnityEngine.ScaleMode.StretchToFill, true, 0);
        }
        else
        {
            // The resting part of the cycle uses the plain draw at natural size.
            DrawSimpleTexture(lTexture, lLeft, lTop);
        }
    }

    //---- Wrap text
    public static void DrawTextWrap(string lText, int lLeft, int lTop, int lWidth, int lHeight,
                                       UnityEngine.Vector3 lFont,
                                       UnityEngine.Color lColor, UnityEngine.Color lDefaultColor,
                                       int lAlignment)
    {
        // Uses the same colour, skin and scaled-matrix scheme as DrawText, but always wraps and
        // skips the LangF.gLessFontX reduction.
        if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) UnityEngine.GUI.color = lColor;
        else UnityEngine.GUI.color = lDefaultColor;

        if (lFont.z == 0) UnityEngine.GUI.skin = PubF.MainSkin[PubF.gLang];
        else UnityEngine.GUI.skin = PubF.MainSkin[(int)lFont.z];

        UnityEngine.GUI.skin.label.alignment = (UnityEngine.TextAnchor)lAlignment;
        UnityEngine.GUI.skin.label.fontSize = 26;
        UnityEngine.GUI.skin.label.wordWrap = true;

        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
        UnityEngine.GUI.Label(new UnityEngine.Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lText);
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
        // Wrap is switched off on the shared skin so later labels drawn with it do not inherit
        // wrapping.
        UnityEngine.GUI.skin.label.wordWrap = false;
        UnityEngine.GUI.color = lDefaultColor;
    }

    public static string InputText(string lText, int lLeft, int lTop, int lWidth, int lHeight,
                                    UnityEngine.Vector3 lFont, int lMaxLength,
                                    UnityEngine.Color lColor, UnityEngine.Color lDefaultColor,
                                    int lAlignment, bool lWordWrap = false)
    {
        int lFontNum;
        lFontNum = default(int);
        // Returns the possibly edited text, so the caller must store the result every frame or
        // typed input is lost. The colour goes to the textField normal text colour of the skin
        // current at this point, before the switch below; GUI.color is left alone.
        if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) UnityEngine.GUI.skin.textField.normal.textColor = lColor;
        else UnityEngine.GUI.skin.textField.normal.textColor = lDefaultColor;

        if (lFont.z == 0)
        {
            lFontNum = PubF.gLang;
            UnityEngine.GUI.skin = PubF.MainSkin[PubF.gLang];
        }
        else
        {
            lFontNum = (int)lFont.z;
            UnityEngine.GUI.skin = PubF.MainSkin[(int)lFont.z];
        }

        // Alignment, size 26 and wrap are set on the newly selected skin's textField style and
        // stay set after return.
        UnityEngine.GUI.skin.textField.alignment = (UnityEngine.TextAnchor)lAlignment;
        UnityEngine.GUI.skin.textField.fontSize = 26;
        UnityEngine.GUI.skin.textField.wordWrap = lWordWrap;

        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));
        // GUI.TextField returns the edited string, capped at lMaxLength characters; the rectangle
        // is divided by the font scales as in DrawText.
        lText = UnityEngine.GUI.TextField(new UnityEngine.Rect(lLeft / lFont.x, lTop / lFont.y, lWidth / lFont.x, lHeight / lFont.y), lText, lMaxLength);
        // Matrix goes back to identity, not to a saved value.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1, 1, 1));
        // On exit the text colour is set to lDefaultColor on the skin now current.
        UnityEngine.GUI.skin.textField.normal.textColor = lDefaultColor;

        return lText;
    }
    //======== New Drawing
    //---- Box
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lWidth, int lHeight, bool lHaveExit = true)
    {
        // -9999 for left and top is the sentinel for centring on screen; the title is empty and
        // alignment is 4.
        return Draw_NewBox(lBoxType, -9999, -9999, lWidth, lHeight, lHaveExit, string.Empty, 4, false);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lWidth, int lHeight, bool lHaveExit, bool lScroll)
    {
        // Centred, untitled, with the scroll flag.
        return Draw_NewBox(lBoxType, -9999, -9999, lWidth, lHeight, lHaveExit, string.Empty, 4, lScroll);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lWidth, int lHeight, bool lHaveExit, string lTitle)
    {
        // Centred with a title.
        return Draw_NewBox(lBoxType, -9999, -9999, lWidth, lHeight, lHaveExit, lTitle, 4, false);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lWidth, int lHeight, bool lHaveExit, string lTitle, bool lScroll)
    {
        return Draw_NewBox(lBoxType, -9999, -9999, lWidth, lHeight, lHaveExit, lTitle, 4, lScroll);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lWidth, int lHeight, bool lHaveExit, string lTitle, int lAlignment)
    {
        // Centred with title and explicit alignment.
        return Draw_NewBox(lBoxType, -9999, -9999, lWidth, lHeight, lHaveExit, lTitle, lAlignment, false);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lWidth, int lHeight, bool lHaveExit, string lTitle, int lAlignment, bool lScroll)
    {
        return Draw_NewBox(lBoxType, -9999, -9999, lWidth, lHeight, lHaveExit, lTitle, lAlignment, lScroll);
    }                                                             
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lLeft, int lTop, int lWidth, int lHeight, bool lHaveExit)
    {
        // Explicit position, untitled.
        return Draw_NewBox(lBoxType, lLeft, lTop, lWidth, lHeight, lHaveExit, string.Empty, 4, false);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lLeft, int lTop, int lWidth, int lHeight, bool lHaveExit, bool lScroll)
    {
        return Draw_NewBox(lBoxType, lLeft, lTop, lWidth, lHeight, lHaveExit, string.Empty, 4, lScroll);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lLeft, int lTop, int lWidth, int lHeight, bool lHaveExit, string lTitle)
    {
        // Explicit position with title.
        return Draw_NewBox(lBoxType, lLeft, lTop, lWidth, lHeight, lHaveExit, lTitle, 4, false);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lLeft, int lTop, int lWidth, int lHeight, bool lHaveExit, string lTitle, bool lScroll)
    {
        return Draw_NewBox(lBoxType, lLeft, lTop, lWidth, lHeight, lHaveExit, lTitle, 4, lScroll);
    }
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lLeft, int lTop, int lWidth, int lHeight, bool lHaveExit, string lTitle, int lAlignment)
    {
        return Draw_NewBox(lBoxType, lLeft, lTop, lWidth, lHeight, lHaveExit, lTitle, lAlignment, false);
    }
    /// <summary>
    /// Draws a nine-slice box from PubF's per-type texture arrays. It returns (left, top, exitX,
    /// exitY): the resolved corner and where the exit icon went, or 0,0 when no exit was drawn.
    /// Type 21 reuses type 4's textures under a grey translucent tint. Any other type outside 1 to
    /// Texbox_head_1.Length-1 draws nothing but still returns the resolved corner.
    /// </summary>
    public static UnityEngine.Vector4 Draw_NewBox(int lBoxType, int lLeft, int lTop, int lWidth, int lHeight, bool lHaveExit, string lTitle, int lAlignment, bool lScroll)
    {
        int x = 0;
        int y = 0;
        UnityEngine.Color lColor = UnityEngine.GUI.color;
        
        // Integer centring: width 784 on a 1280-wide screen gives left (1280-784)/2 = 248.
        if (lLeft == -9999) lLeft = (PubF.gScreenWidth - lWidth) / 2;
        if (lTop == -9999) lTop = (PubF.gScreenHeight - lHeight) / 2;

        // The lower bound of 1 means index 0 of each box array is never drawn from.
        if (lBoxType >= 1 && lBoxType < PubF.Texbox_head_1.Length)
        {
            // Types above 1 draw at 80% opacity, while type 1 keeps the caller's colour. The
            // colour is restored after the frame pieces and before the title and exit icon.
            if (lBoxType > 1)
                UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, 0.8f);

            //---- Head
            DrawSimpleTexture(PubF.Texbox_head_1[lBoxType], lLeft, lTop, lScroll);
            // Pieces sit on a 30-unit grid: the middle strip starts 30 in and spans width-60, and
            // the right piece starts at width-30. The seams line up only when the corner art is 30
            // wide.
            DrawSimpleTexture(PubF.Texbox_head_2[lBoxType], lLeft + 30, lTop, lWidth - 60, PubF.Texbox_head_2[lBoxType].height, lScroll);
            DrawSimpleTexture(PubF.Texbox_head_3[lBoxType], lLeft + (lWidth - 30), lTop, lScroll);

            //---- Body
            DrawSimpleTexture(PubF.Texbox_body_1[lBoxType], lLeft, lTop + 46, PubF.Texbox_body_1[lBoxType].width, lHeight - 92, lScroll);
            // The body fills the space between 46-unit head and bottom rows: height 500 gives a
            // 408-high body from top+46 to top+454.
            DrawSimpleTexture(PubF.Texbox_body_2[lBoxType], lLeft + 30, lTop + 46, lWidth - 60, lHeight - 92, lScroll);
            DrawSimpleTexture(PubF.Texbox_body_3[lBoxType], lLeft + (lWidth - 30), lTop + 46, PubF.Texbox_body_3[lBoxType].width, lHeight - 92, lScroll);

            //---- Bottom
            DrawSimpleTexture(PubF.Texbox_bottom_1[lBoxType], lLeft, lTop + (lHeight - 46), lScroll);
            // The bottom row starts at top + height - 46 and is stretched across the middle like
            // the head.
            DrawSimpleTexture(PubF.Texbox_bottom_2[lBoxType], lLeft + 30, lTop + (lHeight - 46), lWidth - 60, PubF.Texbox_bottom_2[lBoxType].height, lScroll);
            DrawSimpleTexture(PubF.Texbox_bottom_3[lBoxType], lLeft + (lWidth - 30), lTop + (lHeight - 46), lScroll);
            // The caller's colour comes back before the title and exit icon, so they are not drawn
            // at 80% opacity.
            UnityEngine.GUI.color = lColor;

            //---- Title
            if (lBoxType == 1)
            {
                // A title is drawn only for type 1, and only for alignment 3 (left, inset 20) or 4
                // (centred), within the head row's height. White is requested, subject to
                // DrawText's rule about the default colour.
                if (lAlignment == 3)
                    DrawText(lTitle, lLeft + 20, lTop, lWidth, PubF.Texbox_head_1[lBoxType].height,
                            new UnityEngine.Vector3(1, 1, 0), UnityEngine.Color.white, PubF.gDefaultColor, 3);
                else if (lAlignment == 4)
                    DrawText(lTitle, lLeft, lTop, lWidth, PubF.Texbox_head_1[lBoxType].height,
                            new UnityEngine.Vector3(1, 1, 0), UnityEngine.Color.white, PubF.gDefaultColor, 4);
            }

            //---- Exit └
            if (lHaveExit)
            {
                if (lBoxType == 1)
                {
                    // The exit icon sits at the right edge: for type 1 it is 8 into a 46-unit slot
                    // and 4 above the top. With left 248 and width 784, x = 248+738+8 = 994. Other
                    // types sit 15 in and 14 above.
                    x = lLeft + (lWidth - 46) + 8;
                    y = lTop - 4;
                }
                else
                {
                    x = lLeft + (lWidth - 46) + 15;
                    y = lTop - 14;
                }
                DrawSimpleTexture(PubF.Texbox_exit[lBoxType], x, y, lScroll);
            }
        }
        //---- Custom Box └
        else if (lBoxType == 21) //---- az_dark
        {
            // The type-21 tint (0.8 grey, 0.7 alpha) covers every frame piece, and the caller's
            // colour is restored afterwards.
            UnityEngine.GUI.color = new UnityEngine.Color(0.8f, 0.8f, 0.8f, 0.7f);

            //---- Head
            DrawSimpleTexture(PubF.Texbox_head_1[4], lLeft, lTop, lScroll);
            DrawSimpleTexture(PubF.Texbox_head_2[4], lLeft + 30, lTop, lWidth - 60, PubF.Texbox_head_2[4].height, lScroll);
            DrawSimpleTexture(PubF.Texbox_head_3[4], lLeft + (lWidth - 30), lTop, lScroll);

            //---- Body
            DrawSimpleTexture(PubF.Texbox_body_1[4], lLeft, lTop + 46, PubF.Texbox_body_1[4].width, lHeight - 92, lScroll);
            DrawSimpleTexture(PubF.Texbox_body_2[4], lLeft + 30, lTop + 46, lWidth - 60, lHeight - 92, lScroll);
            DrawSimpleTexture(PubF.Texbox_body_3[4], lLeft + (lWidth - 30), lTop + 46, PubF.Texbox_body_3[4].width, lHeight - 92, lScroll);

            //---- Bottom
            DrawSimpleTexture(PubF.Texbox_bottom_1[4], lLeft, lTop + (lHeight - 46), lScroll);
            DrawSimpleTexture(PubF.Texbox_bottom_2[4], lLeft + 30, lTop + (lHeight - 46), lWidth - 60, PubF.Texbox_bottom_2[4].height, lScroll);
            DrawSimpleTexture(PubF.Texbox_bottom_3[4], lLeft + (lWidth - 30), lTop + (lHeight - 46), lScroll);
            UnityEngine.GUI.color = lColor;

            //---- Exit └
            if (lHaveExit)
            {
                // Same exit placement as the non-1 types, using type 4's exit texture.
                x = lLeft + (lWidth - 46) + 15;
                y = lTop - 14;

                DrawSimpleTexture(PubF.Texbox_exit[4], x, y, lScroll);
            }
        }

        // Returns the resolved corner even when the type matched nothing, so callers can still lay
        // out relative to it.
        return new UnityEngine.Vector4(lLeft, lTop, x, y); //├Return exit btn left,top└
    }

    //---- Box: SeparateBar └
    public static void Draw_New_Separate(int lType, int lLeft, int lTop, int lWidthHeight, bool lScroll = false)
    {
        // Type 1 draws a horizontal divider of length lWidthHeight with 30-unit end caps. Any
        // other type draws a vertical one whose middle starts 30 down and spans lWidthHeight-40,
        // with the bottom cap 10 before the end.
        if (lType == 1)
        {
            DrawSimpleTexture(PubF.Texbox_leather_body_separate_1, lLeft, lTop, lScroll);
            DrawSimpleTexture(PubF.Texbox_leather_body_separate_2, lLeft + 30, lTop, lWidthHeight - 60, PubF.Texbox_leather_body_separate_2.height, lScroll);
            DrawSimpleTexture(PubF.Texbox_leather_body_separate_3, lLeft + (lWidthHeight - 30), lTop, lScroll);
        }
        else
        {
            DrawSimpleTexture(PubF.Texbox_leather_body_separate_vertical_1, lLeft, lTop, lScroll);
            DrawSimpleTexture(PubF.Texbox_leather_body_separate_vertical_2, lLeft, lTop + 30, PubF.Texbox_leather_body_separate_vertical_2.width, lWidthHeight - 40, lScroll);
            DrawSimpleTexture(PubF.Texbox_leather_body_separate_vertical_3, lLeft, lTop + (lWidthHeight - 10), lScroll);
        }
    }

    //---- Button └
    //---- 버튼이 누른건지(true), 가만히 있는건지(false) 구분
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, bool lButtonOn)
    {
        // No amount, no scroll, no highlight, no new-user pulse.
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, 0, lButtonOn, false, false, false, 0);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, bool lButtonOn, bool lNewUser, float lTimeElapsed)
    {
        // Adds the new-user pulse.
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, 0, lButtonOn, false, false, lNewUser, lTimeElapsed);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, long lAmount, bool lButtonOn)
    {
        // lAmount is the number printed on icon types 10 to 15; other types ignore it.
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, lAmount, lButtonOn, false, false, false, 0);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, long lAmount, bool lButtonOn, bool lNewUser, float lTimeElapsed)
    {
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, lAmount, lButtonOn, false, false, lNewUser, lTimeElapsed);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, bool lButtonOn, bool lScroll)
    {
        // Scroll flag only.
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, 0, lButtonOn, lScroll, false, false, 0);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, bool lButtonOn, bool lScroll, bool lNewUser, float lTimeElapsed)
    {
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, 0, lButtonOn, lScroll, false, lNewUser, lTimeElapsed);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, long lAmount, bool lButtonOn, bool lScroll)
    {
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, lAmount, lButtonOn, lScroll, false, false, 0);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, long lAmount, bool lButtonOn, bool lScroll, bool lNewUser, float lTimeElapsed)
    {
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, lAmount, lButtonOn, lScroll, false, lNewUser, lTimeElapsed);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, bool lButtonOn, bool lScroll, bool lHighLight)
    {
        // Highlight overlay without an amount or pulse.
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, 0, lButtonOn, lScroll, lHighLight, false, 0);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, bool lButtonOn, bool lScroll, bool lHighLight, bool lNewUser, float lTimeElapsed)
    {
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, 0, lButtonOn, lScroll, lHighLight, lNewUser, lTimeElapsed);
    }
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, long lAmount, bool lButtonOn, bool lScroll, bool lHighLight)
    {
        return Draw_NewButtonDown(lType, lLeft, lTop, lWidth, lAmount, lButtonOn, lScroll, lHighLight, false, 0);
    }
    /// <summary>
    /// Builds a button of width lWidth from a left cap, a stretched middle and a right cap chosen
    /// by lType, each drawn with DrawButtonDown so all three darken and sink together when
    /// lButtonOn. The height comes from the left cap, so an unknown lType returns a zero-height
    /// rectangle and draws only the optional highlight.
    /// </summary>
    public static UnityEngine.Rect Draw_NewButtonDown(int lType, int lLeft, int lTop, int lWidth, long lAmount, bool lButtonOn, bool lScroll, bool lHighLight, bool lNewUser, float lTimeElapsed)
    {
        int lHeight;

        lHeight = 0;

        if (lType == 1)
        {
            // The middle spans lWidth minus both cap widths, starting after the left cap. Caps of
            // 20 and 20 on a 200-wide button give a 160-wide middle at left+20. The right cap is
            // placed at lWidth minus the left cap's width.
            lHeight = PubF.TexPT_btn_green_1.height;
            DrawButtonDown(PubF.TexPT_btn_green_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_green_2, lLeft + PubF.TexPT_btn_green_1.width, lTop, lWidth - (PubF.TexPT_btn_green_1.width + PubF.TexPT_btn_green_3.width), PubF.TexPT_btn_green_1.height,  lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_green_3, lLeft + (lWidth - PubF.TexPT_btn_green_1.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 2)
        {
            lHeight = PubF.TexPT_btn_red_1.height;
            DrawButtonDown(PubF.TexPT_btn_red_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_red_2, lLeft + PubF.TexPT_btn_red_1.width, lTop, lWidth - (PubF.TexPT_btn_red_1.width + PubF.TexPT_btn_red_3.width), PubF.TexPT_btn_red_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_red_3, lLeft + (lWidth - PubF.TexPT_btn_red_1.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 3)
        {
            lHeight = PubF.TexPT_btn_blue_1.height;
            DrawButtonDown(PubF.TexPT_btn_blue_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_blue_2, lLeft + PubF.TexPT_btn_blue_1.width, lTop, lWidth - (PubF.TexPT_btn_blue_1.width + PubF.TexPT_btn_blue_3.width), PubF.TexPT_btn_blue_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_blue_3, lLeft + (lWidth - PubF.TexPT_btn_blue_1.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 4)
        {
            lHeight = PubF.TexPT_btn_dark_1.height;
            DrawButtonDown(PubF.TexPT_btn_dark_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_dark_2, lLeft + PubF.TexPT_btn_dark_1.width, lTop, lWidth - (PubF.TexPT_btn_dark_1.width + PubF.TexPT_btn_dark_3.width), PubF.TexPT_btn_dark_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_dark_3, lLeft + (lWidth - PubF.TexPT_btn_dark_1.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 5)
        {
            lHeight = PubF.TexPT_btn_orange_1.height;
            DrawButtonDown(PubF.TexPT_btn_orange_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_orange_2, lLeft + PubF.TexPT_btn_orange_1.width, lTop, lWidth - (PubF.TexPT_btn_orange_1.width + PubF.TexPT_btn_orange_3.width), PubF.TexPT_btn_orange_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_orange_3, lLeft + (lWidth - PubF.TexPT_btn_orange_1.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 6)
        {
            lHeight = PubF.TexBE_bet_2a_btn_1a.height;
            DrawButtonDown(PubF.TexBE_bet_2a_btn_1a, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexBE_bet_2a_btn_1b, lLeft + PubF.TexBE_bet_2a_btn_1a.width, lTop, lWidth - (PubF.TexBE_bet_2a_btn_1a.width + PubF.TexBE_bet_2a_btn_1c.width), PubF.TexBE_bet_2a_btn_1a.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexBE_bet_2a_btn_1c, lLeft + (lWidth - PubF.TexBE_bet_2a_btn_1a.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 7)
        {
            lHeight = PubF.TexBE_bet_3_btn_1a.height;
            DrawButtonDown(PubF.TexBE_bet_3_btn_1a, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexBE_bet_3_btn_1b, lLeft + PubF.TexBE_bet_3_btn_1a.width, lTop, lWidth - (PubF.TexBE_bet_3_btn_1a.width + PubF.TexBE_bet_3_btn_1c.width), PubF.TexBE_bet_3_btn_1a.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexBE_bet_3_btn_1c, lLeft + (lWidth - PubF.TexBE_bet_3_btn_1a.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 8)
        {
            lHeight = PubF.TexBE_bet_2_btn_1_dark_a.height;
            DrawButtonDown(PubF.TexBE_bet_2_btn_1_dark_a, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexBE_bet_2_btn_1_dark_b, lLeft + PubF.TexBE_bet_2_btn_1_dark_a.width, lTop, lWidth - (PubF.TexBE_bet_2_btn_1_dark_a.width + PubF.TexBE_bet_2_btn_1_dark_c.width), PubF.TexBE_bet_2_btn_1_dark_a.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexBE_bet_2_btn_1_dark_c, lLeft + (lWidth - PubF.TexBE_bet_2_btn_1_dark_a.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 9)
        {
            lHeight = PubF.TexPT_btn_gold_1.height;
            DrawButtonDown(PubF.TexPT_btn_gold_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_gold_2, lLeft + PubF.TexPT_btn_gold_1.width, lTop, lWidth - (PubF.TexPT_btn_gold_1.width + PubF.TexPT_btn_gold_3.width), PubF.TexPT_btn_gold_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_gold_3, lLeft + (lWidth - PubF.TexPT_btn_gold_1.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 10)//-- Energy
        {
            lHeight = PubF.TexPT_btn_energy_icon_1.height;
            DrawButtonDown(PubF.TexPT_btn_energy_icon_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_energy_icon_2, lLeft + PubF.TexPT_btn_energy_icon_1.width, lTop, lWidth - (PubF.TexPT_btn_energy_icon_1.width + PubF.TexPT_btn_energy_icon_3.width), PubF.TexPT_btn_energy_icon_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_energy_icon_3, lLeft + (lWidth - PubF.TexPT_btn_energy_icon_1.width), lTop, lButtonOn, lScroll);
            // The icon is drawn after the frame so it overlays the left cap. The number area
            // starts 55 in and is 80 narrower, centred via alignment 4 and drawn in yellow by
            // PubF.DrawNumber.
            DrawButtonDown(PubF.TexPT_btn_energy_icon, lLeft + 10, lTop, lButtonOn, lScroll);
            PubF.DrawNumber(PubF.CStr(lAmount), lLeft + 55, lTop, lWidth - 80, lHeight, 4, UnityEngine.Color.yellow, lScroll);
        }
        else if (lType == 11)//-- Credit
        {
            lHeight = PubF.TexPT_btn_credit_icon_1.height;
            DrawButtonDown(PubF.TexPT_btn_credit_icon_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_credit_icon_2, lLeft + PubF.TexPT_btn_credit_icon_1.width, lTop, lWidth - (PubF.TexPT_btn_credit_icon_1.width + PubF.TexPT_btn_credit_icon_3.width), PubF.TexPT_btn_credit_icon_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_credit_icon_3, lLeft + (lWidth - PubF.TexPT_btn_credit_icon_1.width), lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_credit_icon, lLeft + 10, lTop, lButtonOn, lScroll);
            // Credit variant: same layout with a 70-narrower number area.
            PubF.DrawNumber(PubF.CStr(lAmount), lLeft + 55, lTop, lWidth - 70, lHeight, 4, UnityEngine.Color.yellow, lScroll);
        }
        else if (lType == 12)//-- Diamond
        {
            lHeight = PubF.TexPT_btn_diamond_icon_1.height;
            DrawButtonDown(PubF.TexPT_btn_diamond_icon_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_diamond_icon_2, lLeft + PubF.TexPT_btn_diamond_icon_1.width, lTop, lWidth - (PubF.TexPT_btn_diamond_icon_1.width + PubF.TexPT_btn_diamond_icon_3.width), PubF.TexPT_btn_diamond_icon_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_diamond_icon_3, lLeft + (lWidth - PubF.TexPT_btn_diamond_icon_1.width), lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_diamond_icon, lLeft + 10, lTop, lButtonOn, lScroll);
            // Diamond variant: same layout with a 65-narrower number area.
            PubF.DrawNumber(PubF.CStr(lAmount), lLeft + 55, lTop, lWidth - 65, lHeight, 4, UnityEngine.Color.yellow, lScroll);
        }
        else if (lType == 13)//-- Energy Gray
        {
            // The grey variants share one dark frame texture set and differ only in icon and
            // number width; the number is drawn in grey.
            lHeight = PubF.TexPT_btn_icon_dark_1.height;
            DrawButtonDown(PubF.TexPT_btn_icon_dark_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_icon_dark_2, lLeft + PubF.TexPT_btn_icon_dark_1.width, lTop, lWidth - (PubF.TexPT_btn_icon_dark_1.width + PubF.TexPT_btn_icon_dark_3.width), PubF.TexPT_btn_icon_dark_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_icon_dark_3, lLeft + (lWidth - PubF.TexPT_btn_icon_dark_1.width), lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_energy_icon_dark, lLeft + 10, lTop, lButtonOn, lScroll);
            PubF.DrawNumber(PubF.CStr(lAmount), lLeft + 55, lTop, lWidth - 80, lHeight, 4, UnityEngine.Color.gray, lScroll);
        }
        else if (lType == 14)//-- Credit Gray
        {
            lHeight = PubF.TexPT_btn_icon_dark_1.height;
            DrawButtonDown(PubF.TexPT_btn_icon_dark_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_icon_dark_2, lLeft + PubF.TexPT_btn_icon_dark_1.width, lTop, lWidth - (PubF.TexPT_btn_icon_dark_1.width + PubF.TexPT_btn_icon_dark_3.width), PubF.TexPT_btn_icon_dark_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_icon_dark_3, lLeft + (lWidth - PubF.TexPT_btn_icon_dark_1.width), lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_credit_icon_dark, lLeft + 10, lTop, lButtonOn, lScroll);
            PubF.DrawNumber(PubF.CStr(lAmount), lLeft + 55, lTop, lWidth - 70, lHeight, 4, UnityEngine.Color.gray, lScroll);
        }
        else if (lType == 15)//-- Diamond Gray
        {
            lHeight = PubF.TexPT_btn_icon_dark_1.height;
            DrawButtonDown(PubF.TexPT_btn_icon_dark_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_icon_dark_2, lLeft + PubF.TexPT_btn_icon_dark_1.width, lTop, lWidth - (PubF.TexPT_btn_icon_dark_1.width + PubF.TexPT_btn_icon_dark_3.width), PubF.TexPT_btn_icon_dark_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_icon_dark_3, lLeft + (lWidth - PubF.TexPT_btn_icon_dark_1.width), lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_diamond_icon_dark, lLeft + 10, lTop, lButtonOn, lScroll);
            PubF.DrawNumber(PubF.CStr(lAmount), lLeft + 55, lTop, lWidth - 65, lHeight, 4, UnityEngine.Color.gray, lScroll);
        }
        else if (lType == 16)
        {
            lHeight = PubF.TexPT_btn_gold_black_1.height;
            DrawButtonDown(PubF.TexPT_btn_gold_black_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_gold_black_2, lLeft + PubF.TexPT_btn_gold_black_1.width, lTop, lWidth - (PubF.TexPT_btn_gold_black_1.width + PubF.TexPT_btn_gold_black_3.width), PubF.TexPT_btn_gold_black_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_gold_black_3, lLeft + (lWidth - PubF.TexPT_btn_gold_black_1.width), lTop, lButtonOn, lScroll);
        }
        else if (lType == 17)
        {
            lHeight = PubF.TexPT_btn_pink_1.height;
            DrawButtonDown(PubF.TexPT_btn_pink_1, lLeft, lTop, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_pink_2, lLeft + PubF.TexPT_btn_pink_1.width, lTop, lWidth - (PubF.TexPT_btn_pink_1.width + PubF.TexPT_btn_pink_3.width), PubF.TexPT_btn_pink_1.height, lButtonOn, lScroll);
            DrawButtonDown(PubF.TexPT_btn_pink_3, lLeft + (lWidth - PubF.TexPT_btn_pink_1.width), lTop, lButtonOn, lScroll);
        }
        // The highlight is drawn after the base, so it lies on top. Bet types 6 to 8 use their own
        // light set; every other type, including unknown ones, uses the generic highlight.
        if (lHighLight)
        {
            switch (lType)
            {
                case 6:
                case 7:
                case 8:
                    DrawButtonDown(PubF.TexBE_bet_2_btn_1_light_a, lLeft, lTop, lButtonOn, lScroll);
                    DrawButtonDown(PubF.TexBE_bet_2_btn_1_light_b, lLeft + PubF.TexBE_bet_2_btn_1_light_a.width, lTop, lWidth - (PubF.TexBE_bet_2_btn_1_light_a.width + PubF.TexBE_bet_2_btn_1_light_c.width), PubF.TexBE_bet_2_btn_1_light_a.height, lButtonOn, lScroll);
                    DrawButtonDown(PubF.TexBE_bet_2_btn_1_light_c, lLeft + (lWidth - PubF.TexBE_bet_2_btn_1_light_a.width), lTop, lButtonOn, lScroll);
                    break;
                default:
                    DrawButtonDown(PubF.TexPT_btn_highlight_1, lLeft, lTop, lButtonOn, lScroll);
                    DrawButtonDown(PubF.TexPT_btn_highlight_2, lLeft + PubF.TexPT_btn_highlight_1.width, lTop, lWidth - (PubF.TexPT_btn_highlight_1.width + PubF.TexPT_btn_highlight_3.width), PubF.TexPT_btn_highlight_1.height, lButtonOn, lScroll);
                    DrawButtonDown(PubF.TexPT_btn_highlight_3, lLeft + (lWidth - PubF.TexPT_btn_highlight_1.width), lTop, lButtonOn, lScroll);
                    break;
            }
        }

        // The new-user pulse spans the whole button at speed 4, through the shared
        // DrawTextureShrink fade.
        if (lNewUser)
            DrawTextureShrink(PubF.TexPT_btn_light, lLeft, lTop, lWidth, lHeight, 4, lTimeElapsed, lScroll);

        // Full button rectangle for hit-testing, unaffected by the pressed offset.
        return PubF.ARect(lLeft, lTop, lWidth, lHeight);
    }
    //---- High-light : Select table, Confirm button etc...
    public static void Draw_HighLight(int lLeft, int lTop, int lWidth, int lHeight, bool lButtonOn, bool lScroll)
    {
        // Generic highlight frame over any rectangle. Only the middle strip takes lHeight; the
        // caps draw at their natural height and sink with lButtonOn.
        DrawButtonDown(PubF.TexPT_btn_highlight_1, lLeft, lTop, lButtonOn, lScroll);
        DrawButtonDown(PubF.TexPT_btn_highlight_2, lLeft + PubF.TexPT_btn_highlight_1.width, lTop, lWidth - (PubF.TexPT_btn_highlight_1.width + PubF.TexPT_btn_highlight_3.width), lHeight, lButtonOn, lScroll);
        DrawButtonDown(PubF.TexPT_btn_highlight_3, lLeft + (lWidth - PubF.TexPT_btn_highlight_1.width), lTop, lButtonOn, lScroll);
    }

    //---- Title bar └
    public static void Draw_NewBar(int lType, int lLeft, int lTop, int lWidth, int lHeight, string lDesc, int lAlignment)
    {
        // Non-scroll version of the title bar.
        Draw_NewBar(lType, lLeft, lTop, lWidth, lHeight, lDesc, lAlignment, false);
    }

    /// <summary>
    /// Draws a three-part title bar from texture set lType (1 to 13) with lDesc inset 8 on each
    /// side. The text colour is white for 1, 3 and 5, dark blue for 6, and black otherwise. It is
    /// passed with GUI.color as the default, so it shows only when the current tint is white in r,
    /// g and b.
    /// </summary>
    public static void Draw_NewBar(int lType, int lLeft, int lTop, int lWidth, int lHeight, string lDesc, int lAlignment, bool lScroll)
    {
        UnityEngine.Color lFontColor = UnityEngine.Color.black;

        switch (lType)
        {
            case 1:
            case 3:
            case 5:
                lFontColor = UnityEngine.Color.white;
                break;
            case 6:
                lFontColor = new UnityEngine.Color(0, 0, 0.7f);
                break;
        }

        // Types outside 1..13 draw nothing; each title-bar array needs at least 14 entries for
        // type 13.
        if (lType >= 1 && lType <= 13)
        {
            DrawSimpleTexture(PubF.Texbox_title_bar_a[lType], lLeft, lTop, PubF.Texbox_title_bar_a[lType].width, lHeight, lScroll);
            DrawSimpleTexture(PubF.Texbox_title_bar_b[lType], lLeft + PubF.Texbox_title_bar_a[lType].width, lTop, lWidth - (PubF.Texbox_title_bar_a[lType].width + PubF.Texbox_title_bar_c[lType].width), lHeight, lScroll);
            DrawSimpleTexture(PubF.Texbox_title_bar_c[lType], lLeft + (lWidth - PubF.Texbox_title_bar_a[lType].width), lTop, PubF.Texbox_title_bar_c[lType].width, lHeight, lScroll);

            // The scroll path uses unscaled DrawTextScroll at size 22 with the language skin; the
            // other path uses scaled DrawText at scale 1,1.
            if (lScroll)
                DrawTextScroll(lDesc, lLeft + 8, lTop, lWidth - 16, lHeight, 0, 22, lFontColor, UnityEngine.GUI.color, lAlignment, false);
            else
                DrawText(lDesc, lLeft + 8, lTop, lWidth - 16, lHeight, new UnityEngine.Vector3(1, 1, 0), lFontColor, UnityEngine.GUI.color, lAlignment);
        }
    }
    //---- Highlight └
    public static void Draw_HighLight(int lLeft, int lTop, int lWidth, object lHeight, bool lScroll)
    {
        // Height arrives as an object and is unboxed to int by the Boo runtime on every use. All
        // three pieces stretch to it, and the right piece is placed by its own width.
        DrawSimpleTexture(PubF.Texbox_highlight_a, lLeft, lTop, PubF.Texbox_highlight_a.width, RuntimeServices.UnboxInt32(lHeight), lScroll);
        DrawSimpleTexture(PubF.Texbox_highlight_b, lLeft + PubF.Texbox_highlight_a.width, lTop, lWidth - (PubF.Texbox_highlight_a.width + PubF.Texbox_highlight_c.width), RuntimeServices.UnboxInt32(lHeight), lScroll);
        DrawSimpleTexture(PubF.Texbox_highlight_c, lLeft + (lWidth - PubF.Texbox_highlight_c.width), lTop, PubF.Texbox_highlight_c.width, RuntimeServices.UnboxInt32(lHeight), lScroll);
    }
}
