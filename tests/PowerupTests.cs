/*
 * Drives the powerup scripts through the stub engine's frame loop and checks unlocking, saving,
 * button timing, boosts and floating text. Time, PlayerPrefs and the object list are static and
 * shared, so parallel runs are disabled and each test saves under a fresh Guid key. The
 * constructor builds four objects, and Dispose deactivates them so that later tests step their own
 * scene alone. StepUntil measures waits in half-second frames.
 */
using System;

using BitStrap;
using UnityEngine;
using UnityEngine.Purchasing.Security;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a scene of its own, set up as the inspector would; Dispose hides it so that later
/// scenes play alone.
/// </summary>
public class PowerupTests : IDisposable
{
	readonly GameObject[] scene = { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
	/// <summary>
	/// PlayerPrefs is one static dictionary here, so a fresh key keeps earlier tests' unlocks from
	/// leaking in.
	/// </summary>
	readonly string key = Guid.NewGuid().ToString();
	readonly GameController game;
	readonly PowerupActivationButton button;
	readonly ScholarEpBoostController boost;

	public PowerupTests()
	{
		game = scene[0].AddComponent<GameController>();
		button = scene[1].AddComponent<PowerupActivationButton>();
		button.buttonObject = scene[2];
		button.widthBounds = new IntBounds(-50, 50);
		button.heightBounds = new IntBounds(10, 20);
		boost = scene[3].AddComponent<ScholarEpBoostController>();
		boost.saveKeystring = key;
		boost.appearInterval = new IntBounds(2, 4);
		boost.appearTime = 1;
		boost.button = button;
		boost.epBoostModifier = 3;
		boost.activationTime = 5;
	}

	public void Dispose()
	{
		foreach(GameObject o in scene){
			o.SetActive(false);
		}
	}

	/// <summary>
	/// Steps half-second frames until done, for at most a minute; returns the seconds stepped.
	/// </summary>
	static float StepUntil(Func<bool> done)
	{
		float start = Time.time;
		// The one-minute cap ends a condition that never comes true; the result is a multiple of
		// 0.5, and 0 when the condition already holds.
		while(!done() && Time.time - start < 60){
			Time.Step(0.5f);
		}
		return Time.time - start;
	}

	[Fact]
	public void InstanceIsTheControllerInTheScene()
	{
		Time.Step(1);
		Assert.Same(boost, ScholarEpBoostController.Instance);
		UnityEngine.Object.Destroy(boost);
		ScholarEpBoostController reloaded = scene[3].AddComponent<ScholarEpBoostController>();
		Assert.Same(reloaded, ScholarEpBoostController.Instance);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AwakeReadsTheStoredUnlockAndOnlyUnlockedButtonsAppear(bool stored)
	{
		if(stored){
			PlayerPrefs.SetInt(key, 1);
		}
		Time.Step(1);
		Assert.Equal(stored, boost.IsUnlocked);
		// A stored unlock must show the button within four seconds; without one, the button must
		// not show within four seconds.
		Assert.Equal(stored, StepUntil(() => button.buttonObject.activeSelf) <= 4);
	}

	[Fact]
	public void UnlockIsStoredOnSaveOrResetAndDeletedWithTheData()
	{
		Time.Step(1);
		boost.UnlockPowerup();
		Assert.True(boost.IsUnlocked);
		// A default of -1 tells a missing key from a stored 0: unlocking alone writes nothing
		// until a save.
		Assert.Equal(-1, PlayerPrefs.GetInt(key, -1));
		game.onGameSave.Call();
		Assert.Equal(1, PlayerPrefs.GetInt(key, -1));

		game.onDeleteData.Call();
		Assert.False(boost.IsUnlocked);
		Assert.Equal(-1, PlayerPrefs.GetInt(key, -1));
		game.onBeforeReset.Call();
		Assert.Equal(0, PlayerPrefs.GetInt(key, -1));

		boost.SetUnlockStatus(true);
		Assert.Equal(1, PlayerPrefs.GetInt(key, -1));
	}

	[Fact]
	public void UnlockedButtonAppearsWithinBoundsHidesAndAppearsAgain()
	{
		Time.Step(1);
		boost.UnlockPowerup();
		Assert.InRange(StepUntil(() => button.buttonObject.activeSelf), 2, 4);
		Vector3 position = button.buttonObject.transform.localPosition;
		Assert.InRange(position.x, -50, 50);
		Assert.InRange(position.y, 10, 20);
		// The button stays up for appearTime, 1 second, which is two half-second frames.
		Assert.Equal(1, StepUntil(() => !button.buttonObject.activeSelf));
		Assert.InRange(StepUntil(() => button.buttonObject.activeSelf), 1, 3);
	}

	[Fact]
	public void ClickBoostsForActivationTimeAndClickingAgainLengthensIt()
	{
		boost.powerupIndicator = new GameObject().AddComponent<UISprite>();
		Time.Step(1);
		button.Show(10);
		button.Click();
		Assert.False(button.buttonObject.activeSelf);
		Assert.Equal(3, game.scholar_ep_boost_multiplier);
		Time.Step(1);
		Assert.True(boost.powerupIndicator.gameObject.activeSelf);
		// An activationTime of 5 with one second gone leaves 1 - 1/5 = 0.8 of the indicator.
		Assert.Equal(0.8f, boost.powerupIndicator.fillAmount, 3);

		button.Click();
		Time.Step(2);
		// 0.7 equals 1 - 3/10, a 10-second boost three seconds in, which also leaves the 7 seconds
		// the next assertion waits for.
		Assert.Equal(0.7f, boost.powerupIndicator.fillAmount, 3);
		Assert.Equal(7, StepUntil(() => game.scholar_ep_boost_multiplier == 1));
		Assert.False(boost.powerupIndicator.gameObject.activeSelf);
	}

	[Fact]
	public void KeyOStartsAThirtySecondBoostWithNoIndicatorSet()
	{
		Time.Step(1);
		Input.Press(KeyCode.O);
		Time.Step(1);
		Assert.Equal(3, game.scholar_ep_boost_multiplier);
		// The boost from the O key runs 30 seconds rather than activationTime, and works with
		// powerupIndicator left unset.
		Assert.Equal(30, StepUntil(() => game.scholar_ep_boost_multiplier == 1));
	}

	[Fact]
	public void FloatingTextRisesFadesAgainOnEachEnableAndResetsOnEnd()
	{
		GameObject text = new GameObject();
		TweenAlpha alpha = text.AddComponent<TweenAlpha>();
		alpha.from = 0;
		ResetNGUITween floatingText = text.AddComponent<ResetNGUITween>();
		Time.Step(1);
		Time.Step(1);
		float x = text.transform.localPosition.x;
		Assert.InRange(x, -10, 10);
		Assert.Equal(new Vector3(x, 150, 0), text.transform.localPosition);
		Assert.Equal(1, alpha.value);

		floatingText.OnEnd();
		Assert.Equal(Vector3.zero, text.transform.localPosition);
		Assert.False(text.activeSelf);
		// The components were already awoken, so activating again sends OnEnable at once, and the
		// values are checked without a step.
		text.SetActive(true);
		Assert.Equal(0, alpha.value);
		Assert.Equal(0, text.transform.localPosition.y);
		// This object is not in scene, so Dispose won't hide it; OnEnd hides it so that later
		// tests' steps skip it.
		floatingText.OnEnd();
	}

	[Fact]
	public void StoreKeysPassTheirBytesThroughTheObfuscator()
	{
		Assert.Equal(1215, AppleTangle.Data().Length);
		Assert.Equal(294, GooglePlayTangle.Data().Length);
	}
}
