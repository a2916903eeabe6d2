/*
 * Runs the example in process through redirected console streams and checks its status lines for
 * menu steps, ads, quitting, the nos meter and flame, and drifting.
 */
using System;
using System.IO;
using Xunit;

// Each test plays lines into the example and matches its output, a line per input line.
public class GameTests
{
	static string Play(string input)
	{
		var output = new StringWriter();
		// Main reads until this reader is exhausted, so the last input line ends the run.
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main();
		return output.ToString();
	}

	[Fact]
	public void MenuStepsThroughPanels() => Assert.Matches("=carSelect.*\n.*=levelSelect.*\n.*=levelDetails.*\n.*=levelSelect", Play("openCarSelectScreen\nopenLevelSelect\nopenLevelDetails\nbtnBack"));

	[Fact]
	public void MoreGamesOpensPage() => Assert.Contains("url=http://www.moregames.example", Play("moreGamesButton"));

	/// <summary>
	/// Escape makes Main stop reading, so the trailing 1 adds no output line.
	/// </summary>
	[Fact]
	public void BackKeyQuits() => Assert.Equal(Play("Escape"), Play("Escape\n1"));

	[Fact]
	public void NKeyBoostsWhenMeterAboveFivePercent() => Assert.Matches("0.04 flame=False.*\n.*0.04 flame=False.*\n.*\n.*flame=True.*blur=True.*\n.*speed=40 .*\n.*flame=False.*blur=False", Play("4\nN\n2\nN\n0.15\n2"));

	/// <summary>
	/// 200 seconds is 10000 frames.
	/// </summary>
	[Fact]
	public void MeterRefillsUpToOne() => Assert.Contains("nos=1.00", Play("200"));

	[Fact]
	public void StartNosButtonBoosts() => Assert.Contains("flame=True", Play("6\nstartNos"));

	[Fact]
	public void DriftOnTerrainOnly() => Assert.Matches("drift=True.*\n.*drift=False", Play("Terrain\nRoad"));

	[Fact]
	public void StartShowsBanner() => Assert.Contains("banner=ca-app-pub-banner SmartBanner Center Bottom False", Play("1"));

	[Fact]
	public void LevelSelectShowsInterstitial()
	{
		Assert.Matches("interstitials=1.*\n.*\n.*interstitials=2", Play("openLevelSelect\nbtnBack\nopenLevelSelect"));
		// Index 1 is the second showing in the last run, because Main clears the list before each
		// run.
		Assert.Equal("ca-app-pub-interstitial", PhoneAds.interstitials[1]);
	}
}
