/*
 * Moves a fog sprite sideways with a TweenPosition. Awake saves the tween's configured endpoints,
 * Start plays a first pass from a random X, and TweenPosSetEvent starts each later pass at a new
 * random height. Every pass may mirror the path across X = 0 and gets a new random duration.
 */
using UnityEngine;

public class FogMng : MonoBehaviour
{
	float FromPositionX;
	float FromPositionY;

	float ToPositionX;
	float ToPositionY;
	
	bool RivaseFlg;
	public TweenPosition Twp;
	
	void Awake ()
	{
		// 新Coodinate保存
		FromPositionX = Twp.from.x;
		FromPositionY = Twp.from.y;
		
		ToPositionX = Twp.to.x;
		ToPositionY = Twp.to.y;
	}
	
	void Start ()
	{
		FastPostion();
	}
	
	void FastPostion()
	{
		// The int overload of Random.Range excludes its maximum, so X is -400..379. Only this
		// first pass uses a random start X.
		float X = UnityEngine.Random.Range(-400, 380);

		// Range(1, 7) gives 1..6, and a roll of 2, 4 or 6 mirrors the path, so the chance is one
		// in two.
		if(UnityEngine.Random.Range(1, 7) %2 == 0)
		{
			RivaseFlg = true;
		}
		else
		{
			RivaseFlg = false;
		}
		
		if(RivaseFlg == false)
		{
			Twp.from.x = X;
			Twp.from.y = FromPositionY;
		
			Twp.to.x = ToPositionX;
			Twp.to.y = ToPositionY;
		}
		else
		{
			Twp.from.x = -1* X;
			Twp.from.y = FromPositionY;
		
			Twp.to.x =  -1* ToPositionX;
			Twp.to.y = ToPositionY;
		}
		
		creatNewSpeed();
		Twp.PlayForward();
	}
	
	
	void creatNewtweenPosition()
	{
		if(UnityEngine.Random.Range(1, 7) %2 == 0)
		{
			RivaseFlg = true;
		}
		else
		{
			RivaseFlg = false;
		}
		
		if(RivaseFlg == false)
		{
			Twp.from.x = FromPositionX;
			Twp.from.y = FromPositionY;
		
			Twp.to.x = ToPositionX;
			Twp.to.y = ToPositionY;   
		}
		else
		{
			Twp.from.x = -1* FromPositionX;
			Twp.from.y = FromPositionY;
		
			Twp.to.x =  -1* ToPositionX;
			Twp.to.y = ToPositionY;   
		}
		
		creatNewSpeed();
		Twp.ResetToBeginning();
		Twp.PlayForward();
	}
	
	void creatNewSpeed()
	{
		Twp.duration = UnityEngine.Random.Range(10, 15);
	}
	
	public void TweenPosSetEvent()
	{
		FromPositionY = UnityEngine.Random.Range(-200, 200);
		ToPositionY = FromPositionY;
		creatNewtweenPosition();
	}
}
