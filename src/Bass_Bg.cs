using UnityEngine;
using System.Collections.Generic;

public class Bass_Bg : MonoBehaviour
{
    public List<GameObject> goObject;

	void Awake()
    {
		// Only one background at a time is reachable through GC; the latest Awake wins.
		GC.C_Bass_Bg = this;
	}


	/// <summary>
	/// Objectの破棄　ここから呼んでください
	/// </summary>
	/// <param name="ObjectIndex">Object index.</param>
    public void _Bass_ObjectDestroy(int ObjectIndex)
    {
		ObjectDestroy(ObjectIndex);
	}
	
	/// <summary>
	/// Objectの破棄　　ここから呼んでください
	/// </summary>
	/// <param name="ObjectIndex">Object index.</param>
	protected virtual void ObjectDestroy(int ObjectIndex)
    {
		// Slots are set to null rather than removed, so later indices keep their meaning; callers
		// must check for null before reuse.
		Destroy(goObject[ObjectIndex]);
		goObject[ObjectIndex] = null;
	}
	
	
	/// <summary>
	/// Objectのアニメーション再生(止めたり等)　ここから呼んでください
	/// </summary>
	/// <param name="EventName">Event name.</param>
	public void _Bass_ObjectEvent(string EventName)
	{
		ObjectEvent(EventName);
	}
	/// <summary>
	/// Objectのアニメーション再生　　ここから呼んでください
	/// </summary>
	/// <param name="EventName">Event name.</param>
	protected virtual void ObjectEvent(string EventName)
    {

	}
	
	
	/// <summary>
	/// ObjectのActive制御 指定しなくても　ここから呼んでください
	/// </summary>
	public void _Bass_ObjectActive(bool Active = true, int Index = -1)
	{
	    // Index -1 means every object; slots emptied by ObjectDestroy are skipped.
	    if(Index == -1)
		{
			foreach(GameObject item in goObject)
			{
				if(null != item) item.SetActive(Active);
			}
		}
		else
		{
			goObject[Index].SetActive(Active);
		}
	}
	
}
