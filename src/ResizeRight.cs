/*
 * Lays out the right-hand HUD column at start-up. Start measures the screen and passes each direct
 * child to resizeGameObject, which sizes it from the column width and stacks it below the previous
 * child through the shared pYOld. Children named Sound, Pause and Fire are moved to fixed spots
 * instead. resizeGameObject then hands the BG_MODE, BG_TypeEnemy and Sound children to resizeMode,
 * resizeTypeEnemy and resizeSound to size their inner items.
 */
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Scales and stacks the direct children of this panel into the right-hand column beside a square
/// play area, working in screen pixels; layout runs once in Start, so later screen changes are not
/// followed.
/// </summary>
public class ResizeRight : MonoBehaviour
{
    public float percent;

    private float worldScreenHeight;
    private float worldScreenWidth;
    private float WidthColum;
    /// <summary>
    /// Bottom of the stack so far, less one gap. The value zero means no child has been placed yet.
    /// </summary>
    private float pYOld;

    float destantObject;

    void Start()
    {
        worldScreenHeight = Screen.height;
        worldScreenWidth = Screen.width;
        // On a 1920 x 1080 screen each side column is (1920 - 1080) / 2 = 420 wide, and the gap
        // destantObject is 1080 / 80 = 13.5.
        WidthColum = (worldScreenWidth - worldScreenHeight) / 2;
        destantObject = worldScreenHeight / 80;
        foreach (Transform mGameObject in transform)
        {
            if (mGameObject.name == "Sound" || mGameObject.name == "Pause")
            {
                resizeGameObject(mGameObject.gameObject, 35f);
            }
            else
            {
                resizeGameObject(mGameObject.gameObject, percent);
            }
        }
    }

    private void resizeGameObject(GameObject mGameObject, float percentInMethod)
    {
        float width, height, pX, pY;
        RectTransform rect = mGameObject.GetComponent<RectTransform>();

        float width_CurrentScale = rect.rect.width;
        float Height_CurrentScale = rect.rect.height;
        float pXCenter = worldScreenWidth / 2;
        // At percent 80 and a column of 420, the width is 336, and a 200 x 100 rect becomes 336 x
        // 168 because the aspect ratio is kept.
        width = WidthColum / 100 * percentInMethod;
        height = width * Height_CurrentScale / width_CurrentScale;
        rect.sizeDelta = new Vector2(width, height);

        float destantDelta = (WidthColum - width) / 4;

        // Positions are treated as offsets from the screen centre. Here destantDelta = (420 - 336)
        // / 4 = 21, so pX = 960 - 21 - 168 = 771, which leaves the right edge 21 inside the screen
        // edge.
        pX = pXCenter - destantDelta - width / 2;
        pY = 0;
        // The first child, whatever its name, goes to the top. With height 168 it is centred at
        // 540 - 84 - 13.5 = 442.5, and pYOld becomes 345. Every later child except Pause advances
        // the stack, including Sound and Fire.
        if (pYOld == 0)
        {
            pY = worldScreenHeight / 2 - height / 2 - destantObject;
            pYOld = pY - height / 2 - destantObject;
        }
        else
        {
            if (mGameObject.name != "Pause")
            {
                pY = pYOld - height / 2;
                pYOld = pY - height / 2 - destantObject;
            }
        }

        // Fire still uses up its stack slot above, but the child itself is pinned to the bottom
        // edge.
        if (mGameObject.name == "Fire")
        {
            pY = -worldScreenHeight / 2 + height / 2;
        }
        // Sound and Pause share the top row, 5 pixels below the top edge. With a 420 column both
        // are 147 wide, with Sound centred near 679 and Pause near 852.
        if (mGameObject.name == "Sound")
        {
            float destant_DeltaX = destantDelta - width / 2;
            pX = pXCenter - WidthColum / 2 - width / 2 - destant_DeltaX / 2;
            pY = worldScreenHeight / 2 - height / 2 - 5f;
            resizeSound(mGameObject, width);
        }
        else if (mGameObject.name == "Pause")
        {
            float destant_DeltaX = destantDelta / 2;

            pX = pXCenter - width / 2 - destant_DeltaX;
            pY = worldScreenHeight / 2 - height / 2 - 5f;
        }

        rect.anchoredPosition3D = new Vector3(pX, pY, rect.anchoredPosition3D.z);
        if (mGameObject.name == "BG_MODE")
        {
            resizeMode(mGameObject, height);
        }
        if (mGameObject.name == "BG_TypeEnemy")
        {
            resizeTypeEnemy(mGameObject, width, height);
        }
    }
    public void resizeTypeEnemy(GameObject mGameObject, float NewWidth, float NewHeight)
    {
        // Makes four rows, each a quarter of the panel height, from the top down. For a height of
        // 200 the row centres are 75, 25, -25 and -75, and any further tagged rows fall below the
        // panel.
        float Height = NewHeight / 4;
        float pY = NewHeight / 2;
        float pYRowTop = pY;
        float pX = 0;

        foreach (Transform mUI_TypeEnemy in mGameObject.transform)
        {
            if (mUI_TypeEnemy.gameObject.tag == "UI_TypeEnemy")
            {

                RectTransform rect_Parent = mUI_TypeEnemy.gameObject.GetComponent<RectTransform>();
                rect_Parent.sizeDelta = new Vector2(NewWidth, Height);
                pY = pYRowTop - Height / 2;
                pX = 0;
                rect_Parent.anchoredPosition3D = new Vector3(pX, pY, rect_Parent.anchoredPosition3D.z);
                pYRowTop -= Height;

                foreach (Transform mUI_TypeEnemy_ChildItem in mUI_TypeEnemy.gameObject.transform)
                {
                    if (mUI_TypeEnemy_ChildItem.name == "Image")
                    {
                        RectTransform rect = mUI_TypeEnemy_ChildItem.gameObject.GetComponent<RectTransform>();
                        float newHeightOfChildItem = Height / 10 * 8;
                        float newWidthOFChildItem = newHeightOfChildItem * rect.rect.width / rect.rect.height;
                        rect.sizeDelta = new Vector2(newWidthOFChildItem, newHeightOfChildItem);
                        pX = -newWidthOFChildItem;
                        rect.anchoredPosition3D = new Vector3(pX, rect.anchoredPosition3D.y, rect_Parent.anchoredPosition3D.z);
                    }
                    else if (mUI_TypeEnemy_ChildItem.name == "Text")
                    {
                        RectTransform rect = mUI_TypeEnemy_ChildItem.gameObject.GetComponent<RectTransform>();
                        float newHeightOfChildItem = Height;
                        float newWidthOFChildItem = NewWidth;
                        rect.sizeDelta = new Vector2(newWidthOFChildItem, newHeightOfChildItem);
                        Text mText_TypeEnemy = mUI_TypeEnemy_ChildItem.gameObject.GetComponent<Text>();
                        // The font size is 80 percent of the row height, truncated, so a row
                        // height of 50 gives 40.
                        mText_TypeEnemy.fontSize = (int)(Height * 0.8f);
                        pX = newWidthOFChildItem / 2;
                        rect.anchoredPosition3D = new Vector3(pX, rect.anchoredPosition3D.y, rect_Parent.anchoredPosition3D.z);
                    }

                }
            }
        }
    }
    /// <summary>
    /// Recurses, so every descendant becomes a NewWidth square, not only the direct children.
    /// </summary>
    public void resizeSound(GameObject mGameObject, float NewWidth)
    {
        foreach (Transform mSoundItem in mGameObject.transform)
        {
            RectTransform rect = mSoundItem.gameObject.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(NewWidth, NewWidth);
            resizeSound(mSoundItem.gameObject, NewWidth);
        }
    }
    public void resizeMode(GameObject mGameObject, float NewHeight)
    {
        float width_Child = 0;
        // Items are 60 percent of the row height with fixed ratios over 44. A height of 60 gives
        // Easy 136.4, Normal 200.5 and Difficult 234.5 wide. A child with any other name reuses
        // the previous width, or 0 if it comes first. Positions are not changed.
        float height_Child = NewHeight / 10 * 6;
        foreach (Transform mModeItem in mGameObject.transform)
        {
            RectTransform rect = mModeItem.gameObject.GetComponent<RectTransform>();
            if (mModeItem.name == "Easy")
            {
                width_Child = height_Child * 100 / 44;
            }
            else if (mModeItem.name == "Normal")
            {
                width_Child = height_Child * 147 / 44;
            }
            else if (mModeItem.name == "Difficult")
            {
                width_Child = height_Child * 172 / 44;
            }
            rect.sizeDelta = new Vector2(width_Child, height_Child);
        }
    }

}
