/*
 * Drives animated objects from single-finger swipes: horizontal swipes spin each object's parent
 * around its pivot, upward swipes play the Open clip forward and downward swipes play it backward.
 * objects, pivot and _rotationSpeed are parallel arrays read with the same index, so pivot and
 * _rotationSpeed need at least as many entries as objects. Lifting every finger stops both
 * rotation and animation. A swipe is classified once, on its second moving frame, and again only
 * after the touch stops moving.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	
	public Transform[] objects;
	public Transform[] pivot;
	public float[] _rotationSpeed;
	
	private bool right = false;
	private bool left = false;

	private bool CovshState =true;

	public AnimationClip Open;

	public enum SwipeDirection
	{
		Up,
		Down,
		Right,
		Left
	};
	
	public SwipeDirection Swipe;
	private bool swiping = false;
	private bool eventSent = false;
	private Vector2 lastPosition;
	public Vector2 direction;
	private bool limit = false;
	private bool openb = false;
	private bool closeb = false;
	
	void Start()
	{
		for( int i = 0; i < objects.Length; i++)
		{
			// Every object is expected to carry an animation clip named like Open.
			objects[i].animation[Open.name].enabled = true;
		}
	}

	void Update()
	{
		// With no touches, direction is reset and all animation and rotation halt; returning skips
		// the swipe and rotation steps.
		if( Input.touchCount == 0)
		{
			direction.x = 0;
			direction.y = 0;
			Swipe = SwipeDirection.Up;
			for( int i = 0; i < objects.Length; i++)
			{
				objects[i].animation[Open.name].speed = 0;
				_rotationSpeed[i] = 0;
			}
			return;
		}
		
		// direction persists while the finger stays down, so an upward swipe of at least 2 pixels
		// keeps opening each frame until within 0.2 seconds of the clip's end.
		if( direction.y >= 2)
		{
			for( int i = 0; i < objects.Length; i++)
			{
				if( objects[i].animation[Open.name].time < (objects[i].animation[Open.name].length -0.2f)){

					objects[i].animation[Open.name].enabled = true;
					objects[i].animation[Open.name].weight = 0.5f;
					objects[i].animation[Open.name].speed = 1.5f;

				}
				else{
					objects[i].animation[Open.name].speed = 0;

				}
					Debug.Log(objects[0].animation[Open.name].time + "/" +objects[0].animation[Open.name].length);
			}
		}
		
		// A stationary touch re-arms the detector for a new swipe.
		if( Input.GetTouch(0).deltaPosition.sqrMagnitude != 0 )
		{
			if( !swiping )
			{
				swiping = true;
				lastPosition = Input.GetTouch(0).position;
				return;
			}
			else
			{

				if( !eventSent )
				{
					// The larger axis decides the swipe: an offset of (5, -1) is horizontal and,
					// as 5 > 0.2, sets Right with speed -30.
					direction = Input.GetTouch(0).position - lastPosition;
					
					if( Mathf.Abs(direction.x) > Mathf.Abs(direction.y) )
					{

						if( direction.x > 0.2f)
						{
							Swipe = SwipeDirection.Right;
							for( int i = 0; i < objects.Length; i++)
							{
								_rotationSpeed[i] = -30;
							}
						}else if( direction.x < -0.2f)
						{
							Swipe = SwipeDirection.Left;
							for( int i = 0; i < objects.Length; i++)
							{
								_rotationSpeed[i] = 30;
							}
						}
						
					}else{
						if( direction.y > 0)
						{
							Swipe = SwipeDirection.Up;
							for( int i = 0; i < objects.Length; i++)
							{
								if( objects[i].animation[Open.name].time < (objects[i].animation[Open.name].length -0.2f)){
									objects[i].animation[Open.name].enabled = true;
									objects[i].animation[Open.name].weight = 0.5f;
									objects[i].animation[Open.name].speed = 1.5f;
								}
								else{
									objects[i].animation[Open.name].speed = 0;
								}
								
							}
							
						}else if( direction.y < 0)
						{
							for( int i = 0; i < objects.Length; i++)
							{
								
								objects [i].animation [Open.name].enabled = true;
								objects [i].animation [Open.name].weight = 1f;
								// Negative speed plays the clip backward from its current time.
								objects [i].animation [Open.name].speed = -1.5f;
							}
							Swipe = SwipeDirection.Down;
						}
					}
					
					// Blocks further classification until movement stops, so one swipe gives one
					// event.
					eventSent = true;
				}			
			}
		}
		else
		{
			swiping = false;
			eventSent = false;
		}
		
		for( int i = 0; i < objects.Length; i++)
		{
			if(objects [i].animation [Open.name].time> (objects [i].animation [Open.name].length -0.2f)){
				limit =true;
			}else{
				limit=false;
			}
			// The angle is degrees per second times frame time: 30 at 1/60 s turns half a degree
			// per frame.
			objects[i].parent.RotateAround(pivot[i].transform.position, objects[i].transform.up , Time.deltaTime * _rotationSpeed[i]);
		}
	}
}
