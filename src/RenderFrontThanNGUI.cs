/*
 * Sets the render queue of this object's material, and of each direct child's material, to
 * _RenderQueue, which is 4000 unless set in the inspector.
 */
using UnityEngine;

public class RenderFrontThanNGUI : MonoBehaviour
{
	// Renderの前後関係を入れる
	[SerializeField]
	private int _RenderQueue = 4000;
	
	// Use this for initialization
	void Start ()
	{
		// 自己のObject
		renderer.material.renderQueue = _RenderQueue;
		
		// 子のObject
		Transform _myTrans = transform;
		for(int i= 0; i < _myTrans.childCount; i++)
		{
			_myTrans.GetChild(i).gameObject.renderer.material.renderQueue = _RenderQueue;
		}
	}
}
