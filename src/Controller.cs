/*
 * Turns on-screen input into MOVE directions and forwards each one to the IController registered
 * through setIController. While this object's trigger overlaps an object named Right, Left, Up or
 * Down, it reports that direction on every stay callback. Leaving one of them, or both input axes
 * reading zero in Update, reports NONE. Nothing is sent until a listener is registered.
 */
using UnityEngine;
using AssemblyCSharp;
using CnControls;

public class Controller : MonoBehaviour
{
	private IController mIController;
	private MOVE statusMove;

	private void Start ()
	{
		statusMove = MOVE.NONE;
	}

	private void Update()
	{
		var moveInput = new Vector3(CnInputManager.GetAxis("Horizontal"), CnInputManager.GetAxis("Vertical"));
		// Both axes must be exactly zero, so any small leftover axis value skips the NONE report.
		if(moveInput == Vector3.zero)
		{
			statusMove = MOVE.NONE;
			if(mIController != null)
			{
				mIController.ControllerMove(statusMove);
			}
		}
	}

	private void OnTriggerStay2D(Collider2D other) 
	{
		if(other.gameObject.name == "Right")
		{
			statusMove = MOVE.RIGHT;
			if(mIController != null)
			{
				mIController.ControllerMove(statusMove);
			}
		}
		else if(other.gameObject.name == "Left")
		{
			statusMove = MOVE.LEFT;
			if(mIController != null)
			{
				mIController.ControllerMove(statusMove);
			}
		}
		else if(other.gameObject.name == "Up")
		{
			statusMove = MOVE.UP;
			if(mIController != null)
			{
				mIController.ControllerMove(statusMove);
			}
		}
		else if(other.gameObject.name == "Down")
		{
			statusMove = MOVE.DOWN;
			if(mIController != null)
			{
				mIController.ControllerMove(statusMove);
			}
		}
	}

	/// <summary>
	/// Exiting any one of the four zones reports NONE until a stay callback reports a direction
	/// again.
	/// </summary>
	void OnTriggerExit2D(Collider2D other) 
	{
		if(other.gameObject.name == "Right" 
		   || other.gameObject.name == "Left"
		   || other.gameObject.name == "Up"
		   || other.gameObject.name == "Down")
		{
			statusMove = MOVE.NONE;
			if(mIController != null)
			{
				mIController.ControllerMove(statusMove);
			}
		}
	}

	public void setIController(IController mIController)
	{
		this.mIController = mIController;
	}
}
