/*
 * Runs a skin shop and puts the chosen skin on this object, keeping all of its state in
 * PlayerPrefs. Each public _SkinN or _CSkinN method handles one skin. If the stored owned flag is
 * 0 and the shared balance in PlayerPrefsManager.moneyAmount covers the price, it charges, marks
 * the skin owned, selects it and saves the new balance under TotalMoney. If the flag is already 1,
 * it only selects the skin. The selection lives in the integer key skin, which Start reads once to
 * clone the matching prefab under this object, while Update mirrors the shared balance into a text
 * label every frame.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds one inspector prefab slot per sellable skin id: 1 to 8, 11 to 18 and 31 to 38.
/// </summary>
public class SkinsManager : MonoBehaviour {

	/// <summary>
	/// Start overwrites this with the component's own GameObject, so any value set in the inspector
	/// is replaced before the skin is parented to it.
	/// </summary>
	public  GameObject Proj;

	/// <summary>
	/// The clone made in Start; it stays null when the stored skin id matches no branch there, for
	/// example 9, 10 or anything from 19 to 30.
	/// </summary>
	GameObject MySkin;

	/// <summary>
	/// Refreshed every frame in Update from PlayerPrefsManager.moneyAmount.
	/// </summary>
	public int moneyAtual;
	/// <summary>
	/// Update writes to this every frame without a null check, so it must be assigned in the
	/// inspector.
	/// </summary>
	public Text moneyText;


	/// <summary>
	/// Skin1 to Skin8 are cloned by Start for skin ids 1 to 8; the shop treats ids 1 to 4 as owned
	/// by default and prices ids 5 to 8 at 50.
	/// </summary>
	public GameObject Skin1;
	public GameObject Skin2;
	public GameObject Skin3;
	public GameObject Skin4;
	public GameObject Skin5;
	public GameObject Skin6;
	public GameObject Skin7;
	public GameObject Skin8;

	/// <summary>
	/// Skin11 to Skin18 map to skin ids 11 to 18, each sold for 200; ids 9 and 10 have no slot.
	/// </summary>
	public GameObject Skin11;
	public GameObject Skin12;
	public GameObject Skin13;
	public GameObject Skin14;
	public GameObject Skin15;
	public GameObject Skin16;

	public GameObject Skin17;
	public GameObject Skin18;

	//COLECAO


	public GameObject CSkin1;
	/// <summary>
	/// CSkin1 to CSkin8 map to skin ids 31 to 38 and to the owned flags Skin31Comprado to
	/// Skin38Comprado, each sold for 100.
	/// </summary>
	public GameObject CSkin2;
	public GameObject CSkin3;
	public GameObject CSkin4;
	public GameObject CSkin5;
	public GameObject CSkin6;
	public GameObject CSkin7;
	public GameObject CSkin8;

	/// <summary>
	/// The owned flag is read with default 1, so on a fresh install the purchase branch is skipped
	/// and the call just selects skin 1. It charges 50 only if Skin1Comprado has been stored as 0.
	/// Skins 2 to 4 follow the same pattern.
	/// </summary>
	public void _Skin1()
		{
			//COMPRA
			if(PlayerPrefs.GetInt("Skin1Comprado", 1) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				// Subtracted only after the >= 50 check, so a balance of 80 becomes 30 and a
				// non-negative balance never goes below zero here.
				PlayerPrefsManager.moneyAmount -= 50;

				// Setting the flag means any later call takes the selection branch instead of
				// charging again.
				PlayerPrefs.SetInt("Skin1Comprado", 1);
				PlayerPrefs.SetInt("skin", 1);
				// The static field holds the balance only in memory, so it is also written under
				// TotalMoney to outlast the session.
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				// Save writes all pending PlayerPrefs changes to disk, so the flag, the selection
				// and the new balance are stored together.
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
			}
			//ESCOLHA
			else if (PlayerPrefs.GetInt("Skin1Comprado", 1) == 1){
				// Only the stored id changes; the clone already built by Start is not replaced, so
				// the new choice appears the next time this component starts.
				PlayerPrefs.SetInt("skin", 1);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Same rules as _Skin1 for id 2, so it is normally a plain selection. Id 2 is also the
		/// skin Start builds when no choice has been stored.
		/// </summary>
		public void _Skin2()
		{
			if(PlayerPrefs.GetInt("Skin2Comprado", 1) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				PlayerPrefsManager.moneyAmount -= 50;

				PlayerPrefs.SetInt("Skin2Comprado", 1);
				PlayerPrefs.SetInt("skin", 2);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin2Comprado", 1) == 1){
				PlayerPrefs.SetInt("skin", 2);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Default-owned id 3; it charges 50 only if Skin3Comprado was stored as 0.
		/// </summary>
		public void _Skin3()
		{
			if(PlayerPrefs.GetInt("Skin3Comprado", 1) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				PlayerPrefsManager.moneyAmount -= 50;

				PlayerPrefs.SetInt("Skin3Comprado", 1);
				PlayerPrefs.SetInt("skin", 3);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin3Comprado", 1) == 1){
				PlayerPrefs.SetInt("skin", 3);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Default-owned id 4, following the same rules as _Skin1.
		/// </summary>
		public void _Skin4()
		{
			if(PlayerPrefs.GetInt("Skin4Comprado", 1) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				PlayerPrefsManager.moneyAmount -= 50;

				PlayerPrefs.SetInt("Skin4Comprado", 1);
				PlayerPrefs.SetInt("skin", 4);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
			}
			else if (PlayerPrefs.GetInt("Skin4Comprado", 1) == 1){
				PlayerPrefs.SetInt("skin", 4);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// From here on the owned flag defaults to 0, so the first call with at least 50 buys skin
		/// 5 and later calls select it. Example: a balance of 70 leaves 20, Skin5Comprado becomes 1
		/// and skin becomes 5.
		/// </summary>
		public void _Skin5()
		{
			if(PlayerPrefs.GetInt("Skin5Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				PlayerPrefsManager.moneyAmount -= 50;

				PlayerPrefs.SetInt("Skin5Comprado", 1);
				PlayerPrefs.SetInt("skin", 5);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
			}
			else if (PlayerPrefs.GetInt("Skin5Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 5);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 6, price 50, unowned until bought.
		/// </summary>
		public void _Skin6()
		{
			if(PlayerPrefs.GetInt("Skin6Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				PlayerPrefsManager.moneyAmount -= 50;

				PlayerPrefs.SetInt("Skin6Comprado", 1);
				PlayerPrefs.SetInt("skin", 6);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
			}
			else if (PlayerPrefs.GetInt("Skin6Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 6);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 7, price 50, unowned until bought.
		/// </summary>
		public void _Skin7()
		{
			if(PlayerPrefs.GetInt("Skin7Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				PlayerPrefsManager.moneyAmount -= 50;

				PlayerPrefs.SetInt("Skin7Comprado", 1);
				PlayerPrefs.SetInt("skin", 7);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin7Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 7);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 8, price 50; the last of the 50-priced skins.
		/// </summary>
		public void _Skin8()
		{
			if(PlayerPrefs.GetInt("Skin8Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 50){
				PlayerPrefsManager.moneyAmount -= 50;

				PlayerPrefs.SetInt("Skin8Comprado", 1);
				PlayerPrefs.SetInt("skin", 8);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
			}
			else if (PlayerPrefs.GetInt("Skin8Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 8);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

	

		/// <summary>
		/// Premium tier: id 11 at price 200. With a balance of 120 neither branch matches and
		/// nothing changes. With 250 the balance drops to 50, which is also saved as TotalMoney.
		/// </summary>
		public void _Skin11()
		{
			// Because && short-circuits, the balance is compared only once the skin is known to be
			// unowned.
			if(PlayerPrefs.GetInt("Skin11Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin11Comprado", 1);
				PlayerPrefs.SetInt("skin", 11);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin11Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 11);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 12, price 200, flag Skin12Comprado.
		/// </summary>
		public void _Skin12()
		{
			if(PlayerPrefs.GetInt("Skin12Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin12Comprado", 1);
				PlayerPrefs.SetInt("skin", 12);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin12Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 12);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 13, price 200, flag Skin13Comprado.
		/// </summary>
		public void _Skin13()
		{
			if(PlayerPrefs.GetInt("Skin13Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin13Comprado", 1);
				PlayerPrefs.SetInt("skin", 13);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin13Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 13);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 14, price 200, flag Skin14Comprado.
		/// </summary>
		public void _Skin14()
		{
			if(PlayerPrefs.GetInt("Skin14Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin14Comprado", 1);
				PlayerPrefs.SetInt("skin", 14);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin14Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 14);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 15, price 200, flag Skin15Comprado.
		/// </summary>
		public void _Skin15()
		{
			if(PlayerPrefs.GetInt("Skin15Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin15Comprado", 1);
				PlayerPrefs.SetInt("skin", 15);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin15Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 15);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		
		/// <summary>
		/// Id 16, price 200, flag Skin16Comprado.
		/// </summary>
		public void _Skin16()
		{
			if(PlayerPrefs.GetInt("Skin16Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin16Comprado", 1);
				PlayerPrefs.SetInt("skin", 16);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin16Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 16);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 17, price 200, flag Skin17Comprado.
		/// </summary>
		public void _Skin17()
		{
			if(PlayerPrefs.GetInt("Skin17Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin17Comprado", 1);
				PlayerPrefs.SetInt("skin", 17);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin17Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 17);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Id 18, price 200; the highest id in the premium range that Start can build.
		/// </summary>
		public void _Skin18()
		{
			if(PlayerPrefs.GetInt("Skin18Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 200){
				PlayerPrefsManager.moneyAmount -= 200;

				PlayerPrefs.SetInt("Skin18Comprado", 1);
				PlayerPrefs.SetInt("skin", 18);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin18Comprado", 0) == 1){
				PlayerPrefs.SetInt("skin", 18);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		//COLEÇÃO



		public void _CSkin1()
		{
			// Collection skin 1 is stored as id 31 with the flag Skin31Comprado, so it never
			// overlaps ids 1 to 18. The price is 100; a balance of 100 exactly is enough and
			// leaves 0.
			if(PlayerPrefs.GetInt("Skin31Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin31Comprado", 1);
				PlayerPrefs.SetInt("skin", 31);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin31Comprado") == 1){
				// The else-if above reads the flag without a default. GetInt then returns 0 for a
				// missing key, which matches the purchase test's explicit default of 0.
				PlayerPrefs.SetInt("skin", 31);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}
		/// <summary>
		/// Collection skin 2: id 32, price 100, flag Skin32Comprado.
		/// </summary>
		public void _CSkin2()
		{
			if(PlayerPrefs.GetInt("Skin32Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin32Comprado", 1);
				PlayerPrefs.SetInt("skin", 32);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin32Comprado") == 1){
				PlayerPrefs.SetInt("skin", 32);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Collection skin 3: id 33, price 100, flag Skin33Comprado.
		/// </summary>
		public void _CSkin3()
		{
			if(PlayerPrefs.GetInt("Skin33Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin33Comprado", 1);
				PlayerPrefs.SetInt("skin", 33);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin33Comprado") == 1){
				PlayerPrefs.SetInt("skin", 33);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Collection skin 4: id 34, price 100, flag Skin34Comprado.
		/// </summary>
		public void _CSkin4()
		{
			if(PlayerPrefs.GetInt("Skin34Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin34Comprado", 1);
				PlayerPrefs.SetInt("skin", 34);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin34Comprado") == 1){
				PlayerPrefs.SetInt("skin", 34);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Collection skin 5: id 35, price 100, flag Skin35Comprado.
		/// </summary>
		public void _CSkin5()
		{
			if(PlayerPrefs.GetInt("Skin35Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin35Comprado", 1);
				PlayerPrefs.SetInt("skin", 35);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin35Comprado") == 1){
				PlayerPrefs.SetInt("skin", 35);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}


		
		/// <summary>
		/// Collection skin 6: id 36, price 100, flag Skin36Comprado.
		/// </summary>
		public void _CSkin6()
		{
			if(PlayerPrefs.GetInt("Skin36Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin36Comprado", 1);
				PlayerPrefs.SetInt("skin", 36);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin36Comprado") == 1){
				PlayerPrefs.SetInt("skin", 36);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Collection skin 7: id 37, price 100, flag Skin37Comprado.
		/// </summary>
		public void _CSkin7()
		{
			if(PlayerPrefs.GetInt("Skin37Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin37Comprado", 1);
				PlayerPrefs.SetInt("skin", 37);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
				
			}
			else if (PlayerPrefs.GetInt("Skin37Comprado") == 1){
				PlayerPrefs.SetInt("skin", 37);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}

		/// <summary>
		/// Collection skin 8: id 38, price 100, flag Skin38Comprado.
		/// </summary>
		public void _CSkin8()
		{
			if(PlayerPrefs.GetInt("Skin38Comprado", 0) == 0 && PlayerPrefsManager.moneyAmount >= 100){
				PlayerPrefsManager.moneyAmount -= 100;

				PlayerPrefs.SetInt("Skin38Comprado", 1);
				PlayerPrefs.SetInt("skin", 38);
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);
				PlayerPrefs.Save();
				Debug.Log("Voce comprou a skin" + PlayerPrefs.GetInt("skin"));
			}
			else if (PlayerPrefs.GetInt("Skin38Comprado") == 1){
				PlayerPrefs.SetInt("skin", 38);
				PlayerPrefs.Save();
				Debug.Log("Voce escolheu a skin" + PlayerPrefs.GetInt("skin"));
			}
		}


	
	/// <summary>
	/// Runs once when the component starts, so the skin built here reflects the stored choice at
	/// that moment and is not rebuilt by the shop methods.
	/// </summary>
	void Start () {
		PlayerPrefs.GetInt("Skin1Comprado", 1);
		PlayerPrefs.GetInt("Skin2Comprado", 1);
		PlayerPrefs.GetInt("Skin3Comprado", 1);
		PlayerPrefs.GetInt("Skin4Comprado", 1);
		PlayerPrefs.GetInt("Skin5Comprado", 0);
		PlayerPrefs.GetInt("Skin6Comprado", 0);
		PlayerPrefs.GetInt("Skin7Comprado", 0);
		PlayerPrefs.GetInt("Skin8Comprado", 0);

		PlayerPrefs.GetInt("Skin11Comprado", 0);
		PlayerPrefs.GetInt("Skin12Comprado", 0);
		PlayerPrefs.GetInt("Skin13Comprado", 0);

		PlayerPrefs.GetInt("Skin14Comprado", 0);
		PlayerPrefs.GetInt("Skin15Comprado", 0);
		PlayerPrefs.GetInt("Skin16Comprado", 0);
		PlayerPrefs.GetInt("Skin17Comprado", 0);
		PlayerPrefs.GetInt("Skin18Comprado", 0);

		PlayerPrefs.GetInt("Skin31Comprado", 0);
		PlayerPrefs.GetInt("Skin32Comprado", 0);
		PlayerPrefs.GetInt("Skin33Comprado", 0);

		PlayerPrefs.GetInt("Skin34Comprado", 0);
		PlayerPrefs.GetInt("Skin35Comprado", 0);
		PlayerPrefs.GetInt("Skin36Comprado", 0);
		PlayerPrefs.GetInt("Skin37Comprado", 0);
		PlayerPrefs.GetInt("Skin38Comprado", 0);

	
		// Must run before the branches below, which parent each clone under Proj's transform.
		Proj = this.gameObject;

		// The stored id is read with a default of 2, so a fresh install shows Skin2. The ifs are
		// independent, but each compares against a different constant, so at most one clone is
		// made.
		if (PlayerPrefs.GetInt("skin", 2)  == 1){
			// Instantiate fails when given an empty slot, so every slot whose id can be stored
			// must be assigned.
			MySkin = Instantiate(Skin1);
			// Assigning transform.parent keeps the world position, so the next two lines reset
			// local position and scale to seat the clone at the parent's origin at the parent's
			// scale.
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);

			
		}
		
		// The default branch: taken on a fresh install as well as when skin 2 was chosen.
		if (PlayerPrefs.GetInt("skin", 2)  == 2){
			MySkin = Instantiate(Skin2);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2)  == 3){
			MySkin = Instantiate(Skin3);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2)  == 4){
			MySkin = Instantiate(Skin4);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2)  == 5){
			MySkin = Instantiate(Skin5);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2)  == 6){
			MySkin = Instantiate(Skin6);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2)  == 7){
			MySkin = Instantiate(Skin7);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		// Last of the 50-priced ids; ids 9 and 10 fall through every branch and leave MySkin null.
		if (PlayerPrefs.GetInt("skin", 2) == 8){
			MySkin = Instantiate(Skin8);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}



		// Premium ids 11 to 18 follow, each using the same parenting steps.
		if (PlayerPrefs.GetInt("skin", 2) == 11){
			MySkin = Instantiate(Skin11);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 12){
			MySkin = Instantiate(Skin12);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 13){
			MySkin = Instantiate(Skin13);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}



		if (PlayerPrefs.GetInt("skin", 2) == 14){
			MySkin = Instantiate(Skin14);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}
		
		if (PlayerPrefs.GetInt("skin", 2) == 15){
			MySkin = Instantiate(Skin15);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 16){
			MySkin = Instantiate(Skin16);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 17){
			MySkin = Instantiate(Skin17);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		// After this, ids 19 to 30 also match nothing.
		if (PlayerPrefs.GetInt("skin", 2) == 18){
			MySkin = Instantiate(Skin18);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}


		// Collection ids 31 to 38 map to CSkin1 to CSkin8, so the slot number is the id minus 30.
		if (PlayerPrefs.GetInt("skin", 2) == 31){
			MySkin = Instantiate(CSkin1);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 32){
			MySkin = Instantiate(CSkin2);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 33){
			MySkin = Instantiate(CSkin3);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 34){
			MySkin = Instantiate(CSkin4);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 35){
			MySkin = Instantiate(CSkin5);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 36){
			MySkin = Instantiate(CSkin6);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		if (PlayerPrefs.GetInt("skin", 2) == 37){
			MySkin = Instantiate(CSkin7);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}

		// Last branch; any id not listed leaves this object without a skin model.
		if (PlayerPrefs.GetInt("skin", 2) == 38){
			MySkin = Instantiate(CSkin8);
			MySkin.transform.parent = Proj.transform;
			MySkin.transform.localPosition = new Vector3(0, 0, 0);
			MySkin.transform.localScale =  new Vector3(1, 1, 1);
		}
	}

	/// <summary>
	/// Polls the shared balance every frame, so a purchase made through the methods above shows on
	/// the label by the next frame.
	/// </summary>
	void Update () {
		moneyAtual = PlayerPrefsManager.moneyAmount;
			// For a balance of 150 the label reads " $ 150".
			moneyText.text = " $ " + PlayerPrefsManager.moneyAmount.ToString();
	}
}
