// Stand-in for KGF's debug log: a line on standard output.
public static class KGFDebug {

	public static void LogDebug( string message, string category ) {
		Console.WriteLine( "[" + category + "] " + message );
	}
}
