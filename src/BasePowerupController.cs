/*
 * Runs a recurring, unlockable powerup for each subclass type T. The unlock flag is read from
 * PlayerPrefs in Awake and written back on the game controller's save, reset and delete events.
 * Once unlocked, appearTimer fires after a random interval, shows the activation button for
 * appearTime seconds and schedules the next appearance straight away. A button click calls
 * DefaultActivate, which subclasses override to start powerupTimer; when that timer fires,
 * EndPowerup undoes the effect. Both timers advance only from Update.
 */
using UnityEngine;

using BitStrap;

public class BasePowerupController<T> : MonoBehaviour 
	where T : MonoBehaviour 
{

	static protected T _instance;
	static public T Instance{
		get{
			// Caches the found object until it is destroyed; stays null until one exists in the scene.
			return _instance != null ? _instance : (_instance = FindObjectOfType<T>());
		}
	}

	[Header("Frequency Configs")]

	public IntBounds appearInterval;
	public float appearTime = 10;
	public PowerupActivationButton button;

	protected Timer powerupTimer = new Timer(10);
	protected Timer appearTimer = new Timer(10);

	#region Save
	[Header("Save Configurations")]
	public string saveKeystring;
	protected bool unlocked;
	public virtual bool IsUnlocked 
	{
		get 
		{
			return unlocked;
		}
	}

	#endregion
	
	#region Presentation
	[Header("Presentation")]
	public UISprite powerupIndicator;
	#endregion

	protected virtual void Awake()
	{
		// A missing key reads as 0, so any stored value other than 1 counts as locked.
		unlocked = PlayerPrefs.GetInt(saveKeystring, 0) == 1;
	}

	protected virtual void Start()
	{
		GameController.Instance.onGameSave.Register(SaveUnlockStatus);
		GameController.Instance.onBeforeReset.Register(SaveUnlockStatus);

		GameController.Instance.onDeleteData.Register(DeleteUnlockStatus);

		button.onClick.Register(DefaultActivate);

		powerupTimer.OnTimer += EndPowerup;
		// Both timers are stopped right after subscribing, so nothing fires until a restart.
		powerupTimer.Stop();
		
		appearTimer.OnTimer += ShowPowerup;
		appearTimer.Stop();

		if(unlocked){
			SetupNextAppearance();
		}
	}

	public void SetUnlockStatus(bool unlocked)
	{
		Debug.Log("Set Unlock Status Called" + unlocked);
		this.unlocked = unlocked;
		// Persists at once, but unlike UnlockPowerup it does not start scheduling appearances.
		SaveUnlockStatus();
	}

	void DeleteUnlockStatus()
	{
		Debug.Log("DeleteUnlockStatus called");
		this.unlocked = false;
		appearTimer.Stop();
		PlayerPrefs.DeleteKey(saveKeystring);	
	}

	public void SaveUnlockStatus()
	{
		PlayerPrefs.SetInt(saveKeystring, unlocked ? 1 : 0);
	}

	protected virtual void SetupNextAppearance(){
		appearTimer.Length = appearInterval.RandomInside();
		appearTimer.Restart();
	}

	protected virtual void ShowPowerup()
	{
		button.Show(appearTime);
		// Scheduling happens as the button shows, so the next interval counts from now, not from
		// when the button hides.
		SetupNextAppearance();
	}

	public virtual void UnlockPowerup()
	{
		unlocked = true;
		SetupNextAppearance();

		Debug.Log("Unlocking " + typeof(T) + "!");
	}

	public virtual void DefaultActivate()
	{

	}

	protected virtual void EndPowerup()
	{

	}

	protected virtual void Update()
	{
		powerupTimer.OnUpdate();
		appearTimer.OnUpdate();

		if(powerupIndicator != null){
			// The indicator is hidden whenever no powerup is running.
			powerupIndicator.gameObject.SetActive(powerupTimer.IsRunning);
			if(powerupTimer.IsRunning){
				powerupIndicator.fillAmount = powerupTimer.PercentageLeft;
			}
		}
	}
}
