using UnityEngine;
using System;

public class CostsManager : MonoBehaviour {
	// carnames,and upgrade costs-values[costs]

	private static string[] CarNames={"Car1","Car2","Car3","Car4","Car5"};
	/// <summary>
	/// CarCosts and VideoCounts line up with CarNames by index. Car1 costs 0 and needs 0 videos.
	/// </summary>
	private static int[] CarCosts={0,2500,5000,10000,25000};
	private static int[] VideoCounts={0,3,5,8,12};
	// fetching costs for all vehicles
	public static int GetVehiclesCost(string VehName){
		// Stays at -1 when the name is not in CarNames.
		int cost=-1;
		foreach (string carelemnt in CarNames) {
			if(VehName==carelemnt){
				cost=CarCosts[Array.IndexOf(CarNames,carelemnt)];	
				break;
		     }
		}
		return cost;
	}
    public delegate void CoinHastoUpdate();
    public static event CoinHastoUpdate _CoinHastoUpdate;    
    //getting avaliabe amount of cash credeted
    public static int GetAvaliableCash(){
		return PlayerPrefs.GetInt ("SlidingCarsAvaliableCash", 0);
	}
    //Add cash to current avaliable amount
	public static void AddCash(int TempCash){
		int Cash = GetAvaliableCash ();
		Cash += TempCash;
		PlayerPrefs.SetInt ("SlidingCarsAvaliableCash", Cash);
        if (_CoinHastoUpdate != null)
        {
            _CoinHastoUpdate();
        }
	}

    //Deducting amoutt from the current value
	public static void DeductCash(int AmountToDeduce){
		int Cash = GetAvaliableCash ();
		// Cash changes only when the balance is at least the amount, so equal cash leaves 0. A
		// larger amount leaves it as it is, and no update event is raised.
		if (Cash >= AmountToDeduce) {
			Cash -= AmountToDeduce;		
		}
		PlayerPrefs.SetInt("SlidingCarsAvaliableCash",Cash);
	}
	// Getting unlockcount of a vehicle
	public static int GetVideoCount(string VehName){
		int count=-1;
		// The first call seeds the stored counts from VideoCounts. After that the stored values,
		// as lowered by DecVideoCount, take precedence.
		if (!PlayerPrefs.HasKey ("VideoUnlockers")) {
			// Set variables array
			PlayerPrefsX.SetIntArray("VideoUnlockers",VideoCounts);
		}
		int[] UnlockCounts = PlayerPrefsX.GetIntArray ("VideoUnlockers");
		foreach(string carelemnt in CarNames) {


			if(VehName==carelemnt){
				count=UnlockCounts[Array.IndexOf(CarNames,carelemnt)];		
				break;
				
			}
		}

		return count;
	}
	//Checks wheter verhile is unlocked or not
	public static bool IsVUnLocked(string vname){
		string[] Availableunlocks = GetVlocks ();
		bool IsUnlocked = false;
		foreach (string element in Availableunlocks) {
			if (vname == element) {
				IsUnlocked=true;break;
			}
		}
		// Car1 counts as unlocked whether or not it is in the stored list.
		if (vname == CarNames [0]) {
			IsUnlocked=true;
		}
		return IsUnlocked;
	}
	//decrement count 
	public static void DecVideoCount(string vname){
		if (!PlayerPrefs.HasKey ("VideoUnlockers")) {
			// Set variables array
			PlayerPrefsX.SetIntArray("VideoUnlockers",VideoCounts);
		}
		int[] UnlockCounts = PlayerPrefsX.GetIntArray ("VideoUnlockers");
		foreach (string element in CarNames) {
			if (vname == element) {
				// There is no floor here, so repeated calls can push the count below zero.
				UnlockCounts[Array.IndexOf(CarNames,element)]-=1;
				break;
			}
		}
		PlayerPrefsX.SetIntArray ("VideoUnlockers", UnlockCounts);
	}
    //unlocking vehicle funtionality
    public static void UnLockVehicle(string vehiclename)
    {
        bool IsUnlocked=IsVUnLocked(vehiclename);
		string[] Availableunlocks = GetVlocks();
        if (!IsUnlocked)
        {
            foreach (string element in Availableunlocks)
            {
                // The stored list has 50 slots, with empty strings marking free ones. The name
                // goes into the first free slot, and when none is free nothing is added.
                if (element == string.Empty)
                {
                    Availableunlocks[Array.IndexOf(Availableunlocks, element)] = vehiclename;
                    print("Successfully saved.");
                    break;
                }
            }
        }
		PlayerPrefsX.SetStringArray ("SlidingCarsVehicleUnlocks", Availableunlocks);
    }

    //unlock all vehicles at once
    public static void unlockAllVehicles()
    {
        foreach (string element in CarNames)
        {
            UnLockVehicle(element);
        }
    }
    //getting avaliblel vehicle unlocks
	public static string[] GetVlocks(){
		string[] Availableunlocks = PlayerPrefsX.GetStringArray ("SlidingCarsVehicleUnlocks", string.Empty, 50);
		return Availableunlocks;
	}
}
