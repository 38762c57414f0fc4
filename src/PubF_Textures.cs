/*
 * Fills PubF's static texture fields from Unity Resources by name, then loads the hostess picture
 * and name. LoadPublicTexture runs every load through LoadTextureFromRes, which returns a texture
 * already held and goes to Resources.Load only when the field is null. A repeat run therefore
 * fetches only what is missing, while the five language images are nulled first so gLangStr is
 * applied again. Numbered sets are built as base name plus index, mostly from 1, sized by each
 * array's own length. LoadGirl always reloads by gGirlNo, and Reset_Texture drops the hostess
 * picture and clears two horse icon arrays.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class PubF : MonoBehaviour
{
    // Load public texture
    public static void LoadPublicTexture()
    {
        // One counter serves every loop below; each loop resets it in its own header, so no loop
        // depends on where the previous one stopped.
        int i = 0;

        // Language
        TexPT_btn_help = null;
        // Nulling these is what lets a language change take effect: LoadTextureFromRes hands back
        // any texture it is given, so a second run would otherwise keep the images of the previous
        // gLangStr.
        TexLC_memu_stamp_1 = null;
        TexLC_memu_stamp_2 = null;
        TexLC_memu_stamp_3 = null;
        TexLC_memu_stamp_4 = null;

        // The language suffix gLangStr is appended to the base name, so a suffix such as "_x" asks
        // for "PT_btn_help_x". These five fields are set to null just above, so each call is
        // handed null rather than the texture from an earlier run of this method.
        TexPT_btn_help               = (Texture2D) LoadTextureFromRes(TexPT_btn_help,               Boo.Lang.Runtime.RuntimeServices.op_Addition("PT_btn_help",               gLangStr));
        // Same language-suffixed pattern as the help button; the stamps are numbered 1 to 4 and
        // each one must exist in the resources for every language suffix that gLangStr can hold.
        TexLC_memu_stamp_1          = (Texture2D) LoadTextureFromRes(TexLC_memu_stamp_1,          Boo.Lang.Runtime.RuntimeServices.op_Addition("LC_memu_stamp_1",          gLangStr));
        // When a stamp is missing for the current suffix, Resources.Load gives null and the field
        // stays null until a later run finds the resource.
        TexLC_memu_stamp_2          = (Texture2D) LoadTextureFromRes(TexLC_memu_stamp_2,          Boo.Lang.Runtime.RuntimeServices.op_Addition("LC_memu_stamp_2",          gLangStr));
        TexLC_memu_stamp_3          = (Texture2D) LoadTextureFromRes(TexLC_memu_stamp_3,          Boo.Lang.Runtime.RuntimeServices.op_Addition("LC_memu_stamp_3",          gLangStr));
        TexLC_memu_stamp_4          = (Texture2D) LoadTextureFromRes(TexLC_memu_stamp_4,          Boo.Lang.Runtime.RuntimeServices.op_Addition("LC_memu_stamp_4",          gLangStr));

        // General
        TexPT_backButton2           = (Texture2D) LoadTextureFromRes(TexPT_backButton2,           "PT_backButton2");
        // Every call passes the field's current value along with the resource name, so running
        // this method again hands the previously loaded texture back in. The cast to Texture2D
        // throws InvalidCastException if a non-null object of another type comes back.
        TexPT_btn_delete2           = (Texture2D) LoadTextureFromRes(TexPT_btn_delete2,           "PT_btn_delete2");
        // After the first successful run each of these fields already holds its texture, so a
        // later call returns it unchanged without going to Resources.
        TexPT_btn_Detail            = (Texture2D) LoadTextureFromRes(TexPT_btn_Detail,            "PT_btn_Detail");
        TexPT_icon_email            = (Texture2D) LoadTextureFromRes(TexPT_icon_email,            "PT_icon_email");
        // Gift, horse, user, group, shirt and jockey icons are single fields; a missing resource
        // leaves only that one field null, and the loading of the rest goes on.
        TexPT_Gift_icon             = (Texture2D) LoadTextureFromRes(TexPT_Gift_icon,             "PT_Gift_icon");
        TexPT_Horse_icon            = (Texture2D) LoadTextureFromRes(TexPT_Horse_icon,            "PT_Horse_icon");
        TexPT_User_icon             = (Texture2D) LoadTextureFromRes(TexPT_User_icon,             "PT_User_icon");
        TexPT_UserGroup_icon        = (Texture2D) LoadTextureFromRes(TexPT_UserGroup_icon,        "PT_UserGroup_icon");
        TexPT_Shirt_icon            = (Texture2D) LoadTextureFromRes(TexPT_Shirt_icon,            "PT_Shirt_icon");
        TexPT_Jockey_icon           = (Texture2D) LoadTextureFromRes(TexPT_Jockey_icon,           "PT_Jockey_icon");
        // The three qty images are separate fields with the number in the name, so nothing here
        // maps a quantity to one of them.
        TexPT_qty1                  = (Texture2D) LoadTextureFromRes(TexPT_qty1,                  "PT_qty1");
        TexPT_qty2                  = (Texture2D) LoadTextureFromRes(TexPT_qty2,                  "PT_qty2");
        TexPT_qty3                  = (Texture2D) LoadTextureFromRes(TexPT_qty3,                  "PT_qty3");
        TexPT_GoToLinkButton        = (Texture2D) LoadTextureFromRes(TexPT_GoToLinkButton,        "PT_GoToLinkButton");
        // Three horse tag variants share a base name with different endings, and each ending has
        // to match a resource exactly.
        TexPT_number_horse_tag      = (Texture2D) LoadTextureFromRes(TexPT_number_horse_tag,      "PT_number_horse_tag");
        TexPT_number_horse_tag_race = (Texture2D) LoadTextureFromRes(TexPT_number_horse_tag_race, "PT_number_horse_tag_race");
        TexPT_number_horse_tag_mating = (Texture2D)LoadTextureFromRes(TexPT_number_horse_tag_mating, "PT_number_horse_tag_mating");
        TexPT_star                  = (Texture2D) LoadTextureFromRes(TexPT_star,                  "PT_star");
        TexPT_orangeStar            = (Texture2D) LoadTextureFromRes(TexPT_orangeStar,            "PT_orangeStar");
        // The mating star comes in full and half forms, each again with a _blue ending, giving
        // four independent resources.
        TexBN_horse_star_mating_2       = (Texture2D) LoadTextureFromRes(TexBN_horse_star_mating_2,       "BN_horse_star_mating_2");
        TexBN_horse_star_mating_half_2  = (Texture2D) LoadTextureFromRes(TexBN_horse_star_mating_half_2,  "BN_horse_star_mating_half_2");
        TexBN_horse_star_mating_2_blue      = (Texture2D) LoadTextureFromRes(TexBN_horse_star_mating_2_blue,      "BN_horse_star_mating_2_blue");
        TexBN_horse_star_mating_half_2_blue = (Texture2D) LoadTextureFromRes(TexBN_horse_star_mating_half_2_blue, "BN_horse_star_mating_half_2_blue");
        TexPT_Bigstar               = (Texture2D) LoadTextureFromRes(TexPT_Bigstar,               "PT_Bigstar");
        TexPT_BigorangeStar         = (Texture2D) LoadTextureFromRes(TexPT_BigorangeStar,         "PT_BigorangeStar");
        // Grade icons GI, GII, GIII and GIint and place icons First to Fourth and Lost are
        // separate fields, so no array index leads from a rank to its icon.
        TexPT_icon_GI               = (Texture2D) LoadTextureFromRes(TexPT_icon_GI,               "PT_icon_GI");
        TexPT_icon_GII              = (Texture2D) LoadTextureFromRes(TexPT_icon_GII,              "PT_icon_GII");
        TexPT_icon_GIII             = (Texture2D) LoadTextureFromRes(TexPT_icon_GIII,             "PT_icon_GIII");
        TexPT_icon_GIint            = (Texture2D) LoadTextureFromRes(TexPT_icon_GIint,            "PT_icon_GIint");
        TexPT_icon_First            = (Texture2D) LoadTextureFromRes(TexPT_icon_First,            "PT_icon_First");
        TexPT_icon_Second           = (Texture2D) LoadTextureFromRes(TexPT_icon_Second,           "PT_icon_Second");
        TexPT_icon_Third            = (Texture2D) LoadTextureFromRes(TexPT_icon_Third,            "PT_icon_Third");
        TexPT_icon_Fourth           = (Texture2D) LoadTextureFromRes(TexPT_icon_Fourth,           "PT_icon_Fourth");
        TexPT_icon_Lost             = (Texture2D) LoadTextureFromRes(TexPT_icon_Lost,             "PT_icon_Lost");
        // The no and yes buttons are fixed names; if either resource is missing its field is null
        // and stays null until a later run.
        TexPT_btn_no                = (Texture2D) LoadTextureFromRes(TexPT_btn_no,                "PT_btn_no");
        TexPT_btn_yes               = (Texture2D) LoadTextureFromRes(TexPT_btn_yes,               "PT_btn_yes");
        // FB_btn_facebook is loaded here with the general set, apart from TexPT_btn_fb, which is
        // loaded under Box Leather from a different resource.
        TexFB_btn_facebook          = (Texture2D) LoadTextureFromRes(TexFB_btn_facebook,          "FB_btn_facebook");

        // Loading
        for (i=1; i<TexLD_loading.Length; i++)
        {
            // The loop starts at 1, so slot 0 of TexLD_loading is never loaded here and keeps
            // whatever it held; an array of length N yields frames "LD_loading_1" up to
            // "LD_loading_" + (N - 1). Code reading these frames has to skip index 0.
            TexLD_loading[i]        = (Texture2D) LoadTextureFromRes(TexLD_loading[i],            Boo.Lang.Runtime.RuntimeServices.op_Addition("LD_loading_",              CStr(i)));
        }

        // Connecting
        for (i=1; i<TexCB_connecting.Length; i++)
        {
            // The connecting frames are 1-based like the loading frames: slot 0 is not loaded and
            // the last frame is "CB_connecting_" + (Length - 1).
            TexCB_connecting[i]     = (Texture2D) LoadTextureFromRes(TexCB_connecting[i],         Boo.Lang.Runtime.RuntimeServices.op_Addition("CB_connecting_",           CStr(i)));
        }

        // Bar
        TexPT_bar_top               = (Texture2D) LoadTextureFromRes(TexPT_bar_top,               "PT_bar_top");
        // The top bar and its coin, diamond and energy parts are four independent fixed-name
        // fields.
        TexPT_bar_top_coin          = (Texture2D) LoadTextureFromRes(TexPT_bar_top_coin,          "PT_bar_top_coin");
        TexPT_bar_top_diamond       = (Texture2D) LoadTextureFromRes(TexPT_bar_top_diamond,       "PT_bar_top_diamond");
        TexPT_bar_top_energy        = (Texture2D) LoadTextureFromRes(TexPT_bar_top_energy,        "PT_bar_top_energy");
        // Every loop here reads its array's Length, so TexPT_digi and the other arrays must be
        // allocated before this method runs. A null array throws NullReferenceException and stops
        // all loading after it, including LoadGirl.
        for (i=0; i<TexPT_digi.Length; i++)
        {
            // Unlike the other arrays in this method, the digit array starts at index 0, so every
            // slot is filled; with a length of 10 the names run from "PT_digi_0" to "PT_digi_9"
            // and index i holds the image for digit i.
            TexPT_digi[i]           = (Texture2D) LoadTextureFromRes(TexPT_digi[i],               Boo.Lang.Runtime.RuntimeServices.op_Addition("PT_digi_",                 CStr(i)));
        }
        // The decimal point is a separate texture, not part of TexPT_digi, so the digit array only
        // ever holds the digits themselves.
        TexPT_digi_dot              = (Texture2D) LoadTextureFromRes(TexPT_digi_dot,              "PT_digi_dot");

        // Rider
        TexPT_icon_male             = (Texture2D) LoadTextureFromRes(TexPT_icon_male,             "PT_icon_male");
        // The male and female icons are single fields, separate from the TexPT_icon_horse_female
        // and TexPT_icon_horse_male arrays that Reset_Texture clears.
        TexPT_icon_female           = (Texture2D) LoadTextureFromRes(TexPT_icon_female,           "PT_icon_female");
        // TexPT_rider_ticket loads PT_rider_ticket, while TexTR_rider_ticket further down loads
        // TR_rider_ticket; they are different fields with different resources.
        TexPT_rider_ticket          = (Texture2D) LoadTextureFromRes(TexPT_rider_ticket,          "PT_rider_ticket");
        TexPT_btn_light_selecting   = (Texture2D) LoadTextureFromRes(TexPT_btn_light_selecting,   "PT_btn_light_selecting");

        // Horse
        for (i=1; i<TexPT_status_arrow.Length; i++)
        {
            // There is no underscore before the number here, so the names are "PT_status_arrow1",
            // "PT_status_arrow2" and so on. Index 0 is skipped as in the other 1-based loops.
            TexPT_status_arrow[i]   = (Texture2D) LoadTextureFromRes(TexPT_status_arrow[i],       Boo.Lang.Runtime.RuntimeServices.op_Addition("PT_status_arrow",          CStr(i)));
        }

        // Information
        TexPT_info_tag_weather      = (Texture2D) LoadTextureFromRes(TexPT_info_tag_weather,      "PT_info_tag_weather");
        // Weather tags 1 to 3 are separate fields beside the base tag, so a weather value has to
        // be matched to one of them by whatever reads these fields.
        TexPT_info_tag_weather_1    = (Texture2D) LoadTextureFromRes(TexPT_info_tag_weather_1,    "PT_info_tag_weather_1");
        TexPT_info_tag_weather_2    = (Texture2D) LoadTextureFromRes(TexPT_info_tag_weather_2,    "PT_info_tag_weather_2");
        TexPT_info_tag_weather_3    = (Texture2D) LoadTextureFromRes(TexPT_info_tag_weather_3,    "PT_info_tag_weather_3");

        // Common
        TexPT_btn_light             = (Texture2D) LoadTextureFromRes(TexPT_btn_light,             "PT_btn_light");
        // The action point, coin and credits icons are static fields, so every screen that reads
        // them shares the same loaded texture.
        TexPT_ActionPoint_icon      = (Texture2D) LoadTextureFromRes(TexPT_ActionPoint_icon,      "PT_ActionPoint_icon");
        TexPT_Coin_icon             = (Texture2D) LoadTextureFromRes(TexPT_Coin_icon,             "PT_Coin_icon");
        TexPT_Credits_icon          = (Texture2D) LoadTextureFromRes(TexPT_Credits_icon,          "PT_Credits_icon");
        TexMA_style_sign_bg         = (Texture2D) LoadTextureFromRes(TexMA_style_sign_bg,         "MA_style_sign_bg");
        TexMA_style_arrow1          = (Texture2D) LoadTextureFromRes(TexMA_style_arrow1,          "MA_style_arrow1");
        // MA_arrow_down and MA_arrow_up are separate resources from the BR_arrow_up and
        // BR_arrow_down loaded under Betting.
        TexMA_arrow_down            = (Texture2D) LoadTextureFromRes(TexMA_arrow_down,            "MA_arrow_down");
        TexMA_arrow_up              = (Texture2D) LoadTextureFromRes(TexMA_arrow_up,              "MA_arrow_up");
        TexPT_icon_ticket           = (Texture2D) LoadTextureFromRes(TexPT_icon_ticket,           "PT_icon_ticket");

        // The array length sets how many food icons are requested; a TexTR_FoodIcon of length 6
        // asks for TR_FoodIcon1 to TR_FoodIcon5.
        for (i=1; i<TexTR_FoodIcon.Length; i++)
        {
            // No underscore before the number ("TR_FoodIcon1"). Slot 0 is left untouched.
            TexTR_FoodIcon[i]       = (Texture2D) LoadTextureFromRes(TexTR_FoodIcon[i],           Boo.Lang.Runtime.RuntimeServices.op_Addition("TR_FoodIcon",              CStr(i)));
        }

        // With an array of length 4 the loop asks for HS_btn_training_injection_1 to
        // HS_btn_training_injection_3.
        for (i=1; i<TexHS_btn_training_injection.Length; i++)
        {
            // Names carry a trailing underscore before the number, e.g.
            // "HS_btn_training_injection_1". Slot 0 is left untouched.
            TexHS_btn_training_injection[i] = (Texture2D) LoadTextureFromRes(TexHS_btn_training_injection[i], Boo.Lang.Runtime.RuntimeServices.op_Addition("HS_btn_training_injection_", CStr(i)));
        }

        // This loads TR_rider_ticket, not the PT_rider_ticket used for TexPT_rider_ticket above.
        TexTR_rider_ticket          = (Texture2D) LoadTextureFromRes(TexTR_rider_ticket,          "TR_rider_ticket");

        // Friend
        TexPT_icon_friend                  = (Texture2D) LoadTextureFromRes(TexPT_icon_friend,                  "PT_icon_friend");
        // The friend bar icons for horse king, trainer and organization are separate fields beside
        // the general friend icon loaded just before them.
        TexPT_friend_bar_icon_horse_king   = (Texture2D) LoadTextureFromRes(TexPT_friend_bar_icon_horse_king,   "PT_friend_bar_icon_horse_king");
        TexPT_friend_bar_icon_trainer      = (Texture2D) LoadTextureFromRes(TexPT_friend_bar_icon_trainer,      "PT_friend_bar_icon_trainer");
        TexPT_friend_bar_icon_organization = (Texture2D) LoadTextureFromRes(TexPT_friend_bar_icon_organization, "PT_friend_bar_icon_organization");

        // Result
        TexPT_FullWin               = (Texture2D) LoadTextureFromRes(TexPT_FullWin,               "PT_FullWin");
        // Tags A to D are four fields rather than an array, so a letter is matched to its texture
        // by the code that draws it.
        TexPT_tag_A                 = (Texture2D) LoadTextureFromRes(TexPT_tag_A,                 "PT_tag_A");
        TexPT_tag_B                 = (Texture2D) LoadTextureFromRes(TexPT_tag_B,                 "PT_tag_B");
        TexPT_tag_C                 = (Texture2D) LoadTextureFromRes(TexPT_tag_C,                 "PT_tag_C");
        TexPT_tag_D                 = (Texture2D) LoadTextureFromRes(TexPT_tag_D,                 "PT_tag_D");

        // Login Bonus
        TexGF_login_bonus_get_light             = (Texture2D) LoadTextureFromRes(TexGF_login_bonus_get_light,               "GF_login_bonus_get_light");
        // The login bonus level button has plain, selecting-light and dark states, each loaded as
        // its own resource.
        TexGF_login_bonus_lv_btn                = (Texture2D) LoadTextureFromRes(TexGF_login_bonus_lv_btn,                  "GF_login_bonus_lv_btn");
        TexGF_login_bonus_lv_btn_selecting_light= (Texture2D) LoadTextureFromRes(TexGF_login_bonus_lv_btn_selecting_light,  "GF_login_bonus_lv_btn_selecting_light");
        TexGF_login_bonus_lv_btn_dark           = (Texture2D) LoadTextureFromRes(TexGF_login_bonus_lv_btn_dark,             "GF_login_bonus_lv_btn_dark");

        // Race Card
        TexPT_timetable_serial_tag_selected     = (Texture2D) LoadTextureFromRes(TexPT_timetable_serial_tag_selected,       "PT_timetable_serial_tag_selected");

        // TexRC_timetable_serial and TexRC_timetable_serial_tag are sized independently, and each
        // loop reads only its own array's Length.
        for (i=1; i<TexRC_timetable_serial.Length; i++)
        {
            // 1-based like the other numbered sets: slot 0 stays unloaded and the last name is
            // "RC_timetable_serial_" + (Length - 1).
            TexRC_timetable_serial[i]           = (Texture2D) LoadTextureFromRes(TexRC_timetable_serial[i],                 Boo.Lang.Runtime.RuntimeServices.op_Addition("RC_timetable_serial_",      CStr(i)));
        }

        for (i=1; i<TexRC_timetable_serial_tag.Length; i++)
        {
            // This name has no underscore before the number ("RC_timetable_serial_tag1"), while
            // the loop above does ("RC_timetable_serial_1"). Keep this difference when renaming
            // resources.
            TexRC_timetable_serial_tag[i]       = (Texture2D) LoadTextureFromRes(TexRC_timetable_serial_tag[i],             Boo.Lang.Runtime.RuntimeServices.op_Addition("RC_timetable_serial_tag", CStr(i)));
        }

        // Item Retrieve
        for (i=1; i<TexIR_HorseHair.Length; i++)
        {
            // No underscore before the number ("IR_HorseHair1"); slot 0 is left untouched.
            TexIR_HorseHair[i]                  = (Texture2D) LoadTextureFromRes(TexIR_HorseHair[i],                        Boo.Lang.Runtime.RuntimeServices.op_Addition("IR_HorseHair",             CStr(i)));
        }

        // Paddock
        TexHorse_Shadow             = (Texture2D) LoadTextureFromRes(TexHorse_Shadow,             "Horse_Shadow1");

        // Each digit of the top bar font is a separate field rather than an array, so code that
        // maps a digit to its texture has to choose among these fields itself.
        TexPT_top_bar_no_0          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_0,          "PT_top_bar_no_0");
        // Each top bar digit is requested on its own, so a missing resource leaves just that
        // digit's field null while the others load.
        TexPT_top_bar_no_1          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_1,          "PT_top_bar_no_1");
        TexPT_top_bar_no_2          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_2,          "PT_top_bar_no_2");
        TexPT_top_bar_no_3          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_3,          "PT_top_bar_no_3");
        TexPT_top_bar_no_4          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_4,          "PT_top_bar_no_4");
        TexPT_top_bar_no_5          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_5,          "PT_top_bar_no_5");
        TexPT_top_bar_no_6          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_6,          "PT_top_bar_no_6");
        TexPT_top_bar_no_7          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_7,          "PT_top_bar_no_7");
        TexPT_top_bar_no_8          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_8,          "PT_top_bar_no_8");
        TexPT_top_bar_no_9          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_9,          "PT_top_bar_no_9");
        // The remaining glyphs (stroke, colon, m2, hyphen, full stop, percent, x, comma, plus)
        // complete the character set drawn with the top bar digits.
        TexPT_top_bar_no_stroke     = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_stroke,     "PT_top_bar_no_stroke");
        TexPT_top_bar_no_colon      = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_colon,      "PT_top_bar_no_colon");
        TexPT_top_bar_no_m2         = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_m2,         "PT_top_bar_no_m2");
        TexPT_top_bar_no_hyphen     = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_hyphen,     "PT_top_bar_no_hyphen");
        TexPT_top_bar_no_full_stop  = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_full_stop,  "PT_top_bar_no_full_stop");
        TexPT_top_bar_no_percent    = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_percent,    "PT_top_bar_no_percent");
        TexPT_top_bar_no_x          = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_x,          "PT_top_bar_no_x");
        TexPT_top_bar_no_comma      = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_comma,      "PT_top_bar_no_comma");
        TexPT_top_bar_no_plus       = (Texture2D) LoadTextureFromRes(TexPT_top_bar_no_plus,       "PT_top_bar_no_plus");

        // Betting
        TexBR_arrow_bg              = (Texture2D) LoadTextureFromRes(TexBR_arrow_bg,              "BR_arrow_bg");
        // The BR_ arrows are separate from the MA_ arrows loaded under Common, though both pairs
        // are named up and down.
        TexBR_arrow_up              = (Texture2D) LoadTextureFromRes(TexBR_arrow_up,              "BR_arrow_up");
        TexBR_arrow_down            = (Texture2D) LoadTextureFromRes(TexBR_arrow_down,            "BR_arrow_down");
        // With Texbox_body_1 of length 5, boxes 1 to 4 are loaded with nine parts each, 36
        // resources in all, and slot 0 of every box array is untouched.
        for (i=1; i<Texbox_body_1.Length; i++)
        {
            // This loop is bounded by Texbox_body_1.Length but also writes into eight other box
            // arrays with the same index, so each of them must be at least as long as
            // Texbox_body_1, or the first shorter one throws IndexOutOfRangeException partway
            // through start-up. Names are built as "box_" + i + part; for i = 2 the first line
            // asks for "box_2_body_1".
            Texbox_body_1[i]        = (Texture2D) LoadTextureFromRes(Texbox_body_1[i],            Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_body_1"));
            Texbox_body_2[i]        = (Texture2D) LoadTextureFromRes(Texbox_body_2[i],            Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_body_2"));
            Texbox_body_3[i]        = (Texture2D) LoadTextureFromRes(Texbox_body_3[i],            Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_body_3"));
            Texbox_bottom_1[i]      = (Texture2D) LoadTextureFromRes(Texbox_bottom_1[i],          Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_bottom_1"));
            Texbox_bottom_2[i]      = (Texture2D) LoadTextureFromRes(Texbox_bottom_2[i],          Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_bottom_2"));
            Texbox_bottom_3[i]      = (Texture2D) LoadTextureFromRes(Texbox_bottom_3[i],          Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_bottom_3"));
            Texbox_head_1[i]        = (Texture2D) LoadTextureFromRes(Texbox_head_1[i],            Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_head_1"));
            Texbox_head_2[i]        = (Texture2D) LoadTextureFromRes(Texbox_head_2[i],            Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_head_2"));
            Texbox_head_3[i]        = (Texture2D) LoadTextureFromRes(Texbox_head_3[i],            Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_head_3"));
            Texbox_exit[i]          = (Texture2D) LoadTextureFromRes(Texbox_exit[i],              Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_",          CStr(i)), "_exit"));
        }
        // A single exit image kept apart from the numbered Texbox_exit set filled in the loop
        // above.
        TexPT_Box_Exit              = (Texture2D) LoadTextureFromRes(TexPT_Box_Exit,              "PT_Box_Exit");
        // The three speak name parts are fixed names numbered 1 to 3, not part of any numbered box
        // loop.
        Texbox_speak_name_1         = (Texture2D) LoadTextureFromRes(Texbox_speak_name_1,         "box_speak_name_1");
        Texbox_speak_name_2         = (Texture2D) LoadTextureFromRes(Texbox_speak_name_2,         "box_speak_name_2");
        Texbox_speak_name_3         = (Texture2D) LoadTextureFromRes(Texbox_speak_name_3,         "box_speak_name_3");
        // With Texbox_title_bar_a of length 4 the loop requests box_title_bar_1a, 1b and 1c
        // through 3a, 3b and 3c, nine resources in all.
        for (i=1; i<Texbox_title_bar_a.Length; i++)
        {
            // Texbox_title_bar_b and Texbox_title_bar_c share this loop's bound with
            // Texbox_title_bar_a and must be at least as long. The letter follows the number
            // directly, so i = 3 gives "box_title_bar_3a".
            Texbox_title_bar_a[i]   = (Texture2D) LoadTextureFromRes(Texbox_title_bar_a[i],       Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_title_bar_", i.ToString()), "a"));
            Texbox_title_bar_b[i]   = (Texture2D) LoadTextureFromRes(Texbox_title_bar_b[i],       Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_title_bar_", i.ToString()), "b"));
            Texbox_title_bar_c[i]   = (Texture2D) LoadTextureFromRes(Texbox_title_bar_c[i],       Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_title_bar_", i.ToString()), "c"));
        }
        // A Texbox_title of length 3 loads sets 1 and 2, four resources per set, so eight in all.
        for (i=1; i<Texbox_title.Length; i++)
        {
            // Only Texbox_title.Length bounds this loop, yet Texbox_detail_a, Texbox_detail_b and
            // Texbox_title_space_bar are indexed with the same i, so those three arrays must be no
            // shorter than Texbox_title. For i = 1 the names are "box_title_1", "box_detail_1a",
            // "box_detail_1b" and "box_title_space_bar_1".
            Texbox_title[i]         = (Texture2D) LoadTextureFromRes(Texbox_title[i],             Boo.Lang.Runtime.RuntimeServices.op_Addition("box_title_",          i.ToString()));
            Texbox_detail_a[i]      = (Texture2D) LoadTextureFromRes(Texbox_detail_a[i],          Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_detail_", i.ToString()), "a"));
            Texbox_detail_b[i]      = (Texture2D) LoadTextureFromRes(Texbox_detail_b[i],          Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("box_detail_", i.ToString()), "b"));
            Texbox_title_space_bar[i] =(Texture2D) LoadTextureFromRes(Texbox_title_space_bar[i], Boo.Lang.Runtime.RuntimeServices.op_Addition("box_title_space_bar_",  i.ToString()));
        }
        // These detail parts are loaded by fixed name, outside the numbered box_detail_{i}a and
        // box_detail_{i}b loop above.
        Texbox_detail_4             = (Texture2D) LoadTextureFromRes(Texbox_detail_4,             "box_detail_4");
        Texbox_detail_5             = (Texture2D) LoadTextureFromRes(Texbox_detail_5,             "box_detail_5");
        Texbox_detail_6             = (Texture2D) LoadTextureFromRes(Texbox_detail_6,             "box_detail_6");
        Texbox_detail_7             = (Texture2D) LoadTextureFromRes(Texbox_detail_7,             "box_detail_7");
        Texbox_detail_8             = (Texture2D) LoadTextureFromRes(Texbox_detail_8,             "box_detail_8");
        // The three highlight parts a, b and c are fixed names, loaded after the detail parts.
        Texbox_highlight_a          = (Texture2D) LoadTextureFromRes(Texbox_highlight_a,          "box_highlight_a");
        Texbox_highlight_b          = (Texture2D) LoadTextureFromRes(Texbox_highlight_b,          "box_highlight_b");
        Texbox_highlight_c          = (Texture2D) LoadTextureFromRes(Texbox_highlight_c,          "box_highlight_c");

        // Button
        TexPT_btn_up                = (Texture2D) LoadTextureFromRes(TexPT_btn_up,                "PT_btn_up");
        // The four arrow buttons are separate resources, distinct from the BR_ and MA_ arrows
        // loaded earlier.
        TexPT_btn_down              = (Texture2D) LoadTextureFromRes(TexPT_btn_down,              "PT_btn_down");
        TexPT_btn_left              = (Texture2D) LoadTextureFromRes(TexPT_btn_left,              "PT_btn_left");
        TexPT_btn_right             = (Texture2D) LoadTextureFromRes(TexPT_btn_right,             "PT_btn_right");
        // Each colour comes as a set of three images numbered 1 to 3; every set must be complete,
        // because each name is loaded on its own.
        TexPT_btn_green_1           = (Texture2D) LoadTextureFromRes(TexPT_btn_green_1,           "PT_btn_green_1");
        TexPT_btn_green_2           = (Texture2D) LoadTextureFromRes(TexPT_btn_green_2,           "PT_btn_green_2");
        TexPT_btn_green_3           = (Texture2D) LoadTextureFromRes(TexPT_btn_green_3,           "PT_btn_green_3");
        TexPT_btn_red_1             = (Texture2D) LoadTextureFromRes(TexPT_btn_red_1,             "PT_btn_red_1");
        TexPT_btn_red_2             = (Texture2D) LoadTextureFromRes(TexPT_btn_red_2,             "PT_btn_red_2");
        TexPT_btn_red_3             = (Texture2D) LoadTextureFromRes(TexPT_btn_red_3,             "PT_btn_red_3");
        TexPT_btn_blue_1            = (Texture2D) LoadTextureFromRes(TexPT_btn_blue_1,            "PT_btn_blue_1");
        TexPT_btn_blue_2            = (Texture2D) LoadTextureFromRes(TexPT_btn_blue_2,            "PT_btn_blue_2");
        TexPT_btn_blue_3            = (Texture2D) LoadTextureFromRes(TexPT_btn_blue_3,            "PT_btn_blue_3");
        TexPT_btn_dark_1            = (Texture2D) LoadTextureFromRes(TexPT_btn_dark_1,            "PT_btn_dark_1");
        TexPT_btn_dark_2            = (Texture2D) LoadTextureFromRes(TexPT_btn_dark_2,            "PT_btn_dark_2");
        TexPT_btn_dark_3            = (Texture2D) LoadTextureFromRes(TexPT_btn_dark_3,            "PT_btn_dark_3");
        TexPT_btn_orange_1          = (Texture2D) LoadTextureFromRes(TexPT_btn_orange_1,          "PT_btn_orange_1");
        TexPT_btn_orange_2          = (Texture2D) LoadTextureFromRes(TexPT_btn_orange_2,          "PT_btn_orange_2");
        TexPT_btn_orange_3          = (Texture2D) LoadTextureFromRes(TexPT_btn_orange_3,          "PT_btn_orange_3");
        // PT_btn_gold_ and, further down, PT_btn_gold_black_ are two different sets of three, each
        // resource named on its own.
        TexPT_btn_gold_1            = (Texture2D) LoadTextureFromRes(TexPT_btn_gold_1,            "PT_btn_gold_1");
        TexPT_btn_gold_2            = (Texture2D) LoadTextureFromRes(TexPT_btn_gold_2,            "PT_btn_gold_2");
        TexPT_btn_gold_3            = (Texture2D) LoadTextureFromRes(TexPT_btn_gold_3,            "PT_btn_gold_3");
        // The icon buttons pair a numbered set of three with one unnumbered icon and, further
        // down, a dark variant, all as separate resources.
        TexPT_btn_energy_icon_1     = (Texture2D) LoadTextureFromRes(TexPT_btn_energy_icon_1,     "PT_btn_energy_icon_1");
        TexPT_btn_energy_icon_2     = (Texture2D) LoadTextureFromRes(TexPT_btn_energy_icon_2,     "PT_btn_energy_icon_2");
        TexPT_btn_energy_icon_3     = (Texture2D) LoadTextureFromRes(TexPT_btn_energy_icon_3,     "PT_btn_energy_icon_3");
        TexPT_btn_energy_icon       = (Texture2D) LoadTextureFromRes(TexPT_btn_energy_icon,       "PT_btn_energy_icon");
        TexPT_btn_credit_icon_1     = (Texture2D) LoadTextureFromRes(TexPT_btn_credit_icon_1,     "PT_btn_credit_icon_1");
        TexPT_btn_credit_icon_2     = (Texture2D) LoadTextureFromRes(TexPT_btn_credit_icon_2,     "PT_btn_credit_icon_2");
        TexPT_btn_credit_icon_3     = (Texture2D) LoadTextureFromRes(TexPT_btn_credit_icon_3,     "PT_btn_credit_icon_3");
        TexPT_btn_credit_icon       = (Texture2D) LoadTextureFromRes(TexPT_btn_credit_icon,       "PT_btn_credit_icon");
        TexPT_btn_diamond_icon_1    = (Texture2D) LoadTextureFromRes(TexPT_btn_diamond_icon_1,    "PT_btn_diamond_icon_1");
        TexPT_btn_diamond_icon_2    = (Texture2D) LoadTextureFromRes(TexPT_btn_diamond_icon_2,    "PT_btn_diamond_icon_2");
        TexPT_btn_diamond_icon_3    = (Texture2D) LoadTextureFromRes(TexPT_btn_diamond_icon_3,    "PT_btn_diamond_icon_3");
        TexPT_btn_diamond_icon      = (Texture2D) LoadTextureFromRes(TexPT_btn_diamond_icon,      "PT_btn_diamond_icon");
        // The dark set PT_btn_icon_dark_1 to 3 is a single set, while the credit, diamond and
        // energy icons each get their own dark variant at the end of the group.
        TexPT_btn_icon_dark_1       = (Texture2D) LoadTextureFromRes(TexPT_btn_icon_dark_1,       "PT_btn_icon_dark_1");
        TexPT_btn_icon_dark_2       = (Texture2D) LoadTextureFromRes(TexPT_btn_icon_dark_2,       "PT_btn_icon_dark_2");
        TexPT_btn_icon_dark_3       = (Texture2D) LoadTextureFromRes(TexPT_btn_icon_dark_3,       "PT_btn_icon_dark_3");
        TexPT_btn_gold_black_1      = (Texture2D) LoadTextureFromRes(TexPT_btn_gold_black_1,      "PT_btn_gold_black_1");
        TexPT_btn_gold_black_2      = (Texture2D) LoadTextureFromRes(TexPT_btn_gold_black_2,      "PT_btn_gold_black_2");
        TexPT_btn_gold_black_3      = (Texture2D) LoadTextureFromRes(TexPT_btn_gold_black_3,      "PT_btn_gold_black_3");
        TexPT_btn_pink_1            = (Texture2D) LoadTextureFromRes(TexPT_btn_pink_1,            "PT_btn_pink_1");
        TexPT_btn_pink_2            = (Texture2D) LoadTextureFromRes(TexPT_btn_pink_2,            "PT_btn_pink_2");
        TexPT_btn_pink_3            = (Texture2D) LoadTextureFromRes(TexPT_btn_pink_3,            "PT_btn_pink_3");
        TexPT_btn_credit_icon_dark  = (Texture2D) LoadTextureFromRes(TexPT_btn_credit_icon_dark,  "PT_btn_credit_icon_dark");
        TexPT_btn_diamond_icon_dark = (Texture2D) LoadTextureFromRes(TexPT_btn_diamond_icon_dark, "PT_btn_diamond_icon_dark");
        TexPT_btn_energy_icon_dark  = (Texture2D) LoadTextureFromRes(TexPT_btn_energy_icon_dark,  "PT_btn_energy_icon_dark");

        // Background
        TexBE_bet_2a_btn_1a         = (Texture2D) LoadTextureFromRes(TexBE_bet_2a_btn_1a,         "BE_bet_2a_btn_1a");
        // Each bet button style (2a, 3, 2 dark, 2 light) is split into parts a, b and c, loaded as
        // three separate fields.
        TexBE_bet_2a_btn_1b         = (Texture2D) LoadTextureFromRes(TexBE_bet_2a_btn_1b,         "BE_bet_2a_btn_1b");
        TexBE_bet_2a_btn_1c         = (Texture2D) LoadTextureFromRes(TexBE_bet_2a_btn_1c,         "BE_bet_2a_btn_1c");
        TexBE_bet_3_btn_1a          = (Texture2D) LoadTextureFromRes(TexBE_bet_3_btn_1a,          "BE_bet_3_btn_1a");
        TexBE_bet_3_btn_1b          = (Texture2D) LoadTextureFromRes(TexBE_bet_3_btn_1b,          "BE_bet_3_btn_1b");
        TexBE_bet_3_btn_1c          = (Texture2D) LoadTextureFromRes(TexBE_bet_3_btn_1c,          "BE_bet_3_btn_1c");
        TexBE_bet_2_btn_1_dark_a    = (Texture2D) LoadTextureFromRes(TexBE_bet_2_btn_1_dark_a,    "BE_bet_2_btn_1_dark_a");
        TexBE_bet_2_btn_1_dark_b    = (Texture2D) LoadTextureFromRes(TexBE_bet_2_btn_1_dark_b,    "BE_bet_2_btn_1_dark_b");
        TexBE_bet_2_btn_1_dark_c    = (Texture2D) LoadTextureFromRes(TexBE_bet_2_btn_1_dark_c,    "BE_bet_2_btn_1_dark_c");
        // Load order among these fixed-name calls does not matter, because each call depends only
        // on its own field and name. The exceptions are the language nulling at the top and
        // LoadGirl at the end.
        TexPT_btn_highlight_1       = (Texture2D) LoadTextureFromRes(TexPT_btn_highlight_1,       "PT_btn_highlight_1");
        TexPT_btn_highlight_2       = (Texture2D) LoadTextureFromRes(TexPT_btn_highlight_2,       "PT_btn_highlight_2");
        TexPT_btn_highlight_3       = (Texture2D) LoadTextureFromRes(TexPT_btn_highlight_3,       "PT_btn_highlight_3");
        TexBE_bet_2_btn_1_light_a   = (Texture2D) LoadTextureFromRes(TexBE_bet_2_btn_1_light_a,   "BE_bet_2_btn_1_light_a");
        TexBE_bet_2_btn_1_light_b   = (Texture2D) LoadTextureFromRes(TexBE_bet_2_btn_1_light_b,   "BE_bet_2_btn_1_light_b");
        TexBE_bet_2_btn_1_light_c   = (Texture2D) LoadTextureFromRes(TexBE_bet_2_btn_1_light_c,   "BE_bet_2_btn_1_light_c");

        // Ability
        TexPT_box_ability_A1        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_A1,        "PT_box_ability_A1");
        // Ability boxes A to F come in three variants each, then S, SS and question. Every one is
        // a separate field, so no array index leads from a grade to its texture.
        TexPT_box_ability_A2        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_A2,        "PT_box_ability_A2");
        TexPT_box_ability_A3        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_A3,        "PT_box_ability_A3");
        TexPT_box_ability_B1        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_B1,        "PT_box_ability_B1");
        TexPT_box_ability_B2        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_B2,        "PT_box_ability_B2");
        TexPT_box_ability_B3        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_B3,        "PT_box_ability_B3");
        TexPT_box_ability_C1        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_C1,        "PT_box_ability_C1");
        TexPT_box_ability_C2        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_C2,        "PT_box_ability_C2");
        TexPT_box_ability_C3        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_C3,        "PT_box_ability_C3");
        TexPT_box_ability_D1        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_D1,        "PT_box_ability_D1");
        TexPT_box_ability_D2        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_D2,        "PT_box_ability_D2");
        TexPT_box_ability_D3        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_D3,        "PT_box_ability_D3");
        TexPT_box_ability_E1        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_E1,        "PT_box_ability_E1");
        TexPT_box_ability_E2        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_E2,        "PT_box_ability_E2");
        TexPT_box_ability_E3        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_E3,        "PT_box_ability_E3");
        TexPT_box_ability_F1        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_F1,        "PT_box_ability_F1");
        TexPT_box_ability_F2        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_F2,        "PT_box_ability_F2");
        TexPT_box_ability_F3        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_F3,        "PT_box_ability_F3");
        TexPT_box_ability_S         = (Texture2D) LoadTextureFromRes(TexPT_box_ability_S,         "PT_box_ability_S");
        TexPT_box_ability_SS        = (Texture2D) LoadTextureFromRes(TexPT_box_ability_SS,        "PT_box_ability_SS");
        TexPT_box_ability_question  = (Texture2D) LoadTextureFromRes(TexPT_box_ability_question,  "PT_box_ability_question");

        // Memo
        TexMA_menu_btn_tick         = (Texture2D) LoadTextureFromRes(TexMA_menu_btn_tick,         "MA_menu_btn_tick");
        TexMA_box_list_btn          = (Texture2D) LoadTextureFromRes(TexMA_box_list_btn,          "MA_box_list_btn");
        TexMA_tag_max               = (Texture2D) LoadTextureFromRes(TexMA_tag_max,               "MA_tag_max");

        // Box Leather
        TexPT_btn_fb                = (Texture2D) LoadTextureFromRes(TexPT_btn_fb,                "PT_btn_fb");
        // TexPT_btn_fb and the purchase button are loaded with the leather box parts; the
        // separator bars come in horizontal and vertical sets of three.
        TexPT_btn_purchase_box      = (Texture2D) LoadTextureFromRes(TexPT_btn_purchase_box,      "PT_btn_purchase_box");
        TexMA_box_leather_inside_separate   = (Texture2D) LoadTextureFromRes(TexMA_box_leather_inside_separate,   "MA_box_leather_inside_separate");
        TexMA_box_leather_inside_separate_2 = (Texture2D) LoadTextureFromRes(TexMA_box_leather_inside_separate_2, "MA_box_leather_inside_separate_2");
        Texbox_leather_body_separate_1      = (Texture2D) LoadTextureFromRes(Texbox_leather_body_separate_1,      "box_leather_body_separate_1");
        Texbox_leather_body_separate_2      = (Texture2D) LoadTextureFromRes(Texbox_leather_body_separate_2,      "box_leather_body_separate_2");
        Texbox_leather_body_separate_3      = (Texture2D) LoadTextureFromRes(Texbox_leather_body_separate_3,      "box_leather_body_separate_3");
        Texbox_leather_body_separate_vertical_1 = (Texture2D) LoadTextureFromRes(Texbox_leather_body_separate_vertical_1, "box_leather_body_separate_vertical_1");
        Texbox_leather_body_separate_vertical_2 = (Texture2D) LoadTextureFromRes(Texbox_leather_body_separate_vertical_2, "box_leather_body_separate_vertical_2");
        Texbox_leather_body_separate_vertical_3 = (Texture2D) LoadTextureFromRes(Texbox_leather_body_separate_vertical_3, "box_leather_body_separate_vertical_3");

        // Cup
        TexPT_Dark_BG               = (Texture2D) LoadTextureFromRes(TexPT_Dark_BG,               "PT_Dark_BG");
        // With a TexPT_Cup of length 16 the requested names run from PT_Cup_1 to PT_Cup_15.
        for (i=1; i<TexPT_Cup.Length; i++)
        {
            // Names follow "PT_Cup_" + i starting at 1, so slot 0 of TexPT_Cup is never filled
            // here.
            TexPT_Cup[i]            = (Texture2D) LoadTextureFromRes(TexPT_Cup[i],                Boo.Lang.Runtime.RuntimeServices.op_Addition("PT_Cup_", CStr(i)));
        }

        // Horse Condition
        for (i=1; i<TexPT_horse_condition.Length; i++)
        {
            // Names follow "PT_horse_condition_" + i from 1; slot 0 stays as it was.
            TexPT_horse_condition[i] = (Texture2D) LoadTextureFromRes(TexPT_horse_condition[i], Boo.Lang.Runtime.RuntimeServices.op_Addition("PT_horse_condition_", CStr(i)));
        }

        // Horse Condition Icon
        TexPT_login_item_beer       = (Texture2D) LoadTextureFromRes(TexPT_login_item_beer,       "PT_login_item_beer");
        // Beer, ginseng and vitamin are single fields, while the injection icons that follow form
        // a numbered array.
        TexPT_login_item_ginseng    = (Texture2D) LoadTextureFromRes(TexPT_login_item_ginseng,    "PT_login_item_ginseng");
        TexPT_login_item_vitamin    = (Texture2D) LoadTextureFromRes(TexPT_login_item_vitamin,    "PT_login_item_vitamin");
        // A TexPT_login_item_injection of length 3 loads PT_login_item_injection_1 and
        // PT_login_item_injection_2.
        for (i=1; i<TexPT_login_item_injection.Length; i++)
        {
            // Names follow "PT_login_item_injection_" + i from 1; slot 0 stays as it was.
            TexPT_login_item_injection[i] = (Texture2D) LoadTextureFromRes(TexPT_login_item_injection[i], Boo.Lang.Runtime.RuntimeServices.op_Addition("PT_login_item_injection_", CStr(i)));
        }

        // Leather Box
        TexMA_box_leather_bg        = (Texture2D) LoadTextureFromRes(TexMA_box_leather_bg,        "MA_box_leather_bg");
        TexMA_btn_no_w46_box_leather = (Texture2D) LoadTextureFromRes(TexMA_btn_no_w46_box_leather,  "MA_btn_no_w46_box_leather");

        // Table Power
        TexMA_table_power_bar_1     = (Texture2D) LoadTextureFromRes(TexMA_table_power_bar_1,     "MA_table_power_bar_1");
        // MA_table_power_bar_1 to _3 have an underscore before the number. The later
        // MA_table_power_bar1_2 to MA_table_power_bar4_2 put the number first and then _2, so the
        // two groups cannot be built from one pattern.
        TexMA_table_power_bar_2     = (Texture2D) LoadTextureFromRes(TexMA_table_power_bar_2,     "MA_table_power_bar_2");
        TexMA_table_power_bar_3     = (Texture2D) LoadTextureFromRes(TexMA_table_power_bar_3,     "MA_table_power_bar_3");
        // This box body is loaded by fixed name here, apart from the numbered Texbox_body_2 array
        // filled in the box loop.
        Texbox_4_body_2             = (Texture2D) LoadTextureFromRes(Texbox_4_body_2,             "box_4_body_2");
        TexMA_table_power_bar1_2    = (Texture2D) LoadTextureFromRes(TexMA_table_power_bar1_2,    "MA_table_power_bar1_2");
        TexMA_table_power_bar2_2    = (Texture2D) LoadTextureFromRes(TexMA_table_power_bar2_2,    "MA_table_power_bar2_2");
        TexMA_table_power_bar3_2    = (Texture2D) LoadTextureFromRes(TexMA_table_power_bar3_2,    "MA_table_power_bar3_2");
        TexMA_table_power_bar4_2    = (Texture2D) LoadTextureFromRes(TexMA_table_power_bar4_2,    "MA_table_power_bar4_2");

        // Login Reward
        TexMA_login_reward_coin             = (Texture2D) LoadTextureFromRes(TexMA_login_reward_coin,            "MA_login_reward_coin");
        // The twelve login reward icons are single fields; a missing resource leaves only that
        // icon null while the rest load.
        TexMA_login_reward_diamond          = (Texture2D) LoadTextureFromRes(TexMA_login_reward_diamond,         "MA_login_reward_diamond");
        TexMA_login_reward_ganoderma        = (Texture2D) LoadTextureFromRes(TexMA_login_reward_ganoderma,       "MA_login_reward_ganoderma");
        TexMA_login_reward_apple_vinegar    = (Texture2D) LoadTextureFromRes(TexMA_login_reward_apple_vinegar,   "MA_login_reward_apple_vinegar");
        TexMA_login_reward_vitamin          = (Texture2D) LoadTextureFromRes(TexMA_login_reward_vitamin,         "MA_login_reward_vitamin");
        TexMA_login_reward_recover_cure     = (Texture2D) LoadTextureFromRes(TexMA_login_reward_recover_cure,    "MA_login_reward_recover_cure");
        TexMA_login_reward_calcium          = (Texture2D) LoadTextureFromRes(TexMA_login_reward_calcium,         "MA_login_reward_calcium");
        TexMA_login_reward_electrolyte      = (Texture2D) LoadTextureFromRes(TexMA_login_reward_electrolyte,     "MA_login_reward_electrolyte");
        TexMA_login_reward_amino_acid       = (Texture2D) LoadTextureFromRes(TexMA_login_reward_amino_acid,      "MA_login_reward_amino_acid");
        TexMA_login_reward_teaser           = (Texture2D) LoadTextureFromRes(TexMA_login_reward_teaser,          "MA_login_reward_teaser");
        TexMA_login_reward_rider_ticket     = (Texture2D) LoadTextureFromRes(TexMA_login_reward_rider_ticket,    "MA_login_reward_rider_ticket");
        TexMA_login_reward_horse            = (Texture2D) LoadTextureFromRes(TexMA_login_reward_horse,           "MA_login_reward_horse");

        // Animation
        for (i=1; i<TexPT_touch_ripple.Length; i++)
        {
            // The touch ripple frames are loaded from 1 to Length - 1; an animation that steps
            // through this array must start at index 1.
            TexPT_touch_ripple[i]    = (Texture2D) LoadTextureFromRes(TexPT_touch_ripple[i], Boo.Lang.Runtime.RuntimeServices.op_Addition("PT_touch_ripple_", CStr(i)));
        }

        // Header
        TexPT_bar_top_add_btn              = (Texture2D) LoadTextureFromRes(TexPT_bar_top_add_btn,        "PT_bar_top_add_btn");
        TexSH_x2                           = (Texture2D) LoadTextureFromRes(TexSH_x2,                     "SH_x2");

        // FB
        TexFB_Photo                        = (Texture2D) LoadTextureFromRes(TexFB_Photo,                  "FB_Photo");

        // Load Girl
        LoadGirl();
    }

    // The texture already loaded, else the one of that name from Resources.
    public static Texture LoadTextureFromRes(Texture lTex, string lName)
    {
        // lTex is compared through Unity's overloaded null check, so a texture that has been
        // destroyed counts as null and is loaded again from Resources.
        if (lTex != null)
            return lTex;
        // Resources.Load searches the project's Resources folders and returns null when no asset
        // has that name, so a missing texture comes back as null. An asset of another type makes
        // the cast throw InvalidCastException.
        return (Texture)Resources.Load(lName);
    }

    // The hostess (gGirlNo) shown in message boxes: her picture and her name.
    public static void LoadGirl()
    {
        // This bypasses LoadTextureFromRes, so the picture is fetched again on every call and
        // always follows the current gGirlNo; for gGirlNo 2 the resource name is "Girl2".
        TexMD_Girl = (Texture2D)Resources.Load("Girl" + CStr(gGirlNo));
        // gGirlNo also indexes TxtF.Login_GirlInfo, so it must lie within that array. The entry is
        // cut by getData2 with "/" and the element at index 0 becomes gGirlName.
        gGirlName = ArrayStr(getData2(TxtF.Login_GirlInfo[gGirlNo], "/"), 0, false);
    }

    // Race names are drawn as text (Draw_RaceName), so there is no texture to load for them.
    public static void LoadRaceNameTexture()
    {
    }

    // Forgets the textures built for the player (hostess, special horse icons).
    public static void Reset_Texture()
    {
        // Only the hostess picture is dropped here. LoadGirl reloads it unconditionally, and the
        // fixed textures from LoadPublicTexture stay loaded.
        TexMD_Girl = null;
        // Array.Clear sets every element to null but keeps the arrays and their lengths, so
        // indexing still works and returns null. A null array would make Array.Clear throw
        // ArgumentNullException.
        System.Array.Clear(TexPT_icon_horse_female, 0, TexPT_icon_horse_female.Length);
        System.Array.Clear(TexPT_icon_horse_male, 0, TexPT_icon_horse_male.Length);
    }
}
