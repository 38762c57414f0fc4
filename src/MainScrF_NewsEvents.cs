/*
 * Draws the main screen's immediate-mode GUI panels: the bottom button bar with notification
 * badges, a scrolling public-message ticker, a race-type chooser, the news menu grid and the event
 * reward list. Each method draws through DrawF and PubF and stores the rectangles or values
 * returned by buttons in the But* fields, while the lMD* flags it passes in choose each button's
 * pressed look. The PubF event arrays drive both the event badge in Draw_ButtonBar and the rows in
 * Draw_Events, and both apply the same claim rules. Scroll views switch GUI.matrix to a resolution
 * scale and set it back to unit scale afterwards.
 */
#pragma warning disable 109

using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using Boo.Lang;
using System.Collections;
public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Draws a 330x30 caption strip 30 pixels above the given position, with the bar behind the
	/// text and both placed at x + 5.
	/// </summary>
	public virtual void Draw_ItemName(Vector4 lVector4, String lItemName)
	{
		// Sets a 20% alpha tint so the bar texture is faint behind the text, then resets the tint
		// to white so the label draws opaque.
		GUI.color = new Color(1, 1, 1, 0.2f);
		DrawF.DrawSimpleTexture(((Texture) (PubF.Texbox_title_bar_b[6])), ((int) (lVector4.x + 5)), ((int) (lVector4.y - 30)), 330, 30, false);
		GUI.color = Color.white;
		DrawF.DrawText(lItemName, ((int) (lVector4.x + 5)), ((int) (lVector4.y - 30)), 330, 30, new Vector3(0.85f, 0.85f, 0), Color.white, GUI.color, 4);
	}

	/// <summary>
	/// Draws one of up to four change-result cells in a 2x2 grid. lCount picks the cell: 1 is
	/// (472,501), 2 is (472,538), 3 is (635,501) and 4 is (635,538), so 1 and 2 share the left
	/// column and 3 and 4 the right. Counts above 4 draw nothing.
	/// </summary>
	public virtual void Draw_ChangeItemResult(int lCount, String lDesc, int lCurFlag, int lNewFlag, int lDisplayFlag)
	{
		int tX = 0;
		int tY = 0;
		if (lCount <= 4)
		{
			if (lCount == 1)
			{
				tX = 472;
				tY = 501;
			}
			else if (lCount == 2)
			{
				tX = 472;
				tY = 538;
			}
			else if (lCount == 3)
			{
				tX = 635;
				tY = 501;
			}
			else if (lCount == 4)
			{
				tX = 635;
				tY = 538;
			}
			// Each cell is a faint 100x30 label bar holding lDesc, with the new ability icon in a
			// 50x30 slot directly to its right.
			GUI.color = new Color(1, 1, 1, 0.2f);
			DrawF.DrawSimpleTexture(((Texture) (PubF.Texbox_title_bar_b[6])), tX, tY, 100, 30, false);
			GUI.color = Color.white;
			DrawF.DrawText(lDesc, tX, tY, 100, 30, new Vector3(0.85f, 0.85f, 0), Color.white, GUI.color, 4);
			DrawF.DrawSimpleTexture(((Texture) (PubF.getAbilityTex(lNewFlag, lDisplayFlag))), tX + 100, tY, 50, 30);
			// The arrow sits at x + 80 inside the label's right edge and one pixel higher, and it
			// receives both the current and new flags to compare them.
			DrawArrowTex(tX + 80, tY - 1, lCurFlag, lNewFlag, false);
		}
	}

	/// <summary>
	/// Scrolls one public message at a time across the notice bar, then draws the loudspeaker
	/// button whether or not any messages exist.
	/// </summary>
	public virtual void Draw_PubMsg()
	{
		DrawF.DrawSimpleTexture(((Texture) (TexMA_notice_bar_1)), 168, 50);
		DrawF.DrawSimpleTexture(((Texture) (TexMA_notice_bar_2)), 358, 50);
		DrawF.DrawSimpleTexture(((Texture) (TexMA_notice_bar_3)), 458, 50);
		if (PubF.gMsgText.length > 0)
		{
			// Moves the text left by elapsed time / 20 each frame, so the scroll speed does not
			// depend on frame rate.
			lPubMsgLeft -= PubF.gTimeElapsed / 20;
			// When the text has moved past -600, it restarts at 400 and the next message in the
			// list is shown.
			if (lPubMsgLeft < - 600)
			{
				lPubMsgLeft = 400;
				// After the last message the index wraps to 0 before any trimming, so it stays
				// valid once entries are removed.
				lMsgCount++;
				if (lMsgCount >= PubF.gMsgText.length)
				{
					lMsgCount = 0;
					// Keeps only the newest ten messages by removing from the front. For example,
					// 13 stored messages lose 3, leaving indices 0 to 9. Text and user-name lists
					// are trimmed together so the same index still pairs a message with its
					// sender.
					if (PubF.gMsgText.length > 10)
					{
						int tRemoveCount = PubF.gMsgText.length - 10;
						for (int i = 1; i <= tRemoveCount; i++)
						{
							((System.Collections.CollectionBase) (PubF.gMsgText)).RemoveAt(0);
							((System.Collections.CollectionBase) (PubF.gMsgUSRName)).RemoveAt(0);
						}
					}
				}
			}
			// The scroll view is drawn in resolution-scaled coordinates and clips the 3000-wide
			// text line to lMsgScrollDispArea.
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			lMsgPos = GUI.BeginScrollView(lMsgScrollDispArea, lMsgPos, lMsgScrollArea, GUIStyle.none, GUIStyle.none);
			// Messages that have a sender are shown as "name : text", and messages without one
			// show only the text.
			if (!RuntimeServices.EqualityOperator(PubF.gMsgUSRName[lMsgCount], String.Empty))
				DrawF.DrawTextScroll(PubF.gMsgUSRName[lMsgCount] + " : " + PubF.gMsgText[lMsgCount], (int)PubF.Int(lPubMsgLeft), 0, 3000, 60, 1, 22, Color.yellow, GUI.color, 3, false);
			else
				DrawF.DrawTextScroll(((string) (RuntimeServices.Coerce(PubF.gMsgText[lMsgCount], typeof(String)))), (int)PubF.Int(lPubMsgLeft), 0, 3000, 60, 1, 22, Color.yellow, GUI.color, 3, false);
			GUI.EndScrollView();
			// Restores unit scale so later GUI calls are not scaled twice.
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		}
		ButSendPublicMsg = DrawF.DrawButtonDown(((Texture) (TexMA_notice_bar_loudspeaker)), 158, 50, lMDSendPublicMsg);
	}

	/// <summary>
	/// Shows a modal choice between world race and championship over a darkened background.
	/// </summary>
	public virtual void Draw_SelectRaceType()
	{
		DrawF.Draw_Dark_BG();
		Vector4 tv4 = DrawF.Draw_NewBox(2, 602, 318, true);
		// The close-button hit area is taken from the z and w values that Draw_NewBox returns, in
		// a 46x46 box.
		ButSelectRaceType = PubF.ARect(((int) (tv4.z)), ((int) (tv4.w)), 46, 46);
		// The world race button is live only when lRegisterButtonOn is true; otherwise a dark,
		// non-clickable texture is drawn.
		if (lRegisterButtonOn)
			ButWorldRace = DrawF.DrawButtonDown(((Texture) (TexMA_btn_world_game)), ((int) (tv4.x + 50)), ((int) (tv4.y + 50)), lMDWorldRace, PubF.gNewUser == 24, PubF.gTimeElapsed);
		else
			DrawF.DrawSimpleTexture(((Texture) (TexMA_btn_world_game_dark)), ((int) (tv4.x + 50)), ((int) (tv4.y + 50)));
		// The championship button is always active, unlike the world race button above.
		ButChampionRace = DrawF.DrawButtonDown(((Texture) (TexMA_btn_champion)), ((int) (tv4.x + 350)), ((int) (tv4.y + 50)), lMDChampionRace);
	}

	public virtual void Draw_ButtonBar()
	{
		// Each main button is anchored at the top-left corner of its PubF.gLButton rectangle.
		ButStable = DrawF.DrawButtonDown(((Texture) (TexMA_btn_room)), ((int) (PubF.gLButton1.xMin)), ((int) (PubF.gLButton1.yMin)), lMDStable);
		// The extra arguments ask DrawButtonDown for an animated highlight when gNewUser is 33,
		// using elapsed time.
		ButRun = DrawF.DrawButtonDown(((Texture) (TexMA_btn_race)), ((int) (PubF.gLButton2.xMin)), ((int) (PubF.gLButton2.yMin)), lMDRun, PubF.gNewUser == 33, PubF.gTimeElapsed);
		ButBuyHorse = DrawF.DrawButtonDown(((Texture) (TexRH_btn_buy_horse)), ((int) (PubF.gLButton3.xMin)), ((int) (PubF.gLButton3.yMin)), lMDBuyHorse);
		// The cup button gets the extra animation arguments only when gNewUser is 41.
		if (PubF.gNewUser == 41)
			ButCup = DrawF.DrawButtonDown(((Texture) (TexMA_btn_cup)), ((int) (PubF.gLButton4.xMin)), ((int) (PubF.gLButton4.yMin)), lMDCup, false, PubF.gTimeElapsed, 1, 6);
		else
			ButCup = DrawF.DrawButtonDown(((Texture) (TexMA_btn_cup)), ((int) (PubF.gLButton4.xMin)), ((int) (PubF.gLButton4.yMin)), lMDCup);
		ButShop = DrawF.DrawButtonDown(((Texture) (TexMA_btn_in_app)), ((int) (PubF.gLButton5.xMin)), ((int) (PubF.gLButton5.yMin)), lMDShop);
		ButNews = DrawF.DrawButtonDown(((Texture) (TexMA_btn_list)), ((int) (PubF.gLButton6.xMin)), ((int) (PubF.gLButton6.yMin)), lMDNews);
		// The news badge counts categories that have something pending, not the items themselves.
		// For example, 3 new mails and 1 gift give 2, and the maximum is 4.
		int i = 0;
		if (PubF.gNewMail + PubF.gNewUserMail + PubF.gNewGroupMail > 0)
			i++;
		if (PubF.gNewGift > 0)
			i++;
		if (PubF.gFriendRequest > 0)
			i++;
		if (PubF.gGroupAction > 0)
			i++;
		if (i > 0)
			PubF.DrawQty(i, ((int) (PubF.gLButton6.xMin + 10)), ((int) (PubF.gLButton6.yMin + 10)), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
		ButChat = DrawF.DrawButtonDown(((Texture) (TexUG_btn_chat_room)), ((int) (PubF.gLButton7.xMin)), ((int) (PubF.gLButton7.yMin)), lMDChat);
		ButSmallEvents = DrawF.DrawButtonDown(((Texture) (TexMA_btn_event)), 1090, 150, 80, 80, lMDSmallEvents);
		i = 0;
		// Counts event rewards that can be claimed now, using the same rules Draw_Events uses to
		// show a claim button. Index 0 is skipped because the event arrays are read from 1.
		for (int j = 1; j < PubF.gEVT_No.length; j++)
		{
			// For an event with a target above 1, a reply flag of 1 means any count at or above
			// the target is claimable, and otherwise the count must equal the target exactly.
			if (PubF.ObjVal(PubF.gEVT_AccValue[j]) > 1)
			{
				if (RuntimeServices.EqualityOperator(PubF.gEVT_Reply[j], 1))
				{
					if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[j])] >= PubF.ObjVal(PubF.gEVT_AccValue[j]))
						i++;
				}
				else
				{
					if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[j])] == PubF.ObjVal(PubF.gEVT_AccValue[j]))
						i++;
				}
			}
			else
			{
				// A single-step event is claimable only when its count is exactly 1; a higher
				// count is treated as already claimed.
				if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[j])] == 1)
					i++;
			}
		}
		// The badge is drawn on the event button at the same (1090,150) position as the button.
		if (i > 0)
			PubF.DrawQty(i, 1090, 150, PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
	}

	/// <summary>
	/// Draws the news menu as a grid of tiles with columns at x + 30, 200, 370 and 540 and rows at
	/// y + 30, 200 and 370.
	/// </summary>
	public virtual void Draw_News()
	{
		Vector4 tv4 = DrawF.Draw_NewBox(2, 710, 540, true);
		// The close hit area comes from the box's z and w values, the same way as in the other
		// dialogs.
		ButNews_Close = PubF.ARect(((int) (tv4.z)), ((int) (tv4.w)), 46, 46);
		// Each tile draws a background button, whose result is stored, and an icon offset inside
		// it with the same pressed flag. The icon's return value is discarded, so only the
		// background rectangle counts as the tile's button.
		ButNews_News = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 30)), ((int) (tv4.y + 30)), lMDNews_News);
		DrawF.DrawButtonDown(((Texture) (TexMA_btn_notice)), ((int) (tv4.x + 45)), ((int) (tv4.y + 52)), lMDNews_News);
		ButNews_Events = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 200)), ((int) (tv4.y + 30)), lMDNews_Events);
		DrawF.DrawButtonDown(((Texture) (TexMA_btn_event)), ((int) (tv4.x + 220)), ((int) (tv4.y + 52)), lMDNews_Events);
		ButNews_Mail = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 370)), ((int) (tv4.y + 30)), lMDNews_Mail);
		DrawF.DrawButtonDown(((Texture) (TexMA_btn_mail)), ((int) (tv4.x + 390)), ((int) (tv4.y + 52)), lMDNews_Mail);
		// Unlike the button bar's category count, these badges show the actual totals on their
		// tiles' top-left corners.
		if (PubF.gNewMail + PubF.gNewUserMail + PubF.gNewGroupMail > 0)
			PubF.DrawQty(PubF.gNewMail + PubF.gNewUserMail + PubF.gNewGroupMail, ((int) (tv4.x + 370)), ((int) (tv4.y + 30)), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
		ButNews_Gift = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 540)), ((int) (tv4.y + 30)), lMDNews_Gift);
		DrawF.DrawButtonDown(((Texture) (TexMA_btn_gift)), ((int) (tv4.x + 560)), ((int) (tv4.y + 52)), lMDNews_Gift);
		if (PubF.gNewGift > 0)
			PubF.DrawQty(PubF.gNewGift, ((int) (tv4.x + 540)), ((int) (tv4.y + 30)), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
		ButNews_User = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 30)), ((int) (tv4.y + 200)), lMDNews_User);
		DrawF.DrawButtonDown(((Texture) (TexMA_btn_palyer_data)), ((int) (tv4.x + 50)), ((int) (tv4.y + 222)), lMDNews_User);
		ButNews_Friend = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 200)), ((int) (tv4.y + 200)), lMDNews_Friend);
		DrawF.DrawButtonDown(((Texture) (TexMA_btn_friend)), ((int) (tv4.x + 220)), ((int) (tv4.y + 222)), lMDNews_Friend);
		if (PubF.gFriendRequest > 0)
			PubF.DrawQty(PubF.gFriendRequest, ((int) (tv4.x + 200)), ((int) (tv4.y + 200)), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
		ButNews_Group = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 370)), ((int) (tv4.y + 200)), lMDNews_Group);
		DrawF.DrawButtonDown(((Texture) (TexPT_btn_organization)), ((int) (tv4.x + 390)), ((int) (tv4.y + 222)), lMDNews_Group);
		if (PubF.gGroupAction > 0)
			PubF.DrawQty(PubF.gGroupAction, ((int) (tv4.x + 370)), ((int) (tv4.y + 200)), PubF.gDefaultColor, PubF.gTimeElapsed, false, false);
		ButNews_Bag = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 540)), ((int) (tv4.y + 200)), lMDNews_Bag);
		DrawF.DrawButtonDown(((Texture) (TexPT_btn_item_list_pack)), ((int) (tv4.x + 560)), ((int) (tv4.y + 222)), lMDNews_Bag);
		ButNews_LoginGift = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 30)), ((int) (tv4.y + 370)), lMDNews_LoginGift);
		DrawF.DrawButtonDown(((Texture) (TexSH_btn_gift_login)), ((int) (tv4.x + 45)), ((int) (tv4.y + 392)), lMDNews_LoginGift);
		ButNews_Setting = DrawF.DrawButtonDown(((Texture) (PubF.TexMA_box_list_btn)), ((int) (tv4.x + 200)), ((int) (tv4.y + 370)), lMDNews_Setting);
		DrawF.DrawButtonDown(((Texture) (TexMA_btn_setting)), ((int) (tv4.x + 220)), ((int) (tv4.y + 392)), lMDNews_Setting);
	}

	/// <summary>
	/// Draws the event list for the tab chosen by gSelectEventType, giving each matching event a
	/// 120-pixel row with its reward, description, progress and claim state.
	/// </summary>
	public virtual void Draw_Events()
	{
		int tX = 0;
		int tX2 = 0;
		int tY = 0;
		int i = 0;
		int tClaim = 0;
		DrawF.Draw_Dark_BG();
		Vector4 tv4 = DrawF.Draw_NewBox(2, 740, 600, true, String.Empty);
		ButEventsClose = PubF.ARect(((int) (tv4.z)), ((int) (tv4.w)), 46, 46);
		// The three tab buttons draw as selected when gSelectEventType is 1, 2 or 3, and each gets
		// its label drawn on top.
		ButEvents1 = DrawF.Draw_NewButtonDown(1, ((int) (tv4.x + 20)), ((int) (tv4.y + 15)), 220, lMDEvents1, false, gSelectEventType == 1);
		DrawF.DrawText(TxtF.News_Events1, ((int) (tv4.x + 20)), ((int) (tv4.y + 15)), 220, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
		ButEvents2 = DrawF.Draw_NewButtonDown(3, ((int) (tv4.x + 260)), ((int) (tv4.y + 15)), 220, lMDEvents2, false, gSelectEventType == 2);
		DrawF.DrawText(TxtF.News_Events2, ((int) (tv4.x + 260)), ((int) (tv4.y + 15)), 220, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
		ButEvents3 = DrawF.Draw_NewButtonDown(3, ((int) (tv4.x + 500)), ((int) (tv4.y + 15)), 220, lMDEvents3, false, gSelectEventType == 3);
		DrawF.DrawText(TxtF.News_Events3, ((int) (tv4.x + 500)), ((int) (tv4.y + 15)), 220, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
		tY = 0;
		tClaim = 0;
		// The visible area begins 20 right of and 80 below the box origin. Claim hit rectangles
		// are later offset by the same amounts.
		lEventScrollDispArea = new Rect(tv4.x + 20, tv4.y + 80, 720, 510);
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		// The content height in lEventScrollArea is the total set at the end of the previous
		// frame, so a change in the list shows up in scrolling one frame later.
		lEventScrollPos = GUI.BeginScrollView(lEventScrollDispArea, lEventScrollPos, lEventScrollArea, false, false);
		{
			int Count = 1;
			bool tb = default(bool);
			// Events are read from index 1 up to the length of gEVT_No.
			for (; Count < PubF.gEVT_No.length; Count++)
			{
				// Every event's claim rectangle is cleared each frame, so only rows currently
				// showing a claim button have a hit area.
				PubF.ButEVT_GiftGet[Count] = new Rect(0, 0, 0, 0);
				// Rows are drawn only for events whose type matches the selected tab.
				if (RuntimeServices.EqualityOperator(PubF.gEVT_Type[Count], gSelectEventType))
				{
					tClaim++;
					DrawF.DrawSimpleTexture(((Texture) (TexMA_mission_box_achievement[gSelectEventType])), tX2, tY, true);
					i = 0;
					// Only the first non-zero reward field is shown, in this order: credits, coin,
					// four foods, four items, jockey coupon, 5-star horse, 6-star horse.
					if (!RuntimeServices.EqualityOperator(PubF.gEVT_Credits[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_coin)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.User_Credits + " x " + PubF.CStr(PubF.gEVT_Credits[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Coin[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_diamond)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.User_Coin + " x " + PubF.CStr(PubF.gEVT_Coin[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Food1[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_ganoderma)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[3] + " x " + PubF.CStr(PubF.gEVT_Food1[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Food15[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_apple_vinegar)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[4] + " x " + PubF.CStr(PubF.gEVT_Food15[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Food16[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_vitamin)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[5] + " x " + PubF.CStr(PubF.gEVT_Food16[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Food17[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_recover_cure)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.RecoverAP_Name + " x " + PubF.CStr(PubF.gEVT_Food17[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Item1[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_calcium)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.Horse_Item[1] + " x " + PubF.CStr(PubF.gEVT_Item1[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Item2[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_electrolyte)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.Horse_Item[2] + " x " + PubF.CStr(PubF.gEVT_Item2[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Item3[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_amino_acid)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.Horse_Item[3] + " x " + PubF.CStr(PubF.gEVT_Item3[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_Item4[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_teaser)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.Horse_Item[4] + " x " + PubF.CStr(PubF.gEVT_Item4[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_JockeyCoupon[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_rider_ticket)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.User_JockeyCoupon + " x " + PubF.CStr(PubF.gEVT_JockeyCoupon[Count]), 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_5StarHorse[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_horse)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.Shop_PaymentHorse5Born0_1 + TxtF.Shop_PaymentHorse5Born0_2, 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					else if (!RuntimeServices.EqualityOperator(PubF.gEVT_6StarHorse[Count], 0))
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_login_reward_horse)), tX + 43, tY + 25, 70, 70, true);
						DrawF.DrawTextScroll(TxtF.Shop_PaymentHorse6Born0_1 + TxtF.Shop_PaymentHorse6Born0_2, 150, tY + 8, 400, 40, 0, 21, Color.yellow, PubF.gDefaultColor, 3, false);
					}
					// Events with a target above 1 show their description with the target value,
					// and most also show a progress bar of count against target.
					if (PubF.ObjVal(PubF.gEVT_AccValue[Count]) > 1)
					{
						// Events 18 and 19 place their text lower, at y + 55, and draw no progress
						// bar.
						if (RuntimeServices.EqualityOperator(PubF.gEVT_No[Count], 18) || RuntimeServices.EqualityOperator(PubF.gEVT_No[Count], 19))
							DrawF.DrawTextScroll(TxtF.getMsg("Events_Desc" + PubF.CStr(PubF.gEVT_No[Count]), PubF.CStr(PubF.gEVT_AccValue[Count])), 155, tY + 55, 400, 30, 0, 21, Color.white, PubF.gDefaultColor, 3, false);
						else
						{
							DrawF.DrawTextScroll(TxtF.getMsg("Events_Desc" + PubF.CStr(PubF.gEVT_No[Count]), PubF.CStr(PubF.gEVT_AccValue[Count])), 155, tY + 40, 400, 30, 0, 21, Color.white, PubF.gDefaultColor, 3, false);
							Draw_Events_Bar(161, tY + 69, PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[Count])], RuntimeServices.UnboxInt32(PubF.gEVT_AccValue[Count]), String.Empty);
						}
						// i becomes 1 when the reward can be claimed and 2 when the count has
						// passed the point of claiming. With a reply flag of 1, the >= test means
						// i never becomes 2 on this path.
						if (RuntimeServices.EqualityOperator(PubF.gEVT_Reply[Count], 1))
						{
							if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[Count])] >= PubF.ObjVal(PubF.gEVT_AccValue[Count]))
								i = 1;
						}
						else
						{
							if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[Count])] == PubF.ObjVal(PubF.gEVT_AccValue[Count]))
								i = 1;
							else
							{
								// An exact-match event whose count has gone beyond its target is
								// shown as already received.
								if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[Count])] > PubF.ObjVal(PubF.gEVT_AccValue[Count]))
									i = 2;
							}
						}
					}
					else
					{
						DrawF.DrawTextScroll(TxtF.getMsg("Events_Desc" + PubF.CStr(PubF.gEVT_No[Count]), PubF.CStr(PubF.gEVT_AccValue[Count])), 155, tY + 55, 400, 30, 0, 21, Color.white, PubF.gDefaultColor, 3, false);
						// A single-step event is claimable at a count of 1 and shown as received
						// above 1, matching the badge count in Draw_ButtonBar.
						if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[Count])] == 1)
							i = 1;
						else
						{
							if (PubF.gDailyEventsCount[RuntimeServices.UnboxInt32(PubF.gEVT_No[Count])] > 1)
								i = 2;
						}
					}
					// Both states show a tick icon. Only the claimable state gets a live button
					// and a recorded hit area, and the received state shows a gray label.
					if (i == 1 || i == 2)
					{
						DrawF.DrawSimpleTexture(((Texture) (PubF.TexMA_menu_btn_tick)), tX + 500, tY + 40, 70, 70, true);
						if (i == 1)
						{
							// The pressed look comes from the event's own gMDEVT_GiftGet flag.
							tb = RuntimeServices.UnboxBoolean(PubF.gMDEVT_GiftGet[Count]);
							DrawF.Draw_NewButtonDown(9, tX + 570, tY + 32, 110, tb, true, false);
							DrawF.DrawTextScroll(TxtF.News_EventsGiftGet, tX + 570, tY + 32, 110, 50, 0, 21, Color.black, PubF.gDefaultColor, 4, false);
							// Converts the button's position in the scrolled content back to box
							// coordinates before ARect. For example, with tv4 = (100,50), tY = 240
							// and a scroll offset of 100, y = 50 + 80 + 240 + 32 - 100 = 302 and x
							// = 100 + 20 + 570 = 690.
							PubF.ButEVT_GiftGet[Count] = PubF.ARect(((int) (tv4.x + 20 + tX + 570)), ((int) (tv4.y + 80 + tY + 32 - lEventScrollPos.y)), 110, 52);
						}
						else if (i == 2)
						{
							DrawF.Draw_NewButtonDown(4, tX + 570, tY + 32, 110, tb, true, false);
							DrawF.DrawTextScroll(TxtF.News_EventsGiftGot, tX + 570, tY + 32, 110, 50, 0, 21, Color.gray, PubF.gDefaultColor, 4, false);
						}
					}
					// Each shown event takes 120 pixels, so tY ends as 120 times the number of
					// rows drawn.
					tY += 120;
				}
			}
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		// The total row height becomes the content height that the next frame's scroll view uses.
		lEventScrollArea.height = tY;
	}
}
