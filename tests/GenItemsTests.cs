/*
 * Checks pubvar.GenItems on a made-up dictionary, which the constructor writes into the shared
 * pubvar.mydic before InitMyPick runs. Each call leaves the chosen word's index in myoptions[0]
 * and four option indexes in myoptions[1] to [4]. In myoptions[5] it leaves the slot that holds
 * the chosen word.
 */
using System.Collections.Generic;
using Xunit;

public class GenItemsTests {
	private pubvar myPubvar = new pubvar();

	// Made-up words: ranks 0 to 21 in turn; every 5th word is short, every 7th in capitals only,
	// and every 3rd avoids the word after it.
	public GenItemsTests(){
		for(int j = 0; j < pubvar.myint; j++){
			pubvar.mydic.rankx[j] = j % 22;
			pubvar.mydic.engword[j] = j % 5 == 0 ? "w" + j : j % 7 == 0 ? "VOCAB" + j : "vocab" + j;
		}
		for(int j = 0; j < pubvar.myint; j++){
			// The index wraps with the modulo, so the last word avoids word 0.
			pubvar.mydic.avoiditems[j] = j % 3 == 0 ? "(" + pubvar.mydic.engword[(j + 1) % pubvar.myint] + ")" : "";
		}
		pubvar.xitem = 0;
		myPubvar.InitMyPick();
	}

	/// <summary>
	/// Ranks 0–3 fall in band 0 and 4–8 in band 1; each rank from 9 up gets its own band, so rank 9
	/// gives 2 and rank 20 gives 13.
	/// </summary>
	private static int Band(int rank){
		return rank <= 3 ? 0 : rank <= 8 ? 1 : rank - 7;
	}

	[Fact]
	public void TestDrawsHundredFittingItemsWithFourOptions(){
		HashSet<int> targets = new HashSet<int>();
		int[] perBand = new int[14];
		for(int item = 0; item < 100; item++){
			Assert.True(myPubvar.GenItems(false, 2));
			int target = pubvar.myoptions[0];
			string word = pubvar.mydic.engword[target];
			Assert.True(targets.Add(target));
			Assert.True(word.Length >= 6 && word != word.ToUpper(), word);
			perBand[Band(pubvar.mydic.rankx[target])]++;
			Assert.Equal(target, pubvar.myoptions[pubvar.myoptions[5]]);
			HashSet<int> options = new HashSet<int>();
			for(int k = 1; k <= 4; k++){
				options.Add(pubvar.myoptions[k]);
				Assert.True(pubvar.myoptions[k] == target || !pubvar.mydic.avoiditems[target].Contains(pubvar.mydic.engword[pubvar.myoptions[k]]));
			}
			Assert.Equal(4, options.Count);
		}
		Assert.False(myPubvar.GenItems(false, 2));
		// These counts add up to the 100 items drawn: 10, then 30, then 5 for each rank from 9 to
		// 20.
		Assert.Equal(new[] { 10, 30, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5 }, perBand);
	}

	[Fact]
	public void PkDrawNeverPicksWordWithAvoidItems(){
		for(int item = 0; item < 100; item++){
			Assert.True(myPubvar.GenItems(true, 1));
			Assert.Equal("", pubvar.mydic.avoiditems[pubvar.myoptions[0]]);
		}
	}
}
