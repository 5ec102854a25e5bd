/*
 * Calls pubvar's drawing and helper methods directly and checks the static fields they leave and
 * the lines they add to GUI.Drawn. That state outlives each test, so every test first sets the
 * fields it relies on.
 */
using System;
using UnityEngine;
using Xunit;

public class PubvarTests {
	private pubvar myPubvar = new pubvar();

	public PubvarTests(){
		GUI.Drawn.Clear();
		GUI.Click = 0;
		Application.loadedLevelName = null;
	}

	/// <summary>
	/// Draws like Player.Frame but runs any code, so pop-ups can be clicked without a script. The
	/// click is cleared afterwards.
	/// </summary>
	private static void Frame(int click, Action draw){
		GUI.Drawn.Clear();
		GUI.Click = click;
		draw();
		GUI.Click = 0;
	}

	[Fact]
	public void EndofTestXRecordsTimeAndCountsUnansweredAsWrong(){
		pubvar.oxs[0, 3] = 60;
		pubvar.oxs[1, 3] = 10;
		pubvar.timeRemaining = 100f;
		pubvar.xEnd = false;
		// With xEnd false the counts stay as they are. Once xEnd is true, 500 is recorded in
		// oxs[2, 3] from 100 seconds left, and the wrong count rises from 10 to 40, beside 60
		// right.
		myPubvar.EndofTestX(3);
		Assert.Equal(10, pubvar.oxs[1, 3]);
		pubvar.xEnd = true;
		myPubvar.EndofTestX(3);
		Assert.Equal(500, pubvar.oxs[2, 3]);
		Assert.Equal(40, pubvar.oxs[1, 3]);
		pubvar.xitem = 70;
		myPubvar.showRightWrong(0, 0, 3, new GUIStyle());
		pubvar.TheXitem(0, 0, new GUIStyle());
		Assert.Equal(new[] {
			"對:<color=blue>60</color>題  錯:<color=red>40</color>題  第<color=blue>70</color>題",
			"題目:第<color=blue>70</color>題" }, GUI.Drawn);
	}

	[Fact]
	public void RightAndwrongMarksTypedAnswerFromFirstWrongLetter(){
		pubvar.mypick.rightwrong[5] = false;
		// Each row holds the right answer, the typed answer and the expected marking. Red starts
		// at the first differing letter and letters past the right answer's end are red. A space
		// shows as @, and an answer that merely stops short gets no red.
		string[,] cases = {
			{ "abc", "abx", "ab<color=red>x</color>" },
			{ "abcd", "axc", "a<color=red>xc</color>" },
			{ "abcd", "abc", "abc" },
			{ "wet", "wander", "w<color=red>ander</color>" },
			{ "wet", "wetter", "wet<color=red>ter</color>" },
			{ "wet", "wet ", "wet<color=red>@</color>" },
			{ "wet", "wet x", "wet<color=red>@x</color>" } };
		for(int k = 0; k < cases.GetLength(0); k++){
			pubvar.xoopt1 = cases[k, 0];
			pubvar.mypick.youranswer[5] = cases[k, 1];
			GUI.Drawn.Clear();
			pubvar.rightAndwrong(0, 0, 1, 5, new GUIStyle());
			Assert.Equal(pubvar.StrTable[51] + cases[k, 2], GUI.Drawn[2]);
		}
		pubvar.mypick.rightwrong[5] = true;
		pubvar.mypick.tx[5] = 3;
		pubvar.mypick.youranswer[5] = "4";
		GUI.Drawn.Clear();
		pubvar.rightAndwrong(0, 0, 2, 5, new GUIStyle());
		Assert.Equal(new[] { "本題<color=blue>答對。</color>答案是:<color=blue>3</color>, 您的回答是:<color=blue>4</color>" }, GUI.Drawn);
	}

	[Fact]
	public void DynamicfontsizeBands(){
		Assert.Equal(32, pubvar.dynamicfontsize(null));
		// Pairs of text length and expected font size. Null text gives 32.
		int[,] bands = { { 29, 32 }, { 30, 30 }, { 43, 25 }, { 70, 20 }, { 80, 14 }, { 110, 12 }, { 180, 10 }, { 240, 8 } };
		for(int k = 0; k < bands.GetLength(0); k++){
			Assert.Equal(bands[k, 1], pubvar.dynamicfontsize(new string('a', bands[k, 0])));
		}
	}

	[Fact]
	public void CngBtnTxtLabelsAndEndMessage(){
		pubvar.MyMsgBox = false;
		pubvar.xEnd = false;
		Assert.Equal(pubvar.StrTable[41], myPubvar.CngBtnTxt(2));
		pubvar.xEnd = true;
		Assert.Equal(pubvar.StrTable[43], myPubvar.CngBtnTxt(6));
		// Tests 0 to 2 and 5 are selected. Test 2 still has test 5 after it, so it gets label 42;
		// test 5 has no later selected test and gets 43.
		pubvar.toggleTxt = new bool[] { true, true, true, false, false, true, false };
		Assert.Equal(pubvar.StrTable[42], myPubvar.CngBtnTxt(2));
		Assert.Equal(pubvar.StrTable[43], myPubvar.CngBtnTxt(5));
		// Nothing is drawn until MyMsgBox is set. Then the call also draws the box's button and
		// StrTable[143].
		Assert.Empty(GUI.Drawn);
		pubvar.MyMsgBox = true;
		myPubvar.CngBtnTxt(5);
		Assert.Equal(new[] { "[返回]", pubvar.StrTable[143] }, GUI.Drawn);
	}

	[Fact]
	public void JmpNxtTstScnLoadsNextSelectedTestOnlyOnceEnded(){
		pubvar.toggleTxt = new bool[] { true, true, true, false, true, true, false };
		pubvar.MyYesBtn = false;
		pubvar.xEnd = false;
		myPubvar.JmpNxtTstScn(2, new GUIStyle());
		Assert.Null(Application.loadedLevelName);
		pubvar.MyYesBtn = true;
		// Test 3 is not ticked, so from test 2 the jump goes to test 4. It waits for MyYesBtn and
		// clears it.
		myPubvar.JmpNxtTstScn(2, new GUIStyle());
		Assert.Equal("t4Scene", Application.loadedLevelName);
		Assert.False(pubvar.MyYesBtn);
		pubvar.xEnd = true;
		myPubvar.JmpNxtTstScn(5, new GUIStyle());
		Assert.Equal("FinalScoreScene", Application.loadedLevelName);
		pubvar.toggleTxt[6] = true;
		myPubvar.JmpNxtTstScn(6, new GUIStyle());
		Assert.Equal("FinalScoreScene", Application.loadedLevelName);
	}

	[Fact]
	public void MoveNxtPreStepsToWrongItemsOnly(){
		int xitembase = pubvar.mypicknum;
		// Only items 3 and 8 are wrong. Stepping back always ends with xitem 4, and stepping
		// forward with 7, from any of the starts used. With false, xitem stays at 7.
		for(int j = 1; j <= pubvar.numWdLearn; j++){
			pubvar.mypick.rightwrong[j + xitembase] = j != 3 && j != 8;
		}
		pubvar.xitem = 5;
		myPubvar.moveNxtPre(-1, true, xitembase);
		Assert.Equal(3, pubvar.xitem - 1);
		pubvar.xitem = 5;
		myPubvar.moveNxtPre(1, true, xitembase);
		Assert.Equal(8, pubvar.xitem + 1);
		pubvar.xitem = 3;
		myPubvar.moveNxtPre(-1, true, xitembase);
		Assert.Equal(3, pubvar.xitem - 1);
		pubvar.xitem = 8;
		myPubvar.moveNxtPre(1, true, xitembase);
		Assert.Equal(8, pubvar.xitem + 1);
		myPubvar.moveNxtPre(1, false, xitembase);
		Assert.Equal(7, pubvar.xitem);
	}

	[Fact]
	public void PopUpWindowsShowHideAndAnswer(){
		pubvar.xoopt2 = "option two";
		myPubvar.ResetAllmyWin(2);
		myPubvar.myDrawWin();
		Assert.Equal(new[] { "option two" }, GUI.Drawn);
		// A second ResetAllmyWin(2) hides window 2 again, so this frame draws nothing.
		Frame(0, () => { myPubvar.ResetAllmyWin(2); myPubvar.myDrawWin(); });
		Assert.Empty(GUI.Drawn);
		myPubvar.ResetAllmyWin(1);
		myPubvar.myCloseWin();
		Assert.All(pubvar.MydoWindow, Assert.False);

		pubvar.MyMsgBox = true;
		Frame(1, myPubvar.myDrawWinMsg);
		Assert.False(pubvar.MyMsgBox);

		pubvar.MyYNdiag = true;
		// [是] is drawn first and [否] second. Click 1 sets MyYesBtn and click 2 leaves it false;
		// either click closes the dialog.
		Frame(1, myPubvar.myDrawYNWin);
		Assert.True(pubvar.MyYesBtn);
		Assert.False(pubvar.MyYNdiag);
		pubvar.MyYNdiag = true;
		Frame(2, myPubvar.myDrawYNWin);
		Assert.Equal(new[] { "[是]", "[否]", pubvar.myMsg }, GUI.Drawn);
		Assert.False(pubvar.MyYesBtn);
		Assert.False(pubvar.MyYNdiag);
	}

	[Fact]
	public void ChkEmailAcceptsGoodAddressAndRejectsFaults(){
		// chkEmail gives true for a faulty address and false for a good one.
		Assert.False(myPubvar.chkEmail("ann.lee@mail.example.com"));
		string[] faults = { "", "ann lee@mail.com", "ann@mailcom", "annmail.com", "@mail.com", ".ann@mail.com",
			"ann.@mail.com", "ann@.mail.com", "ann@@mail.com", "ann..lee@mail.com", "ann@mail.com.", "ann@x@mail.com", "ann.lee@mailcom" };
		foreach(string fault in faults){
			Assert.True(myPubvar.chkEmail(fault), fault);
		}
	}

	[Fact]
	public void FullNameOrdersAndLowTitle2Footer(){
		pubvar.myEngFirstNm = "Ann";
		pubvar.myEngLastNm = "Lee";
		pubvar.myUserName = "李安";
		pubvar.myNmFmt = "1";
		// myNmFmt 1 puts the surname first with a comma, 2 puts it first without one, and empty
		// puts the given name first. FullName(1) breaks the line before the local name, where 0
		// uses a space.
		Assert.Equal("LEE, ANN 李安", pubvar.FullName(0));
		pubvar.myNmFmt = "2";
		Assert.Equal("LEE ANN\n李安", pubvar.FullName(1));
		pubvar.myNmFmt = "";
		Assert.Equal("ANN LEE 李安", pubvar.FullName(0));

		pubvar.stringOfEmail = "ann@mail.com";
		pubvar.xmode = 2;
		// xmode 2 shows FullName(1) and ON; xmode 0 shows only the local name and OFF.
		pubvar.LowTitle2(new GUIStyle());
		pubvar.xmode = 0;
		pubvar.LowTitle2(new GUIStyle());
		Assert.Equal(new[] {
			"<color=white>Email:</color><color=yellow>ann@mail.com</color>",
			"<color=white>Name:</color><color=yellow>ANN LEE\n李安</color>",
			"<color=white>Authentication Code:</color><color=yellow>ON</color>",
			"<color=white>Email:</color><color=yellow>ann@mail.com</color>",
			"<color=white>Name:</color><color=yellow>李安</color>",
			"<color=white>Authentication Code:</color><color=yellow>OFF</color>" }, GUI.Drawn);
	}

	[Fact]
	public void ChangeDateFormatForms(){
		// The time part is dropped and the separator replaced. A dot gives an empty string.
		Assert.Equal("2019-09-30", myPubvar.ChangeDateFormat("2019/09/30 10:00", "-"));
		Assert.Equal("2019/09/30", myPubvar.ChangeDateFormat("2019-09-30", "/"));
		Assert.Equal("20190930", myPubvar.ChangeDateFormat("2019-09-30", ""));
		Assert.Equal("", myPubvar.ChangeDateFormat("2019-09-30", "."));
	}

	[Fact]
	public void PathForDocumentsFileOnThisMachine(){
		Assert.Equal(System.IO.Path.Combine(AppContext.BaseDirectory.TrimEnd('/'), "score.txt"), myPubvar.pathForDocumentsFile("score.txt"));
	}

	[Fact]
	public void MakeTexFillsEveryPixel(){
		Color col = new Color32(7, 84, 112, 255);
		Assert.Equal(new[] { col, col, col, col, col, col }, myPubvar.MakeTex(2, 3, col).GetPixels());
	}

	[Fact]
	public void AdjScaleShrinksButNeverEnlargesWidth(){
		pubvar.myScreenW = 801;
		Screen.height = 384;
		// Both expected scales equal Screen.height / 768: 384 gives 0.5 and 1536 gives 2. x is
		// held at 1 once that factor passes 1.
		myPubvar.AdjScale();
		Assert.Equal(new Vector2(0.5f, 0.5f), pubvar.scale);
		Assert.Equal(new Vector2(400f, 0f), pubvar.pivotPoint);
		Screen.height = 1536;
		myPubvar.AdjScale();
		Assert.Equal(new Vector2(1f, 2f), pubvar.scale);
		// Screen.height is static, so the default goes back for later tests.
		Screen.height = 768;
	}
}
