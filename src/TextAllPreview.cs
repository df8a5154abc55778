/*
 * Text formatting helpers: BigNumberUtil abbreviates long digit strings with a unit suffix, and
 * TextAllPreview formats decimals through it and turns second counts into mm:ss or hh:mm:ss
 * strings.
 */
using UnityEngine;
using System;

//所有的顯示文字有關的轉換程式
public static class BigNumberUtil
{
    /// <summary>
    /// Holds the full original string so the recursive overload can read digits that truncation
    /// removed.
    /// </summary>
    private static string setNumber = null;
    public static string ToBigNumber(string bi)
    {
        setNumber = bi;
        return ToBigNumber(bi, 0);
    }

    /// <summary>
    /// Drops three digits per step while six or more remain, counting the steps in num; "123456"
    /// becomes "123" with num 1, then gains ".456" and returns "123.456K", while "12345" splits
    /// into "12.345K".
    /// </summary>
    private static string ToBigNumber(string bi, int num)
    {
        int length = bi.Length;
        if (length >= 6)
        {
            bi = bi.Substring(0, length - 3);
            num++;
            return ToBigNumber(bi, num);
        }

        if (num != 0)
        {
            bi = bi + "." + setNumber.Substring(3, 3);
        }

        if (length >= 4)
        {
            bi = bi.Substring(0, length - 3) + "." + bi.Substring(length - 3, 3);
            num++;
        }

        return AddUnit(bi, num);
    }

    private static string AddUnit(string bi, int num)
    {
        return bi + GetUnit(num);
    }

    private static string GetUnit(int num)
    {
        string unit=string.Empty;
        switch(num)
        {
            case 1:
                unit = "K";
                break;
            case 2:
                unit = "M";
                break;
            case 3:
                unit = "B";
                break;
            case 4:
                unit = "T";
                break;
        }
        string start = string.Empty;
        if(num>4)
        {
            // Past T, units are a repeated capital letter: num 5 gives "AA", 30 gives "ZZ", 31
            // wraps to "AAA", and 57 gives "AAAA".
            start=Convert.ToChar((num-5)%26+65).ToString();
        }
        if (num > 56)
        {
            unit = start + start + start + start;
        }
        else
            if (num >30)
        {
            unit = start + start + start;
        }
        else 
            if (num > 4)
        {
            unit = start + start ;
        }
        return unit;
    }
}
public class TextAllPreview : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public static string TextSplit(decimal value)
    {
        string number = value.ToString();
        return BigNumberUtil.ToBigNumber(number);
        
    }
    public static string SkillCoolTimeSplit(int value)//以數值回傳秒數字串
    {
        int min = 0;
        // 125 seconds becomes "02:05"; minutes are not capped at 59.
        while (value >= 60)
        {
            min += 1;       
            value -= 60;
        }
        return min.ToString("00") + ":" + value.ToString("00");
    }
    public static string PlayTimeSplit(decimal value)//以時間數值回傳遊戲時間
    {
        // 3725 seconds gives "01:02:05".
        decimal hour=System.Math.Floor(value / 3600);
        decimal min=System.Math.Floor(value % 3600 / 60);
        value = value % 60;
        return hour.ToString("00") + ":" + min.ToString("00")+":"+ value.ToString("00");
    }
}
