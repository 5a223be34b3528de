/*
 * A locked level button whose setTitleLevel writes the level number into its label.
 */
using UnityEngine;

public class ItemLock : MonoBehaviour
{
    public UILabel TitleLevel;
    
    public void setTitleLevel(int level)
    {
        TitleLevel.text = string.Empty+level;
    }
}
