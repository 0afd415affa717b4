// Stand-in for the app store's billing service (not the service itself): a purchase answers
// unpaid. Only a test's own call may make it answer paid.
using UnityEngine;

public static class BillingStore
{
    internal static bool paid;

    /// <summary>
    /// Asks the store for the product; true when it was paid.
    /// </summary>
    public static bool Purchase(string productId)
    {
        Debug.Log("Billing: " + productId + (paid ? " paid" : " not paid"));
        return paid;
    }
}
