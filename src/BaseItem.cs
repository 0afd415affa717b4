/*
 * Describes a purchasable item with an id, name, currency type and price. Its locked state lives
 * in PlayerPrefs under the key id + "_" + itemName, so it persists between sessions and is shared
 * by every BaseItem with the same id and name.
 */
using UnityEngine;

public class BaseItem {
	public string id;
	public string itemName;
	public enum CurrencyType
	{
		Default = 0,
		XP = 1,	
		Coins  = 2,
		Gems = 3
	}
	public CurrencyType currencyType;
	public float price;
	public BaseItem ()
	{}

	/// <summary>
	/// Assigning isLocked here writes to PlayerPrefs, so passing false unlocks the item for good.
	/// </summary>
	public BaseItem (string id,string itemName,CurrencyType currencyType,float price,bool isLocked)
	{
		this.id = id;
		this.itemName = itemName;
		this.currencyType = currencyType;
		this.price = price;
		this.isLocked = isLocked;
	}
	
	/// <summary>
	/// Stored as the string True or False, and a missing key reads as locked. Assigning true writes
	/// only while the key still reads locked, so an item stored as False stays unlocked.
	/// </summary>
	public bool isLocked {
		get{
			return PlayerPrefs.GetString(this.id+"_"+this.itemName, "True").CompareTo("True") == 0;
		}
		set{
            bool assignedValue = PlayerPrefs.GetString(this.id + "_" + this.itemName, "True").CompareTo("True") == 0;
            if (value && assignedValue){
                PlayerPrefs.SetString(this.id + "_" + this.itemName, "True");
            }
            else if (!value){
                PlayerPrefs.SetString(this.id + "_" + this.itemName, "False");
            }
		}
	}
}
