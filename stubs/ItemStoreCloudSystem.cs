// Stand-in for the cloud item store (a billing service): it keeps the store's item (diamond) count
// in memory, and nothing is ever paid for in it. Only a test's own call completes a purchase.
using UnityEngine;

public class ItemStoreCloudSystem : MonoBehaviour
{
    public bool net_setting_flag;

    static int item_count;

    void Awake()
    {
        net_setting_flag = true;
    }

    public void SetItemCountButton(int count)
    {
        item_count = count;
    }

    public void AddItemCountButton(int count)
    {
        item_count += count;
    }

    public int ReloadItemCount()
    {
        return item_count;
    }

    public void OpenItemstore()
    {
        Debug.Log("[store] the item store opened; no purchase can be paid for here");
    }

    /// <summary>For tests only: a purchase of count items completes.</summary>
    public void CompletePurchaseForTest(int count)
    {
        item_count += count;
    }
}
