/*
 * Holds game-wide progress flags, counters and player choices in a single plain class, not a
 * component, reached only through the static Instance property. Because the static field keeps it
 * alive, its values outlive scene loads, and scripts read and write the public fields directly, as
 * CollisionScript2 does with frigdecheck.
 */
using UnityEngine;

public class GameManager
{
		/// <summary>
		/// Null until Instance is first read; the static reference keeps the one object, and every
		/// value in it, alive across scene loads.
		/// </summary>
		private static GameManager instance;
		public int woodcounter1;
		public int woodcounter2;
		public int woodcounter3;
		public int woodcounter4;
		public int woodcounter5;
		public int frigdecounter;
		/// <summary>
		/// Raised by one per fridge drop in CollisionScript2's level 3 handler.
		/// </summary>
		public int frigdecheck;
		public int weldcounter1;
		public int weldcounter2;
		public bool pipe1;
		public bool openfridge1;
		public bool openfridge2;
		public int factory;
		public bool brush1;
		public bool brush2;
		public int tyre1;
		public int tyre2;
		public int tyre3;
		public int tyre4;
		public int tyre5;

		public bool engine1;
		public bool engine2;
		public bool engine3;
		public bool engine4;
		public bool nutt1;
		public bool nutt2;
		public bool nutt3;
		public bool nutt4;
		public bool nutt5;
		public bool nutt6;
		public bool oil1;
		public bool oil2;
		public bool towel1;
		public bool towel2;
		public bool towel3;
		public bool towel4;
		public bool towel5;
		public bool fit1;
		public bool fit2;
		public bool fit3;
		public bool fit4;
		public bool fit5;
		public bool fit6;

		public bool test1;
		public bool test2;
		public bool test3;
		public bool test4;
		public bool test5;
		public bool test6;
		public bool test7;
		public bool test8;
		public bool test9;
		public bool test10;
		public bool test11;
        public bool test12;
		public bool test13;
		public bool test14;
		public bool test15;
		public bool test16;
		public bool test17;
		public bool test18;
		public bool test19;
		public bool test20;
		public bool test21;
		public bool test22;
		public bool test23;

		public bool count1;
		public bool count2;
		public bool count3;
		public bool count4;
		public bool count5;

		public bool weld1;
		public bool weld2;
		public bool weld3;
		public bool weld4;
		public bool weld5;
		public bool weld6;

		public bool drill1;
		public bool drill2;
		public bool drill3;
		public bool drill4;
		public bool drill5;
		public bool drill6;
		public bool drill7;
		public bool drill8;

		public bool hammer1;
		public bool hammer2;
		public bool hammer3;
		public bool hammer4;

		public bool screw1;
		public bool screw2;
		public bool screw3;
		public bool screw4;
		public bool screw5;
		public bool screw6;

		public bool screwdriver1;
		public bool screwdriver2;
		public bool screwdriver3;
		public bool screwdriver4;

		public int target;
		public int selectedcharacter;

		/// <summary>
		/// These four start at 1, 3, 1 and 1 when the instance is created; fields without an
		/// initializer start at 0, false or null.
		/// </summary>
		public int i_TruckNo = 1;
		public int i_TruckColorNo = 3;
		public int i_SelectedColor = 1;
		public int i_SelectedTyre = 1;
		public bool b_FirstTimeGame;
		public bool b_IsFirstTime;
		public bool b_ratingDialogShown;
		public bool b_OneDirtDone;
		public bool b_TwoDirtDone;
		public bool b_ThreeDirtDone;
		public bool b_FourDirtDone;
		public bool b_FiveDirtDone;
		public bool b_SixDirtDone;

		public bool b_DirstCompleted;

		public bool b_SecondTyreDone;
		public bool b_ThirdTyreDone;
		public bool b_FirstTyreDone;
		public bool b_AllTyreDone;

		public bool b_SoapFirstPos;
		public bool b_SoapCompleted;
		public bool b_SoapUpdateStopper;

		public bool b_WaterShowerDone;
		public bool b_WaterShowerFirst;
		public bool b_WaterCompleted;
		public bool b_TowelDone;
		public bool b_TowelCompleted;
		public bool b_ShinerDone;
		public bool b_ShinerCompleted;

		public bool b_CrackFirstDone;
		public bool b_CrackSecondDone;
		public bool b_AllCrackDone;
		public bool b_ExitDialogEnable = false;
		public bool b_BtnEnabled;
		public bool isBlackWire;
		public bool isBlackWire1;
		public bool isBlackWire2;
		public bool isBlackWire3;
		public bool isBlackWireDone;
		public bool isBlackWireDone1;
		public bool isBlackWireDone2;
		public bool isBlackWireDone3;
		public int i_SelectedSticker;
		public int i_SelectedAddon;
		public int i_SelectedLight;
		public int i_SelectedSmiley;
		public float f_SoapDummyValue;
		public float f_ShowerDummyValue;
		public int i_SelectedBg;
		/// <summary>
		/// Both start at the origin; each Vector3 is a struct, so changing a copy held in a local
		/// leaves the stored field as it was.
		/// </summary>
		public Vector3 v_LastPosition = Vector3.zero;
		public Vector3 v_CurrentPosition = Vector3.zero;
		public float f_StickerX, f_StickerY, f_SmileyX, f_SmileyY, f_AddonX, f_AddonY;
		public int adCount = 0;

		public bool isCarrotEnabled;
		/// <summary>
		/// A scene object kept here is destroyed with its scene unless kept alive some other way;
		/// Unity's == null then reports true though the reference remains.
		/// </summary>
		public GameObject HandObject;
		public string s_DialogObjectName = string.Empty;
    	public bool broomcheck1;
		public bool broomcheck2;
		public bool broomcheck3;
		public bool broomcheck4;

	/// <summary>
	/// Private, so Instance is the only way to get the object.
	/// </summary>
	private GameManager ()
		{
		}

		/// <summary>
		/// Creates the object on first read and returns that same object after; the check has no
		/// lock, so reads are expected from Unity's main thread, where the shown callers run.
		/// </summary>
		public static GameManager Instance {
				get {
						if (instance == null)
								instance = new GameManager ();

						return instance;
				}
		}
}
