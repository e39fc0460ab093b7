/*
 * A state owning the scene object named Game, found when constructed.
 */
using UnityEngine;

public class GameState : State {

	public GameState() {
		stateGameObjects.Add( GameObject.Find( "Game" ) );
	}
}
