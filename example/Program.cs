// Plays the host's part: builds the scene as the inspector would set it up, then steps frames
// through the engine stand-in and prints what happens.
using System;

using BitStrap;
using UnityEngine;
using UnityEngine.Purchasing.Security;

static class Program
{
	static PowerupActivationButton button;
	static ScholarEpBoostController boost;

	static void Main()
	{
		// Every component added here stays unawoken until the first Time.Step, which sends Awake,
		// OnEnable, Start and Update to it in that one frame.
		GameController game = new GameObject().AddComponent<GameController>();

		button = new GameObject().AddComponent<PowerupActivationButton>();
		button.buttonObject = new GameObject();
		button.widthBounds = new IntBounds(-200, 200);
		button.heightBounds = new IntBounds(-100, 100);

		boost = new GameObject().AddComponent<ScholarEpBoostController>();
		boost.saveKeystring = "scholar_ep_boost";
		boost.appearInterval = new IntBounds(3, 6);
		boost.appearTime = 2;
		boost.button = button;
		boost.powerupIndicator = new GameObject().AddComponent<UISprite>();
		boost.epBoostModifier = 2;
		boost.activationTime = 3;

		GameObject text = new GameObject();
		text.AddComponent<TweenAlpha>().to = 0;
		ResetNGUITween floatingText = text.AddComponent<ResetNGUITween>();
		// The text object starts inactive, so the first steps skip its components; they get Awake
		// and OnEnable only in the first frame after it is activated.
		text.SetActive(false);

		Time.Step(1);
		Console.WriteLine("Singleton found: " + (ScholarEpBoostController.Instance == boost));

		boost.UnlockPowerup();
		// Running the listeners registered on onGameSave is what writes the unlock to PlayerPrefs;
		// a missing key would print the default 0.
		game.onGameSave.Call();
		Console.WriteLine("Unlocked; stored at " + boost.saveKeystring + ": " + PlayerPrefs.GetInt(boost.saveKeystring, 0));

		// Wait through one appearance and one hiding so that the click lands on the button's
		// second appearance; each Frame is one second.
		while(!button.buttonObject.activeSelf){
			Frame();
		}
		while(button.buttonObject.activeSelf){
			Frame();
		}
		while(!button.buttonObject.activeSelf){
			Frame();
		}
		button.Click();
		Console.WriteLine("t=" + Time.time + " clicked; button shown: " + button.buttonObject.activeSelf);
		Frame();
		while(boost.powerupIndicator.gameObject.activeSelf){
			Console.WriteLine("t=" + Time.time + " multiplier " + game.scholar_ep_boost_multiplier + ", indicator fill " + boost.powerupIndicator.fillAmount);
			Frame();
		}
		Console.WriteLine("t=" + Time.time + " boost ended; multiplier " + game.scholar_ep_boost_multiplier);

		// The press counts only during the next Step, which clears it at its end, so exactly one
		// Frame sees it.
		Input.Press(KeyCode.O);
		Frame();
		Console.WriteLine("t=" + Time.time + " O pressed; multiplier " + game.scholar_ep_boost_multiplier + ", indicator fill " + boost.powerupIndicator.fillAmount);

		// Its components were never awoken, so SetActive sends no OnEnable; the first of these
		// frames sends it along with Awake, Start and the first tween update.
		text.SetActive(true);
		for(int i = 0; i < 3; i++){
			Frame();
		}
		Console.WriteLine("Floating text after its rise at " + At(text));
		floatingText.OnEnd();
		Console.WriteLine("Floating text after OnEnd at " + At(text) + ", active: " + text.activeSelf);

		Console.WriteLine("AppleTangle.Data(): " + AppleTangle.Data().Length + " bytes");
		Console.WriteLine("GooglePlayTangle.Data(): " + GooglePlayTangle.Data().Length + " bytes");
	}

	/// <summary>
	/// Steps one frame of a second and tells when the button appears or hides.
	/// </summary>
	static void Frame()
	{
		// Compares visibility before and after one step, so that only changes are printed and not
		// every frame.
		bool shown = button.buttonObject.activeSelf;
		Time.Step(1);
		if(button.buttonObject.activeSelf && !shown){
			Console.WriteLine("t=" + Time.time + " button appears at " + At(button.buttonObject));
		}else if(shown && !button.buttonObject.activeSelf){
			Console.WriteLine("t=" + Time.time + " button hides");
		}
	}

	static string At(GameObject go)
	{
		return "(" + go.transform.localPosition.x + ", " + go.transform.localPosition.y + ")";
	}
}
