/*
 * Only holds a TweenAlpha reference assigned from the Inspector.
 */
using UnityEngine;

public class OnEnable_Event : MonoBehaviour {

	public TweenAlpha ActiveTrueObjl;

}
