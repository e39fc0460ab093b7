/*
 * Checks that AssertMsg logs its message and throws only on false, and that Log writes both a
 * bracketed line and a starred line.
 */
using System;
using Toast;
using Xunit;

public class DebugUtilsTests {

	[Fact]
	public void AssertMsgThrowsOnFalseAndLogWritesToBothLogs() {

		Assert.Contains( "Track missing", TestScene.Output( () => Assert.Throws<Exception>( () => DebugUtils.AssertMsg( false, "Track missing" ) ) ) );
		DebugUtils.AssertMsg( true, "Track found" );

		string output = TestScene.Output( () => DebugUtils.Log( "Flow", "Game begins" ) );
		Assert.Contains( "[Flow] Game begins", output );
		Assert.Contains( "* Flow * Game begins", output );
	}
}
