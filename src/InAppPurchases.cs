using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the locked item that a grid hands to the popups, and buys the unlock-everything product.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
    public BaseItem itemToUnlock;
    public string itemToUnlockText;
    public Texture itemToUnlockTexture;

    /// <summary>
    /// Paid: every item of every set is unlocked and the open grids refresh. Unpaid: nothing
    /// changes.
    /// </summary>
    public void purchaseEverything()
    {
        if (BillingStore.Purchase("unlock_everything"))
        {
            GameManager manager = GameManager.Instance;
            Dictionary<string, BaseItem>[] sets = { manager.massageTattooDictionary, manager.legSpaTattooDictionary, manager.nailsDictionary, manager.RingsDictionary, manager.nailcolorDictionary, manager.nailcolorTwoDictionary, manager.pattrenDictionary };
            foreach (Dictionary<string, BaseItem> items in sets)
            {
                foreach (BaseItem item in items.Values)
                {
                    item.isLocked = false;
                }
            }
            SoundManager.Instance.PlayIAPSucessSound();
            NGUITools.Broadcast("UpdateUIChanges");
        }
    }
}
