/*
 * Opens whole screens through Player and drives them frame by frame. Controls are clicked by their
 * drawn text, and each test checks what is shown, the pubvar fields set and the level asked for.
 */
using UnityEngine;
using Xunit;

public class ScreenTests {
	/// <summary>
	/// Turns a drawn line into the click number Player.Frame expects. A line that was not drawn
	/// gives 0, which clicks nothing.
	/// </summary>
	private static int Number(string line){
		return GUI.Drawn.IndexOf(line) + 1;
	}

	[Fact]
	public void ConfirmShowsDetailsAndOffersOkOnlyWhenTicked(){
		MonoBehaviour screen = Player.Open("Confirm", "stringOfEmail=ann@mail.com", "atxt3=12345",
			"myEngFirstNm=Ann", "myEngLastNm=Lee", "myNmFmt=1", "myUserName=李安");
		Player.Frame(screen, 0);
		Assert.Contains("1:Email:ann@mail.com", GUI.Drawn);
		Assert.Contains("2:考生身份證末5碼:12345", GUI.Drawn);
		Assert.Contains("3:證書姓名預覽：LEE, ANN 李安", GUI.Drawn);
		Assert.DoesNotContain("[OK]", GUI.Drawn);
		Player.Frame(screen, Number("[ ] 以上確認無誤"));
		Assert.Contains("[OK]", GUI.Drawn);
		Player.Frame(screen, Number("[OK]"));
		Assert.Equal("selecttestScene", Application.loadedLevelName);
		Player.Frame(screen, Number("[返回]"));
		Assert.Equal("MainScene", Application.loadedLevelName);
	}

	[Fact]
	public void AnaSelCodeOpensSelectedSubTestsAndAsksBeforeLeaving(){
		MonoBehaviour screen = Player.Open("AnaSelCode", "toggleTxt=true,true,false,true,true,true,true");
		Player.Frame(screen, 0);
		Player.Frame(screen, Number("[" + pubvar.StrTable[169] + "]"));
		Assert.Equal(2, pubvar.anaSelectItem);
		// The StrTable[169] button only records the choice, while a test's title button also loads
		// its scene.
		Assert.Null(Application.loadedLevelName);
		Player.Frame(screen, Number("[" + pubvar.testTitles[4] + "]"));
		Assert.Equal(4, pubvar.anaSelectItem);
		Assert.Equal("anaT4", Application.loadedLevelName);

		// Player.Frame leaves a requested level in place, so it is cleared here.
		Application.loadedLevelName = null;
		Player.Frame(screen, Number("[返回]"));
		Assert.Contains(pubvar.StrTable[168], GUI.Drawn);
		Player.Frame(screen, Number("[否]"));
		Player.Frame(screen, 0);
		Assert.DoesNotContain("[否]", GUI.Drawn);
		Assert.Null(Application.loadedLevelName);
		Player.Frame(screen, Number("[返回]"));
		Player.Frame(screen, Number("[是]"));
		Assert.Equal("selecttestScene", Application.loadedLevelName);
		Assert.False(pubvar.MyYesBtn);
		// True means the script cancelled the quit.
		Assert.True(Player.Quit(screen));
	}
}
