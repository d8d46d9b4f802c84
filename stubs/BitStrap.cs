// Small working replacement for BitStrap, a Unity asset that no registry serves: only the members
// the scripts call.
using System;
using System.Collections.Generic;

using UnityEngine;

namespace BitStrap
{
	public class IntBounds
	{
		int min, max;

		public IntBounds(int min, int max)
		{
			this.min = min;
			this.max = max;
		}

		public int RandomInside()
		{
			return Random.Shared.Next(min, max + 1);
		}
	}

	public class Timer
	{
		float start;

		public float Length;
		public bool IsRunning { get; private set; }
		public float PercentageLeft { get { return 1 - (Time.time - start) / Length; } }

		public event Action OnTimer;

		public Timer(float length)
		{
			Length = length;
		}

		public void Restart()
		{
			start = Time.time;
			IsRunning = true;
		}

		public void Stop()
		{
			IsRunning = false;
		}

		public void OnUpdate()
		{
			if(IsRunning && Time.time - start >= Length){
				Stop();
				OnTimer?.Invoke();
			}
		}
	}

	public class SafeAction
	{
		readonly List<Action> actions = new List<Action>();

		public void Register(Action action)
		{
			actions.Add(action);
		}

		public void Call()
		{
			foreach(Action action in actions.ToArray()){
				try{
					action();
				}catch(Exception e){
					Debug.Log(e);
				}
			}
		}
	}
}
