/*
 * Shows a full-screen loading overlay and drives asynchronous scene loads, keeping a stack of
 * visited scene names for forward and back navigation. GoScene, BackScene and GoMainScene only
 * update the stack and the target name in gLoadingScene. The actual load starts later inside
 * DrawLoadingBox, which must be called repeatedly with elapsed time while gShowLoadingBox is true.
 * That method waits out a delay, starts the load once per target, then polls until it completes
 * and clears the target and the overlay flag.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class LoadingBoxF    : MonoBehaviour    
   {
      public static bool gShowLoadingBox;
      public static string gLoadingScene=string.Empty;
      public static float gLDLoadingnterval;
      public static int gLDLoadingNo=1;
      /// <summary>
      /// This is a countdown in the same units as lTimeElasped, restored to 200 after each
      /// completed load.
      /// </summary>
      public static float gDelate1SecInterval=200;
      
      public static string gCurLoadingScene=string.Empty;
      /// <summary>
      /// It is set to each scene whose load starts and is never cleared in this class, so it still
      /// holds the last target after the reset.
      /// </summary>
      public static string gKeepLoadingScene=string.Empty;
      public static AsyncOperation lLDasync;
      
      /// <summary>
      /// The navigation stack, bottom first; its last entry is the current scene.
      /// </summary>
      public static Array gLoadingSceneArr = new Array();
      
      public static void DrawLoadingBox(float lTimeElasped)
      {
          if (gShowLoadingBox)
          {
             DrawF.Draw_Dark_BG();
             DrawF.DrawSimpleTexture((Texture)PubF.TexLD_loading[gLDLoadingNo],530,287);
             
             //顯示Loading...文字Texture交換.
             gLDLoadingnterval=gLDLoadingnterval+lTimeElasped;
             // Subtracting 100 instead of zeroing keeps the leftover time: 96 plus 16 gives 112,
             // the frame advances and 12 carries over. Frames cycle 1 through 8.
             if (gLDLoadingnterval>=100)
             { 
                gLDLoadingnterval=gLDLoadingnterval-100;
                gLDLoadingNo=gLDLoadingNo+1;
                if (gLDLoadingNo>8)  gLDLoadingNo=1;
             }
             
             if (gDelate1SecInterval>0)            //等待Texture 切換結束.
                gDelate1SecInterval=gDelate1SecInterval-lTimeElasped;
             else
             {
                // The comparison with gCurLoadingScene makes LoadLevelAsync start only once per
                // target; later calls fall through to the progress check.
                if (gLoadingScene!=gCurLoadingScene)     //LoadingScene不同時才觸發...
                {
                   gCurLoadingScene=gLoadingScene;
                   gKeepLoadingScene=gLoadingScene;
                   
                   lLDasync=Application.LoadLevelAsync(gLoadingScene);
                }
                else if (lLDasync.progress==1)          //當函式Application.LoadLevelAsync(gLoadingScene)讀取進度為1時表示已完成.
                {
                  gCurLoadingScene= string.Empty;       //Reset進場場景名稱.
                  gLoadingScene= string.Empty;          //Reset進場場景名稱.
                  gShowLoadingBox = false;              //關閉Loading動畫.
                  gDelate1SecInterval=200;              //Reset等待時間.
               }
             }
          }
      }	
      
      //進入下一個場景.
      public static void GoScene(string lScene)
          {
               // For example, with an empty stack, GoScene("MainScr") leaves LoginScr/MainScr.
               if (gLoadingSceneArr.length==0) //當場景堆疊沒資訊時，把LoginScr放進去，作為基底場景，這樣才不會堆疊混亂.
                  gLoadingSceneArr.Push("LoginScr");
               
               gLoadingSceneArr.Push(lScene);
               
               gShowLoadingBox=true;
               gLoadingScene=lScene;
               
               //測試結果console.
               string lStr=string.Empty;
               for(int i=0;i<gLoadingSceneArr.length;i++)
               {
                  lStr=lStr + gLoadingSceneArr[i]+"/";
               }
               Debug.Log("Scene List="+lStr);
          }
          
    //回到上一個場景. App內，專門處理按Android手機上"返回"按鈕的動作[Fb。Android]
    public static void BackScene(int lBackLevel)
          {
			   int lc=0;
               // Zero empties the stack without reseeding it; the next GoScene puts LoginScr back
               // at the bottom.
               if  (lBackLevel==0)                                   //back To Home Page.
               {
                  gLoadingSceneArr.Clear();
 				  gLoadingScene = "LoginScr";
               }
               else if (gLoadingSceneArr.length>lBackLevel)
               {
                  for(lc=1;lc<=lBackLevel;lc++)              //回到上次
                  { 
                     gLoadingSceneArr.RemoveAt(gLoadingSceneArr.length-1);
                  }
                  gLoadingScene=(string)gLoadingSceneArr[gLoadingSceneArr.length-1];
               }
               else
               {
                  gLoadingSceneArr.Clear();
                  gLoadingScene= string.Empty;
               }
               
               if (gLoadingScene==string.Empty) gLoadingScene="LoginScr";

			   // This is reached by every path that ends at LoginScr, including a popped stack
			   // whose top is LoginScr.
			   if (gLoadingScene=="LoginScr") SettingF.Reset_Variable(); //如果載入場景為登入場景將清空控制玩家登出後再執行載入登入場景動作.
                   
               gShowLoadingBox=true;
               
               
               //測試結果console.
               string lStr=string.Empty;
               for(int i=0;i<gLoadingSceneArr.length;i++)
               {
                  lStr=lStr + gLoadingSceneArr[i]+"/";
               }
               Debug.Log("Scene List="+lStr);
          }
          
	  //回到賽馬場主畫面動作.
      public static void GoMainScene()
          {
               // gShowLoadingBox is not set here, so nothing loads until the overlay is turned on
               // elsewhere.
               gLoadingSceneArr.Clear();
               gLoadingSceneArr.Push("MainScr");
               gLoadingScene="MainScr";
          }
          
	  //回到上一場景的Label顯示
      public static string getLastScene()
      {
        string lScene = string.Empty;
        
        // The stack needs more than two entries: LoginScr/MainScr/X returns MainScr, while
        // LoginScr/MainScr returns an empty string.
        if (gLoadingSceneArr.length>2) 
            lScene = (string)gLoadingSceneArr[gLoadingSceneArr.length-2];
            
        return lScene;
      }
   }
