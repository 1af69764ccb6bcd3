using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void FirstLaunch_StoresUnlockDefaults_AndASecondLaunchLeavesAChangedValueAlone()
	{
		Run("wait 0.1");
		Assert.False(Locked("FLAVOR_9_LOCKED"));
		Assert.True(Locked("FLAVOR_10_LOCKED"));
		Assert.False(Locked("CANDY_1_LOCKED"));
		Assert.True(Locked("TOPPING_15_LOCKED"));
		Assert.True(Locked("remove_ads"));

		Utils.unlockFlavor();
		Launch();
		Run("wait 0.1");
		Assert.False(Locked("FLAVOR_10_LOCKED"));
		Assert.True(Locked("SIDEORDER_10_LOCKED"));
	}

}
