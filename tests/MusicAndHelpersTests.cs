/*
 * Checks that a single gameplay music player is kept across gameplay scenes and removed on the way
 * home, so a new session plays it again. Also covers small visual helpers: menu background
 * placement, a cloud tween and a rocking button.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MusicAndHelpersTests : GameTest
{
	[Fact]
	public void GameplayMusic_OnePlayerKeptAcrossScenes_DroppedOnTheWayHome()
	{
		ToMixing();
		BgSoundController player = BgSoundController.Instance;
		// Escape from mixing goes to scene 2. The same `BgSoundController` and one `GamePlaySound`
		// object remain, and it has been played only once.
		Run("key escape", "wait 0.1");
		Assert.Equal(2, Scene);
		Assert.Same(player, BgSoundController.Instance);
		Assert.Single(Engine.ActiveObjects(), o => o.name == "GamePlaySound");
		Assert.Equal(1, CountPrinted("[audio] GamePlaySound Play"));
		Run("tap crossDialog");
		Assert.False(Shown("GamePlaySound"));
		Run("tap BtnPlay", "wait 0.1");
		Assert.Equal(2, CountPrinted("[audio] GamePlaySound Play"));
	}

	[Fact]
	public void Helpers_ButtonRocks_CloudSlides_MenuBackgroundKeepsItsPlaceOnTheReferenceScreen()
	{
		ToMenu();
		// On the reference screen the menu background sits at x 0.5 with unit scale.
		Assert.Equal(0.5f, At("MenuBg").x, 4);
		Assert.Equal(1f, Find("MenuBg").transform.localScale.x, 4);

		GameObject cloud = new GameObject("Cloud");
		cloud.transform.position = new Vector3(-2f, 1f, 0f);
		// Over one second the cloud slides from x -2 to about -0.5, and its y stays the same.
		new MovementsWithiTween().cloudMovementScript(cloud);
		Run("wait 1");
		Assert.Equal(-0.5f, cloud.transform.position.x, 1);
		Assert.Equal(1f, cloud.transform.position.y);

		Open(9);
		List<float> tilts = new List<float>();
		// Thirty frames sample `BtnEat`'s tilt on scene 9. The extremes near ±5 show it rocks
		// about five degrees either way.
		for (int i = 0; i < 30; i++)
		{
			Engine.Frame();
			tilts.Add(Find("BtnEat").transform.eulerAngles.z);
		}
		Assert.InRange(tilts.Min(), -5.01f, -4.5f);
		Assert.InRange(tilts.Max(), 4.5f, 5.01f);
	}
}
