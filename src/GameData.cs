/*
 * Keeps currency and item flags in PlayerPrefs, under keys built from an item name and an index:
 * "gun_0" for bought, "equip_gun_0" for equipped and "value_gun_0" for a counter. A missing key
 * reads as 0, which callers here treat as not bought or not equipped.
 */
using UnityEngine;

public static class GameData{

	/// <summary>
	/// Reads, adds and writes back, so a negative value subtracts.
	/// </summary>
	public static void AddCoin(int _value)
	{
		int currentCoin = PlayerPrefs.GetInt ("Coin");
		currentCoin += _value;
		PlayerPrefs.SetInt ("Coin", currentCoin);
	}

	public static void AddCash(int _value)
	{
		int currentCash = PlayerPrefs.GetInt ("Cash");
		currentCash += _value;
		PlayerPrefs.SetInt ("Cash", currentCash);
	}

	public static int GetCoin()
	{
		return PlayerPrefs.GetInt ("Coin");
	}

	public static int GetCash()
	{
		return PlayerPrefs.GetInt ("Cash");
	}

	// 1 : bought
	public static void BuyItem(string itemName, int _index, int _status)
	{
		PlayerPrefs.SetInt (itemName+"_"+_index, _status);
	}

	public static int GetItemStatus(string itemName, int _index)
	{
		return PlayerPrefs.GetInt (itemName + "_" + _index);
	}

	//1: equiped
	public static void EquipItem(string itemName, int _index, int _status)
	{
		PlayerPrefs.SetInt ("equip_"+itemName+"_"+_index, _status);
	}

	public static int GetEquipItemStatus(string itemName, int _index)
	{
		return PlayerPrefs.GetInt ("equip_" + itemName + "_" + _index);
	}


	/// <summary>
	/// Status 0 decrements and any other value increments, so a stored 2 becomes 1 with status 0
	/// and 3 with status 1.
	/// </summary>
	public static void SetValueItem(string itemName, int _index, int _status)
	{
		int currentValue = GetValueItemStatus (itemName, _index);
		if (_status == 0) {
			currentValue--;
		} else {
			currentValue ++;
		}
		PlayerPrefs.SetInt ("value_" + itemName + "_" + _index, currentValue);
	}

	public static int GetValueItemStatus(string itemName, int _index)
	{
		return PlayerPrefs.GetInt ("value_" + itemName + "_" + _index);
	}

}
