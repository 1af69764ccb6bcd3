/*
 * Exercises the making flow screen by screen: flavour grid, mixing bowl, blender, shape choice,
 * then pouring or scooping, plus the flavour tint helpers. Each test first reaches its screen with
 * a `To...` helper. It then scripts taps, drags, waits and key presses through `Run`, and checks
 * visibility, positions, colours and the `Scene` index. Choices made along the way are read back
 * from `GameManager.Instance`, such as `i_SelectedFlavor` and `i_SelectedShape`.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Flavour, mixing, blending, shape, pouring and scooping.</summary>
public class MakingTests : GameTest
{
	[Fact]
	public void FlavourGrid_LocksTenToFifteen_ALockedPickOpensTheStore_AnUnlockedOneOpensMixing_CrossGoesHome()
	{
		ToFlavour();
		// Thumbnail 9 has no child while 10 has one, and six `lock` objects exist in all, one for
		// each of thumbnails 10 through 15.
		Assert.Equal(0, Find("Screen1_THMB9").transform.childCount);
		Assert.Equal(1, Find("Screen1_THMB10").transform.childCount);
		Assert.Equal(6, Engine.ActiveObjects().Count(o => o.name == "lock"));
		// A locked thumbnail leads to scene 10, where `StoreBack` is tapped. An unlocked pick such
		// as 4 goes to scene 3 and stores its index as the selected flavour.
		Run("tap Screen1_THMB11");
		Assert.Equal(10, Scene);
		Run("tap StoreBack", "wait 0.1", "tap Screen1_THMB4");
		Assert.Equal(3, Scene);
		Assert.Equal(4, GameManager.Instance.i_SelectedFlavor);
		Run("key escape", "wait 0.1", "tap crossDialog");
		Assert.Equal(1, Scene);
	}

	[Fact]
	public void Mixing_MilkCreamEggEggSugarIntoTheBowl_ThenNext()
	{
		ToMixing();
		// Dropping milk on the bowl hides the shelf copy, shows the in-bowl copy and starts its
		// pour animation.
		Run("drag MilkOnShlf 0 0.5");
		Assert.False(Shown("MilkOnShlf"));
		Assert.True(Shown("MilkInb"));
		Assert.True(Find("AnimMilk").GetComponent<tk2dSpriteAnimator>().Playing);
		// The waits of 1.1 let each ingredient's animation end before the next drag. `Next` stays
		// hidden until sugar, the fifth ingredient, has landed.
		Run("wait 1.1", "drag CreamOnShlf 0 0.5", "drag EggFirstOnShlf 0 0.5", "drag EggSecondOnShlf 0 0.5");
		Assert.False(Shown("EggBowlOnShlf"));
		Assert.False(Shown("Next"));
		Run("drag SugarOnShlf 0 0.5", "wait 1.1");
		Assert.True(Shown("SugarInb") && Shown("EggInbSecond") && Shown("CreamInb"));
		Run("tap Next");
		Assert.Equal(4, Scene);
	}

	[Fact]
	public void Mixing_OnlyTheNextIngredientMoves_AndADropOutsideTheBowlDoesNothing()
	{
		ToMixing();
		Run("drag CreamOnShlf 0 0.5");
		// Cream dragged out of turn is put back at its shelf height of -2.4.
		Assert.Equal(-2.4f, At("CreamOnShlf").y);
		// This offset drops the milk outside the bowl, so nothing changes.
		Run("drag MilkOnShlf -2 2");
		Assert.True(Shown("MilkOnShlf"));
		Assert.False(Shown("MilkInb"));
		// Even once the milk is in, cream is still refused until the wait lets the milk's turn
		// finish.
		Run("drag MilkOnShlf 0 0.5", "drag CreamOnShlf 0 0.5");
		Assert.Equal(-2.4f, At("CreamOnShlf").y);
		Run("wait 1.1", "drag CreamOnShlf 0 0.5");
		Assert.False(Shown("CreamOnShlf"));
	}

	[Fact]
	public void Blending_DraggingTheHandleFadesTheMixtureIn_NextWhenOpaque()
	{
		ToBlending();
		// The mixture starts fully transparent. The first drag leaves it about half opaque, and
		// `Next` appears only after a second drag.
		Assert.Equal(0f, ColourOf("Mixture").a);
		Run("drag Blender 1 1.5 100");
		Assert.InRange(ColourOf("Mixture").a, 0.4f, 0.6f);
		Assert.Equal(0.7930109f, At("Blender").y);
		Assert.False(Shown("Next"));
		Run("drag Blender 0.5 1.5 110");
		Run("tap Next");
		Assert.Equal(5, Scene);
	}

	[Fact]
	public void ShapePick_OneAndTwoPour_ThreeAndFourScoop_CrossGoesBack()
	{
		ToShape();
		// Shapes 1 and 2 lead to scene 6 and shapes 3 and 4 to scene 7. The cross on scene 7
		// returns to shape choice, scene 4.
		Run("tap Screen2_2");
		Assert.Equal(6, Scene);
		Run("key escape", "wait 0.1", "tap Screen2_4");
		Assert.Equal(7, Scene);
		Assert.Equal(4, GameManager.Instance.i_SelectedShape);
		Run("key escape", "wait 0.1", "tap crossDialog");
		Assert.Equal(4, Scene);
	}

	[Fact]
	public void Pouring_OnPoursTintedByTheFlavour_NextWhenThePourEnds()
	{
		ToPouringOrScooping(1);
		// The container sprite follows the chosen shape's number.
		Assert.Equal("Screen3_Shape1", SpriteOf("Con"));
		Assert.False(Shown("AnimPouring"));
		Run("tap BtnOn", "wait 0.1");
		Assert.True(Shown("AnimPouring"));
		AssertColour(98, 36, 71, ColourOf("AnimPouring"));
		Assert.False(Shown("Next"));
		// After two seconds the pour has ended: its animation is hidden, and `Next` moves on to
		// scene 8.
		Run("wait 2");
		Assert.False(Shown("AnimPouring"));
		Run("tap Next");
		Assert.Equal(8, Scene);
	}

	[Fact]
	public void Scooping_TwoScoopsDroppedIntoTheBowl_ThenNext()
	{
		ToPouringOrScooping(3);
		Assert.Equal("Screen3_Shape3", SpriteOf("SelectedBowl"));
		// Tapping the tub first lets the empty scoop move. Each scoop dropped on the bowl shows
		// its filled copy, tinted like the pour.
		Run("tap IceCream", "drag ScoopEmpty 0 0");
		Assert.True(Shown("Scoop1"));
		Assert.False(Shown("Scoop2"));
		Run("drag ScoopEmptySec 0.1 0.1");
		Assert.True(Shown("Scoop2"));
		Assert.False(Shown("ScoopEmptySec"));
		AssertColour(98, 36, 71, ColourOf("Scoop2"));
		Run("tap Next");
		Assert.Equal(8, Scene);
	}

	[Fact]
	public void Scooping_TheScoopMovesOnlyAfterTheTubIsTapped_AndADropOutsideTheBowlDoesNothing()
	{
		ToPouringOrScooping(3);
		// Without a tap on the tub, the scoop stays at its start x of -1.5.
		Run("drag ScoopEmpty 0 0");
		Assert.Equal(-1.5f, At("ScoopEmpty").x);
		Run("tap IceCream", "drag ScoopEmpty -2 -2");
		Assert.True(Shown("ScoopEmpty"));
		Assert.False(Shown("Scoop1"));
	}

	[Fact]
	public void FlavourColours_MapIndexesZeroToFourteen_AndLeaveOthersAlone()
	{
		GameObject tinted = new GameObject("Tinted");
		tk2dSprite sprite = tinted.AddComponent<tk2dSprite>();
		tk2dSpriteAnimator animator = tinted.AddComponent<tk2dSpriteAnimator>();
		Utils.setSpriteColor(sprite, 0);
		AssertColour(238, 150, 37, sprite.color);
		// Indexes 14, 15 and -1 are applied in turn, and the final colour is checked. Out-of-range
		// values leave the colour set by the previous call, so only index 14's colour remains.
		Utils.setSpriteColor(sprite, 14);
		Utils.setSpriteColor(sprite, 15);
		Utils.setSpriteColor(sprite, -1);
		AssertColour(140, 48, 53, sprite.color);
		FillingScene.setSpriteColor(animator, 8);
		// The animator variant works the same way: 15 keeps the colour that index 8 set on the
		// shared sprite.
		FillingScene.setSpriteColor(animator, 15);
		AssertColour(251, 230, 181, sprite.color);
	}
}
