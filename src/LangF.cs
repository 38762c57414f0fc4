/*
 * Holds language-dependent settings as static fields and checks player and horse names against the
 * current PubF.gLang value. ChangeLang copies one of three fixed presets into these fields and
 * into PubF. It then loads the connecting texture whose resource name ends with the chosen suffix,
 * so it must run after gLang is set and before anything reads these values. The two name checks
 * branch on the same gLang values. The horse check also opens an error dialog through
 * DispHorseNameErrMsg when a name fails.
 */
using UnityEngine;

[System.Serializable]
public class LangF    : MonoBehaviour    
   {
      /// <summary>
      /// These offsets are written only by ChangeLang: 0 and 0 for gLang 1 and 3, and 0.2 and 4 for
      /// gLang 2.
      /// </summary>
      public static float gLessFontX;
      public static int gLessFontSize;
      public static string gSysIPAddress="chr.server.example";
	  public static string gFBAppID="YOUR_FACEBOOK_APP_ID";
	  public static string gFBLinkName="ChampionHorseRacing";
      public static string gFBDspName="Champion Horse Racing";
      public static string gFBRedirectURL="https://www.facebook.com/examplefanpage";
      public static string gFBSecret="YOUR_FACEBOOK_APP_SECRET";
      public static string gAndroidInAppRSA="YOUR_GOOGLE_PLAY_LICENSE_KEY";
      
	  public static int gDefaultStartPort=3000;                  //Default起始連接Port.
      public static int gDefaultEndPort=3009;                    //Default截至連接Port.
      
      public static string gFacebookLink=string.Empty;           //Facebook 粉絲連結 
      public static string gFacebookAppLink=string.Empty;        //Facebook APP 粉絲連結
      public static string gFacebookExchange=string.Empty;       //Facebook 分享活動連結
      public static string gFacebookAppExchange=string.Empty;    //Facebook APP 分享活動連結
      public static string gServerAgreementLink=string.Empty;    //遊戲服務及隱私權條款連結
      public static int gRaceNameSize=22;  //變數名稱：賽名大小
          
	  public static void ChangeLang()
      {
          // A gLang other than 1, 2 or 3 matches no branch, so every field keeps its previous or
          // initial value and the texture below is loaded with whatever suffix PubF.gLangStr
          // already holds.
          if (PubF.gLang==1)
          {
             //發佈中文版本時...
             PubF.gLangStr="_Chi";
             PubF.gFontSize=25;
             PubF.gLinkHeader="ChampionHorseRacing";              //Google_Adwards網址後綴做轉換加值連結。
             gFBRedirectURL="https://www.facebook.com/examplefanpage";
             gFacebookLink="https://www.facebook.com/examplefanpage";  //為了記錄使用者停留在何處
			 gFacebookAppLink="YOUR_FACEBOOK_APP_ID";                   //為了Google推廣做使用者停留在何處.
             gFacebookExchange="https://www.facebook.com/examplefanpage";
             gFacebookAppExchange="YOUR_FACEBOOK_APP_ID";
			 gServerAgreementLink="http://www.site.example/en/privacy-policy";
			 
			 //文字區塊大小
			 gLessFontX=0;       //文字區塊X軸Offset.
			 gLessFontSize=0;    //文字區塊大小Offset.
			 gRaceNameSize=23;   //賽名大小[23 為中/繁文字大小]
          }
          else if (PubF.gLang==2)
          {
             PubF.gLangStr="_Eng";
             PubF.gFontSize=21;
             PubF.gLinkHeader="ChampionHorseRacing";              //Google_Adwards網址後綴做轉換加值連結。
             gFBRedirectURL="https://www.facebook.com/examplefanpageEN";
             gFacebookLink="https://www.facebook.com/examplefanpageEN";  //為了記錄使用者停留在何處
			 gFacebookAppLink="YOUR_FACEBOOK_APP_ID";                     //為了Google推廣做使用者停留在何處.
             gFacebookExchange="https://www.facebook.com/examplefanpageEN";
             gFacebookAppExchange="YOUR_FACEBOOK_APP_ID";
			 gServerAgreementLink="http://www.site.example/en/privacy-policy";
			 
			 //文字區塊大小
			 gLessFontX=0.2f;       //文字區塊X軸Offset.
			 gLessFontSize=4;    //文字區塊大小Offset.
			 gRaceNameSize=21;   //賽名大小
          }
          else if (PubF.gLang==3)
          {
             PubF.gLangStr="_Sim";
             PubF.gFontSize=25;
             PubF.gLinkHeader="ChampionHorseRacing";              //Google_Adwards網址後綴做轉換加值連結。
             gFBRedirectURL="https://www.facebook.com/examplefanpage";
             gFacebookLink="https://www.facebook.com/examplefanpage";  //為了記錄使用者停留在何處
   			 gFacebookAppLink="YOUR_FACEBOOK_APP_ID";                   //為了Google推廣做使用者停留在何處.
             gFacebookExchange="https://www.facebook.com/examplefanpage";
             gFacebookAppExchange="YOUR_FACEBOOK_APP_ID";

			 gServerAgreementLink="http://www.site.example/en/privacy-policy";
			 
			 //文字區塊大小
			 gLessFontX=0;       //文字區塊X軸Offset.
			 gLessFontSize=0;    //文字區塊大小Offset.
			 gRaceNameSize=23;   //賽名大小
          }
          
          // This runs for every gLang, and the resource name is the base name plus the suffix set
          // above; for example, gLang 2 gives LC_connecting_Eng.
          PubF.TexLC_Connect=(Texture2D)Resources.Load("LC_connecting"+PubF.gLangStr);
      }
      
      //檢查玩家暱稱是否符合配戴[currentPlayerInfoSet.name],註冊玩家用過程也需用到[requestCreatePlayerInfoSet.kuser]
      public static bool CheckUserNameValid(string lUserName)
      {
          // The result starts as true, so a gLang outside 1 to 3 accepts any name, including an
          // empty one.
          bool lCheck=true;
          string ls=string.Empty;
          
          if (PubF.gLang==1 || PubF.gLang==3)
          {
             //改用提供暱稱檢查者須按Unihan轉碼格式，跑出來的字數才正確.
             ls=lUserName;
             // The later limits in this branch are measured on the converted string, except the 50
             // limit, which is measured on the raw input.
             ls=PubF.gUTF8ToStr(ls);
             
             if (ls==string.Empty)  //非空字串.
                 lCheck=false;
             else
             {
                if (PubF.Len(lUserName)>50)     //字串長度必須50字以下.
                    lCheck=false;
                else 
                {
                   // For example, a converted name of 3 characters that CheckisEnglish rejects
                   // passes the 2 to 5 rule, while a 6-character one fails.
                   if (PubF.CheckisEnglish(ls))  //為英文字母時...
                   {
                       if (PubF.Len(ls)<2 || PubF.Len(ls)>20)  //輸入長度小於2個字或大於20個字母時...
                          lCheck=false;
                   }
                   else  //中文字時...
                   {
                       if (PubF.Len(ls)<2 || PubF.Len(ls)>5)  //輸入長度小於2個字或大於5個字時...
                          lCheck=false;
                   }
                }
             }
          }
          else if (PubF.gLang==2)
          {
             // Unlike the other branch, no conversion and no empty check happen here, and only
             // names accepted by CheckisEnglish can pass; with PubF.Len giving 3 the name fails,
             // with 4 it passes.
             ls=lUserName;   
             
             if (PubF.CheckisEnglish(ls)) //為英文字母時...
             {
                if (PubF.Len(ls)<4 || PubF.Len(ls)>20)  //輸入長度小於4個字或大於20個字母時...
                   lCheck=false;
             }
             else
                lCheck=false;
          }
          return lCheck;
      }
      
      //檢查馬匹暱稱是否符合配戴[馬匹命名]
      public static bool CheckHorseNameValid(string lHorseName)
      {
          bool lCheck=true;
          
          if (PubF.gLang==1 || PubF.gLang==3)
          {
             if (PubF.CheckisEnglish(lHorseName))  //為英文字母時...
             {
                if (PubF.Len(lHorseName)<2 || PubF.Len(lHorseName)>20)  //輸入長度小於2個字或大於20個字母時...
                   lCheck=false;
             }
             else  //中文字時...
             {
                // Non-English horse names have a tighter limit than player names, 2 to 4 instead
                // of 2 to 5, and no conversion is applied before measuring.
                if (PubF.Len(lHorseName)<2 || PubF.Len(lHorseName)>4)  //輸入長度小於2個字或大於4個字時...
                   lCheck=false;
             }
          }
          else if (PubF.gLang==2)
                if (!PubF.CheckisEnglish(lHorseName) || PubF.Len(lHorseName)<4 || PubF.Len(lHorseName)>20)  //輸入長度小於4個字或大於20個字母時...
                   lCheck=false;
          
          // Every failure opens a message box before false is returned, so callers need not show
          // their own; with gLang 4 or any other unmatched value no rule applies and true is
          // returned.
          if (!lCheck)
             DispHorseNameErrMsg();
          
          return lCheck;
      }
      
      //需配合語言別顯示錯誤訊息
      public static void DispHorseNameErrMsg()
      {
          // gLang 2 and 4 show the same message key, and any other value shows nothing.
          if (PubF.gLang==1 || PubF.gLang==3)
             MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_ChineseHorseNameInvalid"),1);
          else if (PubF.gLang==2)
                  MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_EnglishHorseNameInvalid"),1);
          else if (PubF.gLang==4)
                  MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_EnglishHorseNameInvalid"),1);
      }
   }
