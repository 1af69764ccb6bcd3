/*
 * Builds the shape-choice dialog at runtime from sprites in the assigned collection: a background,
 * a close cross and a 2 by 2 grid of shape items, all created as children of this object. Update
 * triggers the build when GameManager's b_IsDialogClicked flag is raised, clearing the flag first
 * so one raise gives one build. Tapping an item passes its 1-based number through to
 * ShapeSelection.addSelectedItem, which loads the next scene. The cross destroys the children and
 * loads scene 4.
 */
using UnityEngine;
using System.Collections;

public class ShapeDialog : MonoBehaviour
{
    public tk2dSpriteCollectionData collection;
    private tk2dSprite bgSprite;
    private tk2dSprite crossSprite;
    private string gameObjName;
    private GameObject dialogBgGO;
    private GameObject dialogCrossGO;
    public int sortOrder;
    private float startX;
    private float startY;
    private float horPad;
    private float verPad;
    private int rows;
    private int cols;
    private ArrayList ItemList;
    private int numberofElements;
    private bool itemsFinished;
    private float xIncrement;
    private GameObject mParentGm;
    private ShapeSelection mainScript;
    private GameObject buttonClickSoundObject;
    private GameObject BtnNext;
    private GameObject BtnBack;

    void Start()
    {
        buttonClickSoundObject = GameObject.Find("ClickSound");
        numberofElements = 0;
        BtnBack = GameObject.Find("Back");
        mainScript = new ShapeSelection();
    }

    void clickOnItem(int num)
    {
        
        buttonClickSoundObject.audio.Play();
        mainScript.addSelectedItem(num);
    }

    void crossButtonClicked()
    {
        destroyChilds();
        Application.LoadLevel(4);
    }

    void Update()
    {
        if (GameManager.Instance.b_IsDialogClicked)
        {
            GameManager.Instance.b_IsDialogClicked = false;
            loadDialog();
        }
    }

    public void loadDialog()
    {
        
        dialogBgGO = new GameObject("bgDialog");
        dialogCrossGO = new GameObject("crossDialog");

        dialogBgGO.transform.parent = gameObject.transform;
        dialogCrossGO.transform.parent = gameObject.transform;

        bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
        crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();

        bgSprite.Collection = collection;
        crossSprite.Collection = collection;

        crossSprite.spriteId = 25;
        bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("Screen2_BG"));
        crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("cross"));
        ShapeDlgButton crossSpriteBtn = (ShapeDlgButton)dialogCrossGO.AddComponent("ShapeDlgButton");
        crossSpriteBtn.TouchDown_Click_Event += crossButtonClicked;
        
        // The background sits at sortOrder - 2, the cross at sortOrder - 1 and the items at
        // sortOrder, so the items draw above both.
        bgSprite.SortingOrder = sortOrder - 2;
        crossSprite.SortingOrder = sortOrder - 1;

        bgSprite.transform.position = new Vector3(0.0f, 0.0f);
        crossSprite.transform.position = new Vector3(-2.12f, 3.69f);
        crossSprite.transform.localScale = new Vector3(0.85f, 0.85f, 0);

        // startY is reset here on every build because the layout loop below lowers it row by row.
        gameObjName = "Screen2_";
        startX = -1.02f;
        startY = 1.0f;
        horPad = 0.0f;
        verPad = 1.5f;
        rows = 2;
        cols = 2;
        ItemList = new ArrayList();
        for (int i = 1; i <= rows * cols; i++)
        {
            GameObject gameObj = new GameObject(gameObjName + i);
            gameObj.transform.parent = gameObject.transform;
            tk2dSprite bigSprite;
            bigSprite = gameObj.AddComponent<tk2dSprite>();
            ShapeDlgButton bigSpriteBtn = (ShapeDlgButton)gameObj.AddComponent("ShapeDlgButton");
            // Each button carries its 1-based loop index i. This is the number clickOnItem
            // receives and the one addSelectedItem maps to a scene.
            bigSpriteBtn.nameOfParent = i;
            bigSpriteBtn.TouchDown_Click_Event_with_int_params += clickOnItem;

            bigSprite.Collection = collection;
            bigSprite.spriteId = i;
            bigSprite.SetSprite(bigSprite.Collection.GetSpriteIdByName(gameObjName + i));
            bigSprite.SortingOrder = sortOrder;
            ItemList.Add(bigSprite);
            numberofElements++;
        }
        // Cell size comes from the first item's bounds. Items are placed row-major at index k *
        // cols + j. With width w and height h, item 1 sits at (-1.02, 1.0) and item 2 at (-1.02 +
        // w, 1.0). Items 3 and 4 take the same x values with y = 1.0 - h - 1.5.
        float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
        float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
        for (int k = 0; k < rows; k++)
        {
            xIncrement = startX;
            for (int j = 0; j < cols; j++)
            {



                // If the grid has more cells than items, the first empty cell stops both loops.
                // With 4 items in a 2 by 2 grid that case does not arise.
                if (k * cols + j < numberofElements)
                {
                    ((tk2dSprite)ItemList[k * cols + j]).transform.position = new Vector3(xIncrement, startY);
                    ((tk2dSprite)ItemList[k * cols + j]).transform.localScale = new Vector3(0.8f, 0.8f, 0);
                    xIncrement += width + horPad;
                    

                    
                }
                else
                {
                    itemsFinished = true;
                    break;
                }
            }
            if (itemsFinished == true)
            {
                break;
            }
            startY = startY - height - verPad;
            
        }

        gameObject.transform.Translate(new Vector3(0.0f, 0.0f, 0.0f));
    }

    public void destroyChilds() 
    {
        // Destroy takes effect only at the end of the frame. The children therefore stay in place
        // during the loop, and GetChild(i), with the count taken beforehand, reaches each one.
        int totalChilds = gameObject.transform.childCount;
        if (totalChilds != 0)
        {
            for (int i = 0; i < totalChilds; i++)
            {
                Destroy(transform.GetChild(i).gameObject);
                if (ItemList != null)
                {
                    ItemList.Clear();
                }

                
            }
        } 
    }
}
