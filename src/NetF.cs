/*
 * Runs one TCP request and reply on background threads, while Unity's Update on the main thread
 * steps a status machine and enforces timeouts. NetConnect stores the target and message in static
 * fields, picks a free slot among three thread pairs, and starts NetTCPConnect, which opens the
 * socket and moves status from 1 to 2. Update then starts NetReceiveData, which sends the message
 * (status 3 to 4) and appends reply text to gNetReceiveStr until PubF.inStr finds PubF.gInd in it.
 * All state is static and shared across threads, and gNetError records the phase in which a
 * failure happened.
 */
using System;
using System.Text;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System.Data;
using System.Net.Sockets;
using System.Net.NetworkInformation;
[Serializable]
public class NetF : MonoBehaviour
{
	[NonSerialized]
	public static TcpClient gNetSocket;
    [NonSerialized]
	public static int gNetPort;
    [NonSerialized]
	public static float gNetTimeout;
    [NonSerialized]
	public static float gNetCurTimeout;
    /// <summary>
    /// Status: 0 idle, 1 connecting, 2 connected, 3 send pending, 4 awaiting reply; Update does
    /// nothing while it is 0 or below.
    /// </summary>
    [NonSerialized]
	public static int gNetStatus;
    /// <summary>
    /// Error: 0 none, 1 connect failure or connect timeout, 2 timeout at status 2, 3 receive
    /// failure or reply timeout.
    /// </summary>
    [NonSerialized]
	public static int gNetError;
    [NonSerialized]
	public static float gNetTimeInterval;
    /// <summary>
    /// Slot in use by the current session, or -1 when none was free; connect threads compare it to
    /// detect that a newer NetConnect replaced them.
    /// </summary>
    [NonSerialized]
	public static int gThreadNo;
    [NonSerialized]
	public static bool gThreadStart;
    [NonSerialized]
	public static bool gThreadRecDataStart;
    [NonSerialized]
	static public string gNetIP = String.Empty;
    [NonSerialized]
	static public string gNetSendMsg = String.Empty;
    [NonSerialized]
	static public string gNetReceiveStr = String.Empty;
    [NonSerialized]
	static public Thread[] gThread = new Thread[3];
    [NonSerialized]
	static public Thread[] gThreadRecData = new Thread[3];
	
	public static void NetConnect( string lIPAddress, int lPort, string lSendMsg, float lTimeout ) 
    { 
        int lNo = 0; 
        int lCount = 0;
        
        gNetStatus = 1;//接続
        
		gNetIP = lIPAddress;
		gNetPort = lPort;
		gNetSendMsg = lSendMsg;
        gNetTimeout = lTimeout;
        // The connect phase always gets a fixed 10 seconds; lTimeout takes effect only once Update
        // sees status 2.
        gNetCurTimeout = 10f;
        gNetError = 0;
        gNetReceiveStr = String.Empty;
        gNetTimeInterval = 0;
        
        
        gThreadNo = -1;

        // A slot is free only when both its connect and receive threads are null or finished, so
        // lCount reaches 2; a slot with one live thread gives 1 and is skipped.
        for(lNo = 0;lNo < gThread.Length;++lNo)
        {
            lCount = 0;
            if(gThread[lNo] == null)
                ++lCount;
            else
            {
                if(gThread[lNo].IsAlive == false)
                    ++lCount;
            }
            if(gThreadRecData[lNo] == null)
                ++lCount;
            else
            {
                if(gThreadRecData[lNo].IsAlive == false)
                    ++lCount;
            }
            
            if(lCount == 2)
            {
                gThreadNo = lNo;
                break;
            }
        }
        
        if(gThreadNo >= 0 && gThreadNo < gThread.Length)
        {
            gThread[gThreadNo] = new Thread(new ThreadStart(NetTCPConnect));
            gThread[gThreadNo].Start();
            gThreadStart = true;
        }
        else
        {
            // All three slots still hold a live thread.
            Debug.Log("Error - No valid thread");
            gNetError = 1; //接続失敗
            NetClose();
        }
    }

    public static void NetTCPConnect( ) 
    {
		int lThreadNo = 0;
		
        try 
        {
        	Debug.Log("NetConnect 4="+ gNetIP + "/"+PubF.CStr(gNetPort));
        	
            // The slot number is copied before the TcpClient constructor, which blocks until
            // connected or failed.
            lThreadNo = gThreadNo;
            TcpClient lSocket = new TcpClient(gNetIP,gNetPort);

            // If another NetConnect has since changed gThreadNo, this connection is closed and
            // the newer session is left untouched.
            if(gThreadNo != lThreadNo)
            {
                lSocket.Close();
                return;
            }
            gNetSocket = lSocket;
            if(gNetSocket.Connected)
                gNetStatus = 2; //次へ
            else
            {
                gNetError = 1; //接続失敗
                NetClose();
            }
        }
        catch (System.Exception) 
        {
            Debug.Log("Connection Error="+lThreadNo.ToString());
            if(gThreadNo != lThreadNo)
                return;

            gNetError = 1; //接続失敗
            NetClose();
        }
    }
	
    /// <summary>
    /// Closes the socket and returns status to 0, which also ends the receive loop; nulling the
    /// started threads frees the slot for the next NetConnect search.
    /// </summary>
    public static void  NetClose() 
    {
        if(gNetSocket != null)
            gNetSocket.Close();  

        gNetStatus = 0;
        
        if(gThreadRecDataStart)
        {
            gThreadRecData[gThreadNo].Interrupt();
            gThreadRecData[gThreadNo] = null;
            gThreadRecDataStart = false;
        }
        if(gThreadStart)
        {
            gThread[gThreadNo].Interrupt();
            gThread[gThreadNo] = null;
            gThreadStart = false;
        }
    }

    public virtual void Update()
    {
        if(gNetStatus <= 0)
        {
        } 
        else
        {
            try {
                gNetTimeInterval += Time.deltaTime;
                
				// Elapsed frame time is compared with the phase's limit; for example, with a 10
				// second limit, the frame that pushes the total past 10 ends the session.
				if(gNetTimeInterval > gNetCurTimeout) //タイムアウト
				{
					if(gNetStatus == 1)
					{
						Debug.Log("Connecting Time out");

						gNetError = 1; //接続失敗
						gThread[gThreadNo].Abort();
					}
					else if(gNetStatus == 2)
					{
						Debug.Log("Send Data Time out");
						gNetError = 2; //予備
					}
					else if(gNetStatus >= 3)
					{
						Debug.Log("Send Receive data time out");
						gNetError = 3; //データを受信できなかった
						gThreadRecData[gThreadNo].Abort();
					}
					NetClose();
				} 
				else
				{
					// Status 2 is set by the connect thread; the main thread resets the timer and
					// starts the receive thread in the same slot.
					if(gNetStatus == 2)
					{
	                    gNetTimeInterval = 0;
	                    gNetCurTimeout = gNetTimeout;
	                    
	                    gNetStatus = 3;
	                    gThreadRecData[gThreadNo] = new Thread(new ThreadStart(NetReceiveData));
	                    gThreadRecData[gThreadNo].Start();
	                    gThreadRecDataStart = true;
	                } //gNetStatus ==2 
	            } //gNetTimeInterval
	        } 
	        catch (System.Exception) 
	        {
	            if(gNetStatus == 1)
	                gNetError = 1; //接続失敗
	            else if(gNetStatus == 2)
	                gNetError = 2; //予備
	            else if(gNetStatus >= 3)
	                gNetError = 3; //データを受信できなかった
	                
	            NetClose();
	        }
        } //gNetStatus
    } //Update

    public virtual void NetReceiveData()
    {
        string lTempStr = null;
        byte[] lBufOrg = new byte[1024] ;
        
        int lNo = 0;
        int lReadLen = 0;
        
        NetworkStream lStream = null;
        try 
        {
        	lStream = gNetSocket.GetStream();
        	// ReadTimeout is in milliseconds, so a timeout of 5f becomes 5000.
        	lStream.ReadTimeout = (int)(gNetTimeout * 1000f);
        	
            // Leaves the loop once status drops below 3, either when the reply terminator is found
            // or when NetClose runs from Update.
            while(gNetStatus >= 3)
            {      
		        if(gNetSocket.Connected)
		        {
		        	if(gNetStatus == 3)
		        	{
                        byte[] lBuf = Encoding.ASCII.GetBytes(gNetSendMsg);
                        lStream.Write(lBuf,0,lBuf.Length);
                        gNetStatus = 4;
                    }
                    else if(gNetStatus == 4)
		        	{    
		        		// Read is only called when data is available, so it does not block; the
		        		// loop polls until bytes arrive.
		        		if(lStream.DataAvailable)                        
	                    {
	                    	lReadLen = lStream.Read(lBufOrg,0,lBufOrg.Length);
	                        lTempStr = String.Empty;
	                      // Each byte is decoded as ASCII on its own; text is kept in
	                      // gNetReceiveStr across reads, so a reply split over several reads still
	                      // builds up.
	                      for(lNo = 0;lNo < lReadLen;++lNo)
	                        lTempStr = lTempStr + Encoding.ASCII.GetString(lBufOrg,lNo,1);
	                      gNetReceiveStr = gNetReceiveStr + lTempStr;
	                      if(PubF.inStr(gNetReceiveStr,PubF.gInd)>0)
	                        {
	                            // Success leaves gNetError at 0; the loop then exits and the
	                            // stream and socket are closed.
	                            gNetStatus = 0;
	                            Debug.Log("Finish -"+gNetStatus.ToString()+"/"+gNetReceiveStr);
	                        }
		                } //lStream.DataAvailable
		          } //gNetstatus
		        } //gNetSocket.Connected
                
            } //while(gNetStatus >= 3)
            if(lStream != null)
            {
            	lStream.Close();
            }
            NetClose();
        }
        catch (System.Exception) 
        {
            // A failed write, read or stream access ends the exchange as a receive error.
            Debug.Log("Receive Data Error!");
            gNetError = 3; //データを受信できなかった
            if(lStream != null)
            {
            	lStream.Close();
            }
            NetClose();
        }
    }

    public virtual void Main ()
    {
    }
}
