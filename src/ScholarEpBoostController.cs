/*
 * While its timer runs, this powerup sets the game controller's scholar EP multiplier to
 * epBoostModifier, and resets it to 1 when the timer ends.
 */
using UnityEngine;

using BitStrap;

public class ScholarEpBoostController : BasePowerupController<ScholarEpBoostController> {
	[Header("Gameplay Configs")]
	public float epBoostModifier;

	public float activationTime = 60;

	public override void DefaultActivate()
	{
		ActivatePowerup(activationTime);
	}

	public void ActivatePowerup(float time)
	{
		if(powerupTimer.IsRunning)
		{
			// Activating during a run lengthens that run instead of restarting it.
			powerupTimer.Length += time;
		}else{
			powerupTimer.Length = time;
			powerupTimer.Restart();
		}

		GameController.Instance.scholar_ep_boost_multiplier = epBoostModifier;
	}

	protected override void EndPowerup()
	{
		GameController.Instance.scholar_ep_boost_multiplier = 1;
	}

	protected override void Update()
	{
		// Pressing O adds a 30 second boost on top of any current run.
		if(Input.GetKeyDown(KeyCode.O)){
			ActivatePowerup(30);
		}

		base.Update();
	}
}
