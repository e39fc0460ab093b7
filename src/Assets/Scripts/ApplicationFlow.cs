/*
 * Keeps one State per StateID, indexed by the enum's integer value, with only the current one
 * active; the setter moves that flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class ApplicationFlow : MonoBehaviour
{
	List< State > _states;
	StateID _stateID;
	
	public enum StateID
	{
		FrontEnd,
		Game,

		Count
	}
	
	void Start( )
	{
		_states = new List< State >( );
		// Add order must match the enum, since every lookup casts a StateID to a list index.
		_states.Add( new FrontEndState( ) );
		_states.Add( new GameState( ) );
		_stateID = StateID.FrontEnd;
		for( int i = 0; i < (int)StateID.Count; ++i )
		{
			State state = _states[ i ];
			state.active = (i == ((int)_stateID));
		}
	}
	public void Reset() {
		State state = _states[ (int)_stateID ];
		state.Reset();
	}
	
	public ApplicationFlow.StateID stateID
	{
		get
		{
			return _stateID;
		}
		set
		{
			if (value == _stateID)
			{
				return;
			}
			State previous = _states[ (int)_stateID ];
			State next = _states[ (int)value ];
			_stateID = value;
			previous.active = false;
			next.active = true;
		}
	}
	
	public ApplicationFlow.StateID getStateID(){
		return _stateID;
	}
}
