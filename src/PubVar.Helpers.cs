/*
 * Helpers for a Unity IMGUI word quiz. Two parallel-array structs hold dictionary entries and
 * per-question picks. The methods draw result and footer labels, size fonts by text length, step
 * between wrong answers, pick the button label and next test scene, reset pick state, build file
 * paths and screen email text. Most of them read or write static state that other parts of the
 * partial class fill in (mypick, mydic, xitem, StrTable, toggleTxt, xEnd). The GUI.Label calls
 * take effect only during OnGUI.
 */
using UnityEngine;

public partial class pubvar {
	/// <summary>
	/// Each array is indexed by the same entry index, so one entry is the values at index i in
	/// every array. A copy of this struct still points to the same arrays.
	/// </summary>
	public struct dicwords{
		public int[] wid;
		public int[] rankx;
		public string[] engword;
		public string[] chnword;
		public string[] fn;
		public string[] avoiditems;
		public string[] preferitems;
		public bool[] xused;
		public int[] xtxused;
		
		public dicwords(int[] w1,int[] ran1,string[] eng1, string[] chn1,string[] fn1,string[] avoid1,string[] pref1, bool[] ud1,int[] txud1){
			wid = w1;
			rankx = ran1;
			engword=eng1;
			chnword=chn1;
			fn=fn1;
			avoiditems=avoid1;
			preferitems=pref1;
			xused=ud1;
			xtxused=txud1;
		}
		
	}
	
	
	
	/// <summary>
	/// Parallel arrays with one slot per question. Each myoptNnum array is paired with the myoptN
	/// string at the same index.
	/// </summary>
	public struct pickeditems{
		public int[] tx;
		public int[] pwid;
		public bool[] rightwrong; //對錯
		public string[] youranswer;//你的答案
		public int[] myopt1num;
		public string[] myopt1;
		public int[] myopt2num;
		public string[] myopt2;
		public int[] myopt3num;
		public string[] myopt3;
		public int[] myopt4num;
		public string[] myopt4;
		
		public pickeditems(int[] t1,int[] pw1,bool[] rw1,string[] ya1, int[] op1n,string[] op1,
		int[] op2n,string[] op2,int[] op3n,string[] op3,
		int[] op4n,string[] op4){
			tx=t1;
			pwid=pw1;
			rightwrong=rw1;
			youranswer=ya1;
			myopt1num=op1n;
			myopt1=op1;
			myopt2num=op2n;
			myopt2=op2;
			myopt3num=op3n;
			myopt3=op3;
			myopt4num=op4n;
			myopt4=op4;
		}
	}

	/// <summary>
	/// Copies entry s of mydic2 into slot d of mydic. xused and xtxused are not copied, so slot d
	/// keeps its own usage flags.
	/// </summary>
	private void copyDict2Dict(int s, int d){ //s==srouce , d == dest
		mydic.wid[d]=mydic2.wid[s];
		mydic.engword[d]=mydic2.engword[s];
		mydic.chnword[d]=mydic2.chnword[s];
		mydic.fn[d]=mydic2.fn[s];
		mydic.avoiditems[d]=mydic2.avoiditems[s];

		mydic.rankx[d]=mydic2.rankx[s];
		mydic.preferitems[d]=mydic2.preferitems[s];
	}
	
	
	/// <summary>
	/// Maps text length to a font size that shrinks as text grows. For example, 50 characters falls
	/// in 43..69 and gives 25, and 240 or more gives 8. Null is treated like short text and gives
	/// 32.
	/// </summary>
	public static int dynamicfontsize (string xStr){
		if (xStr == null) return 32;
		int tmplength = xStr.Length;
		
		//multiple lines
		if ( tmplength < 30) {
			return 32;
		}
		
		if (tmplength>=30 && tmplength <43 ){
			return 30;
		}
		
		if (tmplength >=43 && tmplength <70 ){
			return 25;
		}
		
		if (tmplength >=70 && tmplength <80 ){
			return 20;
		}
		
		
		if (tmplength >=80 && tmplength <110 ){
			return 14;
		}
		
		if (tmplength >=110 && tmplength <180 ){
			return 12;
		}
		
		if (tmplength >=180 && tmplength <240 ){
			return 10;
		}
		
		return 8;
	}
	
	
	/// <summary>
	/// Changes the passed style in place, so the caller's style keeps font size 18 and LowerLeft
	/// afterwards. When xmode is 2 the name is FullName(1), which adds a line break and the user
	/// name.
	/// </summary>
	public static void LowTitle2(  GUIStyle  guiStyle ){
		guiStyle.alignment = TextAnchor.LowerLeft;
		guiStyle.fontSize=18;
		guiStyle.wordWrap = true;
		guiStyle.richText=true;
		
		GUI.Label ( new Rect (40,720,440,20 ),  "<color=white>Email:</color><color=yellow>"+stringOfEmail+"</color>",guiStyle);
		if (xmode == 2){
			GUI.Label ( new Rect (460,720,300,20 ),  "<color=white>Name:</color><color=yellow>"+FullName(1)+"</color>",guiStyle);
		}else{
			
			GUI.Label ( new Rect (460,720,300,20 ),  "<color=white>Name:</color><color=yellow>"+myUserName+"</color>",guiStyle);
		}
		GUI.Label ( new Rect (780,720,350,20 ),  "<color=white>Authentication Code:</color>"+"<color=yellow>"+(xmode==2 ? "ON":"OFF")+"</color>",guiStyle);
	}
	
	
	
	
	/// <summary>
	/// Also changes the caller's style in place, to size 36 and UpperLeft.
	/// </summary>
	public static void TheXitem (int x, int y,GUIStyle  guiStyle){
		guiStyle.fontSize=36;
		guiStyle.alignment = TextAnchor.UpperLeft;
		
		GUI.Label ( new Rect (x,y,250,36),StrTable[45]+"<color=blue>"+xitem +"</color>"+ StrTable[87] ,guiStyle);
	}
	
	
	
	/// <summary>
	/// Draws nothing while the answer slot is still null. Test 1 shows the target xoopt1 and a
	/// character-by-character comparison; the other tests show a single line with the target tx
	/// number and the answer.
	/// </summary>
	public static void rightAndwrong (int x, int y, int testnum,int pickIndex , GUIStyle guiStyle){
		string xtext;
		string target,answer;
		int baseFontSize=36;
		if (mypick.youranswer[pickIndex]!=null){
			guiStyle.fontSize=baseFontSize;
			guiStyle.wordWrap=true;
			guiStyle.alignment=TextAnchor.UpperLeft;
			
			guiStyle.richText = true;
			xtext= StrTable[47]; //字義
			if (mypick.rightwrong[pickIndex]){
				xtext=xtext+"<color=blue>"+ StrTable[48];
			}else{
				xtext=xtext+"<color=red>"+ StrTable[49];
			}
			xtext=xtext+"</color>";
			
			if (testnum == 1){
				GUI.Label ( new Rect (x,y,baseFontSize*5,baseFontSize  ), xtext , guiStyle); //字義
				
				
				xtext="";
				guiStyle.normal.textColor = pubvar.mycolor6;
				// Takes the smaller of the two sizes, so the longer string decides. For example, a
				// 20-character answer gives 32 and a 50-character target gives 25, so the result
				// is 25.
				guiStyle.fontSize=  (dynamicfontsize(mypick.youranswer[pickIndex])<dynamicfontsize(xoopt1) ?  dynamicfontsize(mypick.youranswer[pickIndex]) : dynamicfontsize(xoopt1) ) ;
		
				GUI.Label ( new Rect (x+guiStyle.fontSize*2,y+baseFontSize+10, baseW-x-40,guiStyle.fontSize  ), StrTable[50]+"<color=blue>"+xoopt1+"</color>", guiStyle); //你的目標
				
				xtext= StrTable[51];

				if (mypick.rightwrong[pickIndex]){
					xtext=xtext+"<color=blue>"+mypick.youranswer[pickIndex]+"</color>";			
				}else{ //non right
					
					int xindex=0;
					int tlength=0;
					int alength=0;
					
					guiStyle.richText=true;

					//string compare
					answer=mypick.youranswer[pickIndex];
					target=xoopt1;
					tlength=target.Length;
					alength=answer.Length;
					
					// Matching characters are copied plain, and everything from the first mismatch
					// on is red. Trace with target "abc" and answer "abd": the output is "ab",
					// then "<color=red>d", then Substring(3,0) adds nothing, then "</color>". If
					// every character matches, no red tag is opened.
					if (tlength == alength) { //*1. 長度相同 : abc - xab 
						for (xindex =0;xindex < tlength; xindex++) {
							if ( target[xindex] == answer[xindex] ) {
								
								xtext=xtext+answer[xindex];
							}
							else{
								xtext=xtext+"<color=red>"+answer[xindex];
								break ;		
							}
						}//--for
						
						if (xindex < tlength) {
							xtext = xtext + answer.Substring(xindex+1, tlength - xindex -1) + "</color>" ;
						}
						
						
					}//--if
					
					
					// Only the first alength characters are compared. An answer that is a full
					// prefix of the target, such as "ABC" for "ABCD", gets no red marking.
					if (tlength > alength) { //*2 . 相反案例大小不同  : ABCD - XBC 
						for (xindex =0;xindex < alength; xindex++) {
							if ( target[xindex] == answer[xindex] ) {
								
								xtext=xtext+answer[xindex];
							}
							else{
								xtext=xtext+"<color=red>"+answer[xindex];
								break ;		
							}
						}//--for
						
						if (xindex < alength ) {
							xtext = xtext + answer.Substring(xindex+1, alength - xindex -1) + "</color>" ;
						}
					}//--if
					
					
					
					// After a fully matching prefix, the extra tail of the answer is shown in red.
					// Trace with target "wet" and answer "wetter": xindex ends at 3, the character
					// there is not a space, so "ter" is shown in red.
					if (tlength < alength) { //*3 . 短字 :  WET - wander (IN THE END :  wet + er <- 0) 
						for (xindex =0;xindex < tlength; xindex++) {
							if ( target[xindex] == answer[xindex] ) {
								
								xtext=xtext+ answer[xindex];
							}
							else{
								xtext=xtext+"<color=red>"+answer[xindex];
								break;
							}
						}//--for
						
						
						if (xindex < tlength) {
							xtext = xtext + answer.Substring(xindex+1, alength - xindex -1) + "</color>" ;
						}else
							if(answer.Substring(xindex,1)==" "){
								xtext = xtext + "<color=red>@"+(xindex+1==alength ? "</color>" : answer.Substring(xindex+1, alength - xindex -1)+ "</color>") ;
							}else{
								xtext = xtext + "<color=red>"+ answer.Substring(xindex, alength - xindex )+ "</color>" ;
							}
						
						
					}//--if
					
					
				}//--else
				
				GUI.Label ( new Rect (x,y+baseFontSize*2+20,baseW-x-40,guiStyle.fontSize    ) , xtext  ,guiStyle);
				// Restores the base size so the next caller does not inherit the shrunken font.
				guiStyle.fontSize=baseFontSize;
				
				
			}else{ //---- testnum != 1
				guiStyle.normal.textColor=mycolor6;
				// xtext still holds the StrTable[47] verdict built above, so this appends to it.
				xtext += StrTable[50]+"<color=blue>"+mypick.tx[pickIndex]+"</color>";
				xtext = xtext+ ", "+  StrTable[51]; //你的答案
				if (mypick.rightwrong[pickIndex])
					xtext=xtext+ "<color=blue>";
				else
					xtext=xtext+ "<color=red>";
				
				GUI.Label ( new Rect (x,y,baseW,baseFontSize    ), xtext+mypick.youranswer[pickIndex]+"</color>",  guiStyle);
			}
			
		}//--if mypick.youranswer[pickIndex] 

	}
	

	/// <summary>
	/// Puts the two oxs counts for this test (row 0 in blue, row 1 in red) and the current item
	/// number on one line.
	/// </summary>
	public void showRightWrong( int x, int y, int  testnum , GUIStyle  guiStyle  ){
		//顯示每題的成績
		GUI.Label ( new Rect (x,y,myScreenW-5,32),
		          StrTable[37]+ "<color=blue>"+oxs[0,testnum]+"</color>"+ StrTable[38]+
		          "<color=red>"+oxs[1,testnum]+"</color>"+StrTable[39]+ "<color=blue>"+xitem+"</color>"+StrTable[40]  ,guiStyle);
		
	}
	
	
	
	/// <summary>
	/// Before xEnd the label is StrTable[41]. After it, the label is StrTable[42] if any later test
	/// up to 6 is toggled on, otherwise StrTable[43]. myDrawWin runs on every call.
	/// </summary>
	public string CngBtnTxt(int testnum){
		string tlabel;
		if ( xEnd==false ){
				tlabel = StrTable[41]; //下一題
		}else{
				if (testnum == 6 ){  //改變測驗階段提示字眼
					tlabel = StrTable[43]; //結束測驗
				}
			else{
				bool Tfind =false;
				for (int j=testnum+1 ;j <= 6; j ++ ){
					if ( toggleTxt[j] ){
						Tfind=true;
						break;
					}
				}
				if (Tfind) tlabel = StrTable[42]; //重考
				else  tlabel = StrTable[43]; //結束測驗
			}
			if (MyMsgBox){
				myMsg= StrTable[143] ; //是否結束測驗
				myDrawWinMsg();
			}
		}
		
		myDrawWin();
		return tlabel;
	}
	
	
	
	public void JmpNxtTstScn(int testnum, GUIStyle guiStyle2 ){ //--看是否跳轉到下一個測驗
		int j;
		
		// The array index equals the test number. Slot 1 is empty because the search starts at
		// testnum+1, which is at least 2.
		string[] levelNames = { "FinalScoreScene" , "","t2Scene" ,"t3Scene" ,  "t4Scene"    ,"t5Scene"   ,"t6Scene"        	};
		// If no later test is toggled on, the scene stays FinalScoreScene.
		string xLevelName = levelNames [0] ;
		
		if ( (xEnd == true) || (MyYesBtn) ){
			if (testnum >= 6 ){
				xLevelName = levelNames [0] ;
			}else
				for ( j = testnum + 1; j <=6 ;j++ ){
				if (toggleTxt[j] == true){
					xLevelName = levelNames [j] ;
					break;
				}
			}
			// The flag is cleared before loading so the next frame does not trigger another jump.
			MyYesBtn=false;
			Application.LoadLevel(xLevelName);
		}
	}
	
	
	
	//-----------------------------左鍵上下題目方法
	public void moveNxtPre(int upORdown , bool toggleErrOnly, int xitembase ){
		// Acts only when toggleErrOnly is set. mypick is read at j+xitembase with j 1-based. A hit
		// leaves xitem one step short of the wrong item. For example, moving up from 5 with item 3
		// wrong sets xitem to 4. With no hit, xitem moves one step the opposite way.
		bool Tfind=false;
		
		if (toggleErrOnly){ //--看是否只搜尋錯誤題目
			if (upORdown== -1){ //---往上找錯誤題目
				for (int j= xitem - 1 ; j >=1 ; j-- ){
					if (mypick.rightwrong[j+xitembase] == false ) {
						xitem = j+1;
						Tfind=true;
						break;
					}
				}
				if (!Tfind) xitem++;
			}
			if (upORdown==1){//---往下找錯誤題目
				for (int j= xitem + 1 ; j <= numWdLearn ; j++ ){
					if (mypick.rightwrong[j+xitembase] == false ) {
						xitem = j-1;
						Tfind=true;
						break;
					}
				}
				if (!Tfind) xitem--;
			}
		}//--if toggleErrOnly
	}
	
	
	
	
	
	public void InitMyPick(){
		// Six blocks of mypicknum slots are cleared.
		var ipos = mypicknum *  6 ;
		for (int j=0 ;j < ipos  ; j++ ) {
			mypick.tx[j]=0;
			mypick.pwid[j]=0;
			mypick.rightwrong[j]=false;
			mypick.youranswer[j]=null;
			mypick.myopt1num[j]=0;
			mypick.myopt1[j] = null;
			mypick.myopt2num[j]=0;
			mypick.myopt2[j]=null;
			mypick.myopt3num[j]=0;
			mypick.myopt3[j]=null;
			mypick.myopt4num[j]=0;
			mypick.myopt4[j]=null;	
		}
			
		// Starts at 1, so index 0 of xused and xtxused is left unchanged.
		for (int j=1 ;j < myint; j ++ )  {
			mydic.xused[j]=false;
			mydic.xtxused[j]=0;
		}
	}
	
	public string  pathForDocumentsFile(string filename){
	
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			// Drops the last five characters, then the last path segment, and puts Documents under
			// what is left.
			string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			path = path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(System.IO.Path.Combine(path, "Documents"), filename);
		} 
		else if (Application.platform == RuntimePlatform.Android) {
			string path = Application.persistentDataPath;
			// Uses the parent folder of persistentDataPath.
			path = path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(path, filename);
			
			
		}
		else if (Application.platform == RuntimePlatform.OSXPlayer) {
			
			string path = Application.persistentDataPath;
			path = path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(path, filename);
			
			
		}else
		{
			// On other platforms the file goes in the parent folder of dataPath.
			string path = Application.dataPath;
			path = path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(path, filename);
		}
		
	}
	
	
	/// <summary>
	/// Builds a texture filled with one colour. Apply is needed so the SetPixels changes reach the
	/// texture that gets drawn.
	/// </summary>
	public  Texture2D MakeTex( int width, int height, Color col )
	{
		Color[] pix = new Color[width * height];
		for(int i = 0; i < pix.Length; ++i)
		{
			pix[i] = col;
		}
		Texture2D result = new Texture2D(width, height);
		result.SetPixels(pix);
		result.Apply();
		return result;
	}
	
	public bool chkEmail(string chkstr){
		if ( chkstr == string.Empty || chkstr.Contains(" ") ||  ! chkstr.Contains(".")  ||  !chkstr.Contains("@")  || chkstr.IndexOf("@")<=0 ||
		    	chkstr.IndexOf(".")<=0 || chkstr.Contains(".@") || chkstr.Contains("@.")|| chkstr.Contains("@@")|| chkstr.Contains("..") ||
		   chkstr.Substring(chkstr.Length-1,1)== ".")
		  return true;
		
		// The earlier checks pass "a.b@c" because the dot comes before the @. Splitting gives "c",
		// which has no dot, so it still gives true.
		var emailary = chkstr.Split('@');
		if (emailary.Length >2) return true;
		if ( ! emailary[1].Contains(".") ) return true;
		
		//this is a safe email address
		return false;
		}

	
	/// <summary>
	/// myNmFmt is a string code, and unknown codes fall back to First Last.
	/// </summary>
	public static string FullName(  int x ){
		string fullnm;
		switch (myNmFmt){
			case "0": //First Last
				fullnm = myEngFirstNm +" "+ myEngLastNm ;
				break;
			case "1": //Last, First
				fullnm = myEngLastNm+", "+ myEngFirstNm;
				break;
			case "2":  //Last First
				fullnm = myEngLastNm+" "+ myEngFirstNm;
			    break;
			default:  //default  First Last
				 fullnm = myEngFirstNm +" "+ myEngLastNm ;
				break;
		}
				
		// The name is upper-cased before the user name is added, so the user name keeps its own
		// case.
		fullnm= fullnm.ToUpper();
		// With x equal to 1 the user name goes on a new line, as the footer in LowTitle2 uses it.
		if ( x == 1 ){
			fullnm += "\n"+myUserName;
		}else{
			fullnm += " "+myUserName ;
		}
	
	return fullnm;
	}
}
