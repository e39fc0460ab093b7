/*
 * Groups a list of GameObjects that are switched on and off together. Changing the active flag
 * calls Enable or Disable only when the value actually changes. Subclasses hook in through
 * OnEnable and OnDisable, which run after the objects are switched.
 */
using UnityEngine;
using System.Collections.Generic;

public class State  {
		
	protected List<GameObject> stateGameObjects;

	bool _active;

	public State() {
		stateGameObjects = new List<GameObject>();
		// Starts marked active without calling Enable, so setting active to true first does
		// nothing, while setting it to false first calls Disable.
		_active = true;
	}

	public bool active {

		get { return _active; }

		set {
			if( value == _active ) {
				return;
			}
			
			_active = value;
			
			if( value ) {
				Enable();
			}
			else {
				Disable();
			}
		}
	}

	public void Enable() {
		foreach( GameObject go in stateGameObjects ) {
			
			// Destroyed objects compare equal to null in Unity and are skipped.
			if( go == null )
				continue;
			
			// Sends "Reset" before each object is switched on. Objects without a Reset method are
			// ignored because of DontRequireReceiver.
			go.SendMessage( "Reset", null, SendMessageOptions.DontRequireReceiver );
			go.SetActive( true );
		}

		OnEnable();
	}

	public void Disable() {
		foreach( GameObject go in stateGameObjects ) {
			if( go == null )
				continue;
			
			go.SetActive( false );
		}
		
		OnDisable();
	}

	/// <summary>
	/// Cycles the objects off and on whatever the active flag says, and leaves the flag unchanged.
	/// </summary>
	public void Reset() {
		Disable();
		Enable();
	}

	protected virtual void OnEnable() {
		
	}

	protected virtual void OnDisable() {
		
	}
}
