/*
 * Integer codes for client states, from INIT as 1 through BATTLE as 8, with INV as 0.
 */
using UnityEngine;

 public class GameState {

	public const int INIT = 1;
	public const int FRST_DL = 2;
	public const int CHECK_VERSION = 3;
	public const int CNCT_SRV = 4;
	public const int QRY_DT = 5;
	public const int CRT_AVT = 6;
	public const int MN_MENU = 7;
	public const int BATTLE = 8;
	public const int INV = 0;
}
