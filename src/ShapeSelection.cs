/*
 * Sets up the shape selection scene and maps the chosen shape to the next scene. Start records
 * scene number 2, clears the selection and raises b_IsDialogClicked, which ShapeDialog.Update
 * consumes to build the item grid. addSelectedItem stores the choice: items 1 and 2 load scene 6,
 * and any other number, such as 3 or 4, loads scene 7.
 */
using UnityEngine;

public class ShapeSelection : MonoBehaviour
{
    private GameObject BtnNext;
    private GameObject BtnBack;
    private GameObject FlavorObject;
    private tk2dSprite _SFlavor;
    private tk2dSprite _SNext;
    // Use this for initialization
    void Start()
    {
        
        GameManager.Instance.i_SceneNo = 2;
        GameManager.Instance.i_SelectedShape = 0;
        
        GameManager.Instance.b_IsDialogClicked = true;

    }

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel(4);
            }
        }
    }

    public void addSelectedItem(int pItemNumber)
    {
        Debug.Log("ITEM SELECTED");
        
        GameManager.Instance.i_SelectedShape = pItemNumber;

        if (GameManager.Instance.i_SelectedShape == 1 || GameManager.Instance.i_SelectedShape == 2)
        {
            Debug.Log("LEVEL 6");
            Application.LoadLevel(6);
        }
        else
        {
            Debug.Log("LEVEL 7");
            Application.LoadLevel(7);
        }
    }
}
