/*
 * Keeps a best score per leaderboard in memory and in its own XML file under the persistent data
 * path. Each score is written twice, XORed with two different masks. On load, a value is accepted
 * only if both attributes decode to the same number.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class LeaderboardCache {

	/// <summary>
	/// Each entry is 0 after construction. LoadCachedHiScores sets it to -1 unless a valid file
	/// supplies a value.
	/// </summary>
	int[] _cachedHiScores;

	/// <summary>
	/// XOR with the same mask is its own inverse, so applying TwiddleScoreA or TwiddleScoreB twice
	/// restores the score.
	/// </summary>
	const int _twiddleMaskA = 1338093607;
	const int _twiddleMaskB = 453195745;
	public LeaderboardCache() {

		int count = (int) SocialManager.LeaderboardID.Count;
		_cachedHiScores = new int[count];
	}

	public void LoadCachedHiScores() {
		
		for (SocialManager.LeaderboardID id = SocialManager.LeaderboardID.Score; id < SocialManager.LeaderboardID.Count; id ++) {
			
			LoadCachedHiScore( id );
		}
	}

	void LoadCachedHiScore( SocialManager.LeaderboardID leaderboardID ) {

		// Resetting to -1 first means a missing or unusable file leaves -1.
		_cachedHiScores[(int) leaderboardID] = -1;
		
		string filePath = GetLeaderboardCacheFilePath( leaderboardID );
		if( !File.Exists( filePath ) ) {
			return;
		}


		using( XmlReader reader = XmlReader.Create( filePath ) ) {
			while( reader.Read() ) {
				
				if( reader.IsStartElement() ) {
					
					string scoreattributea = reader.GetAttribute( "A" );
					string scoreattributeb = reader.GetAttribute( "B" );
					
					if( scoreattributea != null && scoreattributeb != null ) {

						// int.Parse throws FormatException on non-numeric text, and nothing in
						// this method catches it.
						int scorea = int.Parse( scoreattributea );
						scorea = TwiddleScoreA( scorea );

						int scoreb = int.Parse( scoreattributeb );
						scoreb = TwiddleScoreB( scoreb );

						// If the two decoded values differ, the entry stays -1. The file written
						// by SetHighScore has only one element, so that element decides the
						// result.
						if( scorea == scoreb ) {
							_cachedHiScores[(int) leaderboardID] = scorea;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Updates memory first, then overwrites the whole file with a single Spool element.
	/// </summary>
	public void SetHighScore( SocialManager.LeaderboardID leaderboardID, int score ) {
		
		string filePath = GetLeaderboardCacheFilePath( leaderboardID );

		_cachedHiScores[(int) leaderboardID] = score;
		
		using( XmlWriter writer = XmlWriter.Create( filePath ) ) {
			
			writer.WriteStartDocument();
			
			writer.WriteStartElement( "Spool" );
			writer.WriteAttributeString( "A", TwiddleScoreA( score ).ToString() );
			writer.WriteAttributeString( "B", TwiddleScoreB( score ).ToString() );
			writer.WriteEndElement();
			
			writer.WriteEndDocument();
		}
	}

	public void SetHighScoreIfGreater( SocialManager.LeaderboardID leaderboardID, int score ) {
		
		// Compares only with the in-memory value. For example, memory -1 and score 0 cause a
		// write, while an equal score is ignored.
		if( score > _cachedHiScores[(int) leaderboardID] ) {
			SetHighScore( leaderboardID, score );
		}
	}

	public int GetCachedHiScore( SocialManager.LeaderboardID leaderboardID ) {

		return _cachedHiScores[(int) leaderboardID];
	}

	int TwiddleScoreA( int score ) {
		
		return score ^ _twiddleMaskA;
	}

	int TwiddleScoreB( int score ) {
		
		return score ^ _twiddleMaskB;
	}

	string GetLeaderboardCacheFilePath( SocialManager.LeaderboardID leaderboardID ) {
		// The enum name becomes part of the file name, so LeaderboardID.Score maps to
		// "xsScore.xml".
		return Application.persistentDataPath + "/xs" + leaderboardID.ToString() + ".xml";
	}

}
