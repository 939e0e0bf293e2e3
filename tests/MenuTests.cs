using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void SplashLeadsToTheStartMenuAfterFourSecondsAndKaizenLivesOn () {
		Play.Start (0);
		Play.Do ("wait 3.9");
		Assert.Equal ("splash", Play.Scene);
		Play.Do ("wait 0.2", "press SocailManager gotoLevel showroom", "wait 0.02");
		Assert.Equal ("showroom", Play.Scene);
		Assert.True (Kaizen.Ads);
	}
}
