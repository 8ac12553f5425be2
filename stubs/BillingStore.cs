// Stand-in for the app store's billing service: every purchase comes back unpaid, unless a test's
// own call has asked for the next one to be paid.
public static class BillingStore
{
    private static bool payNext;

    /// <summary>For tests only: the next purchase is paid.</summary>
    public static void PayNextPurchase()
    {
        BillingStore.payNext = true;
    }

    public static bool Purchase(string productId)
    {
        bool paid = BillingStore.payNext;
        BillingStore.payNext = false;
        return paid;
    }
}
