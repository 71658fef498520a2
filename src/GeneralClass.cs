/*
 * Static game state shared between scripts: Level picks which trigger branches run, and the
 * counters tally pickups toward each level's goal.
 */
using UnityEngine;

public class GeneralClass{

	/// <summary>
	/// The next button shows once these reach 9 balloons, 9 coins, 6 tubes or 3 rings.
	/// </summary>
	public static int balloncount;
	public static int coincount;
	public static int tubescount;
	public static int ringcount;
	public static string Level;
	public static string left1 = "no";
	public static string dolcap1;
	public static string dolcap2;
	public static string dolcap3;
	public static string dolcap4;
	public static string dolmustache1;
	public static string dolmustache2;
	public static string dolmustache3;
	public static string dolmustache4;
	public static string doltrail1;
	public static string doltrail2;
	public static string doltrail3;
	public static string doltrail4;

}
