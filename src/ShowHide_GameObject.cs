/*
 * Switches between two mirrored layouts of bomb colliders and button tints. HideThisNow activates
 * colBombLeft and colBombRight_End, deactivates their counterparts, dims LeftBtnCol to alpha 0.2
 * and makes RightBtnCol opaque; ShowThisNow does the reverse. TuteInt, HideInt and ShowInt set
 * showInt, which Update reads each frame to reapply the chosen layout, while 0 leaves objects as
 * they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowHide_GameObject : MonoBehaviour
{

    public GameObject colBombLeft, colBombRight, LeftBtnCol, RightBtnCol;

    [Space(10)]
    public GameObject colBombLeft_End, colBombRight_End;
    /// <summary>
    /// Selected layout: 0 none, 1 HideThisNow, 2 ShowThisNow.
    /// </summary>
    int showInt;


    // Update is called once per frame
    void Update()
    {

        // Any value other than 1 or 2 also does nothing; showInt is 0 until a setter runs.
        if (showInt == 0) { }
        else if (showInt == 1)
        {
            HideThisNow();
        }
        else if (showInt == 2)
        {
            ShowThisNow();
        }
    }

    public void HideThisNow()
    {

        if (colBombLeft.activeSelf == false)
        {
        colBombLeft.SetActive(true);

        }
        if (colBombRight.activeSelf == true)
        {
        colBombRight.SetActive(false);

        }

        // Tints change only on active buttons, so an inactive one keeps its previous color.
        if (LeftBtnCol.activeSelf == true)
        {
        LeftBtnCol.GetComponent<Image>().color = new Vector4(255f, 255f, 255f, 0.2f);

        }
        if (RightBtnCol.activeSelf == true)
        {
        RightBtnCol.GetComponent<Image>().color = new Vector4(255f, 255f, 255f, 1f);

        }
        if (colBombRight_End.activeSelf == false)
        {
        colBombRight_End.SetActive(true);

        }
        if (colBombLeft_End.activeSelf == true)
        {
        colBombLeft_End.SetActive(false);

        }
    }
    public void ShowThisNow()
    {

        if (colBombLeft.activeSelf == true)
        {
        colBombLeft.SetActive(false);

        }
        if (colBombRight.activeSelf == false)
        {
        colBombRight.SetActive(true);

        }
        if (LeftBtnCol.activeSelf == true)
        {
        LeftBtnCol.GetComponent<Image>().color = new Vector4(255f, 255f, 255f, 1f);

        }
        if (RightBtnCol.activeSelf == true)
        {
        RightBtnCol.GetComponent<Image>().color = new Vector4(255f, 255f, 255f, 0.2f);

        }
        if (colBombRight_End.activeSelf == true)
        {
        colBombRight_End.SetActive(false);

        }
        if (colBombLeft_End.activeSelf == false)
        {
        colBombLeft_End.SetActive(true);

        }
    }

    public void TuteInt()
    {
        showInt = 0;
    }
    public void HideInt()
    {
        showInt = 1;
    }
    public void ShowInt()
    {
        showInt = 2;
    }

}
