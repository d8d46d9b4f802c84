/*
 * Shows a button at a random local position inside widthBounds and heightBounds for a given time.
 * Its own timer hides it when that time runs out, and a click fires onClick and then hides it.
 */
using UnityEngine;

using BitStrap;

public class PowerupActivationButton : MonoBehaviour
{
	public IntBounds widthBounds, heightBounds;
	public GameObject buttonObject;

	public SafeAction onClick = new SafeAction();

	readonly Timer appearTimer = new Timer(10);

	void Start()
	{
		appearTimer.OnTimer += Hide;

		Hide();
	}

	public void Show(float time)
	{
		appearTimer.Length = time;
		appearTimer.Restart();

		buttonObject.transform.localPosition = new Vector3(widthBounds.RandomInside(), heightBounds.RandomInside(), 0);

		buttonObject.SetActive(true);
	}

	public void Click()
	{
		onClick.Call();
		Hide();
	}

	void Update()
	{
		appearTimer.OnUpdate();
	}

	void Hide()
	{
		buttonObject.SetActive(false);
	}
}
