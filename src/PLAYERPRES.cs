/*
 * Saves the user's picks as strings under fixed PlayerPrefs keys. LoadAB reads firstXZnan,
 * firstXZnv, thirdDH, thirdBJ and fourthOUT back as bundle file names.
 */
using UnityEngine;

public class PLAYERPRES : MonoBehaviour {

    /// <summary>
    /// The value must be a bundle file name in persistent storage, because LoadAB appends it to its
    /// base URL.
    /// </summary>
    public void RecordConstellationMan(string mfirstXZnan)
    {
        PlayerPrefs.SetString("firstXZnan", mfirstXZnan);
    }
    public void RecordConstellationWoman(string mfirstXZnv)
    {
        PlayerPrefs.SetString("firstXZnv", mfirstXZnv);
    }
    public void RecordAnimationSecond(string msecondDH)
    {
        PlayerPrefs.SetString("secondDH", msecondDH);
    }
    public void RecordAnimationThird1(string mthirdDH)
    {
        PlayerPrefs.SetString("thirdDH", mthirdDH);
    }
    public void RecordAnimationThird2(string mthirdBJ)
    {
        PlayerPrefs.SetString("thirdBJ", mthirdBJ);
    }
    public void RecordAnimationFourth(string mfourthOUT)
    {
        PlayerPrefs.SetString("fourthOUT", mfourthOUT);
    }
}
