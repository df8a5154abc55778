/*
 * Pools 11 diamond sprites and flies them to a fixed point on screen. DiamondGet_Set_IE launches
 * one flight per diamond, 0.5 seconds apart. Each flight tweens for 2 seconds, then hides its
 * sprite, adds one item through _ItemStoreCloudSystem and one diamond through DiamondGet, pulses
 * the icon and refreshes menu buttons. The static diamond count is capped at 99999999 and shown
 * with "（MAX）" there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DiamondGetMaster : MonoBehaviour
{
    public MenuButtonSystemMaster _MenuButtonSystemMaster;
    public ItemStoreCloudSystem _ItemStoreCloudSystem;

    public GameObject Diamond_Obj;
    public Text Diamond_Text;

    public static int diamond = 0;

    GameObject[] DiamondGet_Obj;
    /// <summary>
    /// Round-robin slot index shared by all flights; it wraps from 10 back to 0.
    /// </summary>
    int diamond_get_count;
    public GameObject DiamondGetInstantiate_Obj;

    Vector3 pos_end = new Vector3(1.25f, 3.7f, 0);
    /// <summary>
    /// One launch every 0.5 seconds, each lasting 2 seconds, keeps about four or five slots busy
    /// per set.
    /// </summary>
    int instantiate_count = 11;

    void Start()
    {
        DiamondGet_Obj = new GameObject[instantiate_count];
        DiamondGet_Obj[0] = DiamondGetInstantiate_Obj;
        for (int i = 1; i < DiamondGet_Obj.Length; i++)
        {
            DiamondGet_Obj[i] = Instantiate(DiamondGetInstantiate_Obj, transform.position, transform.rotation);
        }
        // Adding 0 just shows the current count and applies the cap.
        DiamondGet(0);
    }

    public IEnumerator DiamondGet_Set_IE(int get_diamond, float x, float y) {
        for(int i = 0; i < get_diamond; i++)
        {
            StartCoroutine(DiamondGet_Active_IE(diamond_get_count, get_diamond, x, y));
            yield return new WaitForSeconds(0.5f);
        }
    }
    private IEnumerator DiamondGet_Active_IE(int textCount, int get_diamond, float x, float y)
    {
        // Negative bound, so the offset falls between -3.5 and 0 and each diamond drifts left
        // first.
        float rand_x = -3.5f;
        float rand = Random.Range(0.0f, rand_x);
        DiamondGet_Obj[textCount].SetActive(true);
        DiamondGet_Obj[textCount].transform.position = new Vector3(x, y, 0);

        Vector3[] _paths = new Vector3[2];
        _paths[0] = new Vector3(x + rand, y + 2.0f, 0);
        _paths[1] = pos_end;
        DiamondGet_Obj[textCount].transform.DOPath(_paths, 2.0f, PathType.CatmullRom, PathMode.Full3D).SetEase(Ease.InQuad);
        if (diamond_get_count == DiamondGet_Obj.Length - 1)
        {
            diamond_get_count = 0;
        }
        else
        {
            diamond_get_count++;
        }
        yield return new WaitForSeconds(2.0f);
        DiamondGet_Obj[textCount].SetActive(false);

        // Each arriving sprite is worth exactly one diamond, whatever get_diamond was.
        _ItemStoreCloudSystem.AddItemCountButton(1);
        DiamondGet(1);

        if (Diamond_Obj.transform.localScale == new Vector3(1, 1, 1))
        {
            StartCoroutine(DiamondSizeUpLow());
        }
        _MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();
    }
    private IEnumerator DiamondSizeUpLow()
    {
        Diamond_Obj.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        yield return new WaitForSeconds(0.05f);
        Diamond_Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// The store button count is synced only when the cap is hit; below it only the text changes.
    /// </summary>
    public void DiamondGet(int count)
    {
        diamond += count;

        if (diamond >= 99999999)
        {
            diamond = 99999999;
            Diamond_Text.text = "99999999";
            Diamond_Text.text += "（MAX）";
            _ItemStoreCloudSystem.SetItemCountButton(diamond);
        }
        else
        {
            Diamond_Text.text = diamond.ToString();
        }

    }
    /// <summary>
    /// No lower bound is applied, and the store button is synced every time.
    /// </summary>
    public void DiamondDownSet(int downDiamond)
    {
        diamond -= downDiamond;
        Diamond_Text.text = diamond.ToString();
        _ItemStoreCloudSystem.SetItemCountButton(diamond);
    }
}
