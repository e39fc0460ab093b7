/*
 * A state owning the scene object named FrontEnd, found when constructed.
 */
using UnityEngine;

public class FrontEndState : State {

	public FrontEndState() {
		stateGameObjects.Add( GameObject.Find( "FrontEnd" ) );
	}
}
