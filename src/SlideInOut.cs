/*
 * Animates a menu item in from just off screen in two phases. SlideObject works out a start point
 * outside the camera view plus an overshoot target and a resting target from MenuItemInformation.
 * Update then lerps to the overshoot target and back to the resting target at double speed.
 * Vertical items enter from the top or bottom; horizontal items enter from the left or right
 * toward screen centre. When the return phase ends on an object with an "UnderLine" child,
 * Generator is notified. Nothing moves until SlideObject has been called.
 */
using UnityEngine;

public class SlideInOut : MonoBehaviour {

	private Vector3 destinationForward,destinationBackward,destinationFadeOut;


	private bool moveBack = false;
	private bool movementEnabled = false;
	private float timer = 0;
	private float xCoordinate,yCoordinate;

	/// <summary>
	/// Cached by SlideObject. Update reads speed from it, and it is only reached once
	/// movementEnabled is set.
	/// </summary>
	MenuItemInformation _menuItemInformation;

	public void SlideObject () {
		moveBack = false;
		_menuItemInformation = (MenuItemInformation)gameObject.GetComponent("MenuItemInformation");

		// For vertical items, x comes from the first true flag in the chain. The options are
		// centre (0), 1/8 of the screen width in from either edge, 1/7 or 1/3.25 of the width
		// either side of centre, or the current x. If no flag is set, xCoordinate keeps its
		// previous value.
		if(_menuItemInformation.vertical == true){
			//extreme coordinates are taken care of inside
			if(_menuItemInformation.middle == true)
				xCoordinate = 0.0f;

			else if(_menuItemInformation.extremeLeft == true)
				xCoordinate = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width/8,0)).x;

			else if(_menuItemInformation.extremeRight == true)
				xCoordinate = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width - Screen.width/8,0)).x;

			else if(_menuItemInformation.leftOfMiddle == true)
				xCoordinate = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width/2 - Screen.width/7,0)).x;


			else if(_menuItemInformation.leftLeftOfMiddle == true)
				xCoordinate = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width/2 - Screen.width/3.25f,0)).x;

			else if(_menuItemInformation.rightOfMiddle == true)
				xCoordinate = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width/2 + Screen.width/7,0)).x;				

			else if(_menuItemInformation.rightRightOfMiddle == true)
				xCoordinate = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width/2 + Screen.width/3.25f,0)).x;

			else if(_menuItemInformation.useXCoordinate == true)
				xCoordinate = transform.position.x;



			//if it is top then hide at top
			if(_menuItemInformation.top == true)
			{
				Vector2 max = Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height));

				// Example: with the top edge at y 5 and unitsToMove 2, the item starts at 7,
				// overshoots down to 2 and settles at 3.
				yCoordinate = max.y + _menuItemInformation.unitsToMove;
				destinationForward = new Vector3(xCoordinate,max.y - 1.5f * _menuItemInformation.unitsToMove,_menuItemInformation.zCoordinate);
				destinationBackward = new Vector3(xCoordinate,max.y - 1.0f * _menuItemInformation.unitsToMove,_menuItemInformation.zCoordinate);
			}

			else //it should be at bottom
			{
				Vector2 min = Camera.main.ScreenToWorldPoint(new Vector2(0,0));

				// Mirror of the top case: the item starts below the bottom edge, overshoots 1.5
				// units-to-move up and settles 1 unit-to-move above the edge.
				yCoordinate = min.y - _menuItemInformation.unitsToMove;
				destinationForward = new Vector3(xCoordinate,min.y + 1.5f * _menuItemInformation.unitsToMove,_menuItemInformation.zCoordinate);
				destinationBackward = new Vector3(xCoordinate,min.y + 1.0f * _menuItemInformation.unitsToMove,_menuItemInformation.zCoordinate);
			}
		}//vertical part done

		else // It is horizontal
		{
			yCoordinate = transform.position.y;
			if(_menuItemInformation.left == true){
				
				Vector2 min = Camera.main.ScreenToWorldPoint(new Vector2(0,0));

				xCoordinate = min.x - _menuItemInformation.unitsToMove; //it is now outside the left screen
				
				min = Camera.main.ScreenToWorldPoint(new Vector2((float)Screen.width/2,(float)Screen.height/2));
				
				// Starts unitsToMove past the left edge, overshoots a quarter of unitsToMove right
				// of centre, then settles on the centre x.
				destinationForward = new Vector3(min.x + _menuItemInformation.unitsToMove/4,yCoordinate,_menuItemInformation.zCoordinate);
				destinationBackward = new Vector3(min.x,yCoordinate,_menuItemInformation.zCoordinate);
			}
			//if it is right
			else { //right is true
				
				Vector2 max = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,0));
				xCoordinate = max.x + _menuItemInformation.unitsToMove; //it is now outside the right screen
				
				max = Camera.main.ScreenToWorldPoint(new Vector2((float)Screen.width/2,(float)Screen.height/2));
				
				// Mirror of the left case: the overshoot lands a quarter of unitsToMove left of
				// centre before settling at centre.
				destinationForward = new Vector3(max.x - _menuItemInformation.unitsToMove/4,yCoordinate,_menuItemInformation.zCoordinate);
				destinationBackward = new Vector3(max.x,yCoordinate,_menuItemInformation.zCoordinate);
			}
		} //Horizontal part done
		transform.position = new Vector3(xCoordinate,yCoordinate,_menuItemInformation.zCoordinate);

		// Marks the start of the phase, since the lerp factor grows with the time elapsed since
		// this point.
		timer = Time.time;
		movementEnabled = true;
	}
	
	// Update is called once per frame
	void Update () {

		if(movementEnabled){
			
			if(moveBack == false){
				// The factor (elapsed × speed) reaches 1 after 1/speed seconds. At that point Lerp
				// returns the target exactly, so the equality check below is guaranteed to pass
				// eventually.
				transform.position = Vector3.Lerp(transform.position,destinationForward,(Time.time - timer) * _menuItemInformation.speed);
				
				if(transform.position == destinationForward){
					
					timer = Time.time;
					moveBack = true;
					return;
				}
				
			}
			else{ //moving backward
				
				// Doubling the speed makes the return phase finish in half the time of the forward
				// one.
				transform.position = Vector3.Lerp(transform.position,destinationBackward,(Time.time - timer) * _menuItemInformation.speed * 2);
				
				if(transform.position == destinationBackward){
					movementEnabled = false;
					
					// Only items with an "UnderLine" child report completion to Generator.
					if(transform.FindChild("UnderLine")){
						Debug.Log(gameObject.tag);
						GameObject.FindGameObjectWithTag("Generator").GetComponent<Generator>().UnderLineGenerated();}
					return;
				}
			}
		}
	}
}
