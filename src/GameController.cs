using UnityEngine;

using BitStrap;

public class GameController : MonoBehaviour
{
	static public GameController Instance { get; private set; }

	public SafeAction onGameSave = new SafeAction();
	public SafeAction onBeforeReset = new SafeAction();
	public SafeAction onDeleteData = new SafeAction();

	// 1 is the neutral multiplier, kept while no boost runs.
	public float scholar_ep_boost_multiplier = 1;

	void Awake()
	{
		Instance = this;
	}
}
