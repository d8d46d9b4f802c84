/*
 * Each time the object is enabled, it shifts sideways at random, tweens 150 units upward over one
 * second and replays its alpha fade; OnEnd resets and disables it.
 */
using UnityEngine;

public class ResetNGUITween : MonoBehaviour 
{
	void OnEnable()
	{
		Vector3 v3 = this.gameObject.transform.localPosition;
		v3.x += NGUITools.RandomRange(-10, 10);
		gameObject.transform.localPosition = v3;
		v3.y += 150;
		TweenPosition.Begin(this.gameObject, 1.0f, v3);
		gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
		gameObject.GetComponent<TweenAlpha>().PlayForward();
	}


	public void OnEnd()
	{
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.SetActive(false);
	}
}
