/*
 * Holds a price table for indexes 0 to 49 and a set of shared string keys. getPrice maps each
 * index to a price that rises from 30 to 340, and any other index returns 0. The strings are
 * public static fields, not constants, so any code can reassign them.
 */
using UnityEngine;

public class Constants {

	/// <summary>
	/// Steps are 10 up to index 6 and mostly 5 after that, with 10-point jumps at 11, 26 to 30 and
	/// 41; for example, getPrice(7) is 95 and getPrice(26) is 200.
	/// </summary>
	public static int getPrice(int value)
	{
		switch(value)
		{
		case 0:
			return 30;
		case 1:
			return 40;
		case 2:
			return 50;
		case 3:
			return 60;
		case 4:
			return 70;
		case 5:
			return 80;
		case 6:
			return 90;
		case 7:
			return 95;
		case 8:
			return 100;
		case 9:
			return 105;
		case 10:
			return 110;
		case 11:
			return 120;
		case 12:
			return 125;
		case 13:
			return 130;
		case 14:
			return 135;
		case 15:
			return 140;
		case 16:
			return 145;
		case 17:
			return 150;
		case 18:
			return 155;
		case 19:
			return 160;
		case 20:
			return 165;
		case 21:
			return 170;
		case 22:
			return 175;
		case 23:
			return 180;
		case 24:
			return 185;

			
		case 25:
			return 190;
		case 26:
			return 200;
		case 27:
			return 210;
		case 28:
			return 220;
		case 29:
			return 230;
		case 30:
			return 240;
		case 31:
			return 245;
		case 32:
			return 250;
		case 33:
			return 255;
		case 34:
			return 260;
		case 35:
			return 265;
		case 36:
			return 270;
		case 37:
			return 275;
		case 38:
			return 280;
		case 39:
			return 285;
		case 40:
			return 290;
		case 41:
			return 300;
		case 42:
			return 305;
		case 43:
			return 310;
		case 44:
			return 315;
		case 45:
			return 320;
		case 46:
			return 325;
		case 47:
			return 330;
		case 48:
			return 335;
		case 49:
			return 340;
		// Negative indexes and indexes of 50 or more land here.
		default :
			return 0;
		}
	}

	public static string GameState = "GameState";
	public static string GS_complete = "GS_complete";
	public static string GS_failure = "GS_failure";
	public static string level_id = "level_id";
	/// <summary>
	/// Field names and values differ here and for hotdogPan_id, whose strings are burger_Id and
	/// hotdog_id, so search by value when tracing stored data.
	/// </summary>
	public static string burgerPan_Id = "burger_Id";
	public static string hotdogPan_id = "hotdog_id";
	public static string coffee_Id = "coffee_Id";
	public static string drink_Id = "drink_Id";
	public static string burgerPlate_Id = "burgerPlate_Id";
	public static string hotdogPlate_Id = "hotdogPlate_Id";
	public static string sidePan_Id = "sidePan_Id";
	public static string MYXP = "MYXP";
	public static string Unlocked_levels = "Unlocked_levels";
	
}
