/*
 * Defines sprite animations as ordered frames with durations and maps elapsed time to a sprite
 * index. CalcMax must run after frames change, because GetFrame and UpdateTime both rely on
 * maxTime.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Ferr2D_Frame
{
	public int index;
	public float duration;
}

[System.Serializable]
public class Ferr2D_Animation
{
	public string name;
	public string next;
	public float maxTime;

	public List<Ferr2D_Frame> frames;
	public Ferr2D_LoopMode loop;

	public Ferr2D_Animation(string aName)
	{
		name = aName;
		next = string.Empty;
		frames = new List<Ferr2D_Frame> ();
	}

	/// <summary>
	/// Adds durations until the time falls below the running sum, so durations 0.2 and 0.3 at time
	/// 0.25 return the second frame's index. Later times return the last frame.
	/// </summary>
	public int GetFrame(float aTime)
	{
		if(loop == Ferr2D_LoopMode.Loop)
		{
			aTime = aTime % maxTime;
		}

		float sum = 0;

		for(int i = 0; i < frames.Count; i++)
		{
			sum += frames[i].duration;
			
			if(aTime < sum)
			{
				return frames[i].index;
			}
		}

		return frames[frames.Count - 1].index;
	}

	/// <summary>
	/// Returns true once time passes maxTime. Loop subtracts maxTime once, Once clamps the time to
	/// maxTime, and other modes leave it unchanged.
	/// </summary>
	public bool UpdateTime(ref float aTime)
	{
		if(aTime > maxTime)
		{
			if(loop == Ferr2D_LoopMode.Loop)
			{
				aTime = aTime - maxTime;
			}

			if(loop == Ferr2D_LoopMode.Once)
			{
				aTime = maxTime;
			}
			return true;
		}

		return false;
	}

	public void CalcMax()
	{
		maxTime = 0;
		for(int i = 0; i < frames.Count; i++)
		{
			maxTime += frames[i].duration;
		}
	}
}
