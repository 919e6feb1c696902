/*
 * Places a still tree decoration on the board or on the help grid. InitObject stores the tree's
 * mesh index and cell and loads a tree texture chosen by texture quality and level package. It
 * sets that texture on the PF_Character child's material, then picks a mesh and positions the
 * object. InitObject must be called after the tree is created, since Start and Update do nothing.
 */
using UnityEngine;

public class goTree : MonoBehaviour
{
    public GameObject planeCharacter;
    private Vector2 defaultTextureOffset;
    /// <summary>
    /// Values 1 to 4 select Meshes[0] to Meshes[3]; any other value keeps the prefab's mesh.
    /// </summary>
    private int TypeTextureOffset;
    private int PositionRow, PositionCol;
    public bool IsHelpObject;
    public Mesh[] Meshes;

    //
    void Start()
    {
        
    }

    //
    public void InitObject(int TypeTextureOffset, int PositionRow, int PositionCol)
    {
        //
        this.TypeTextureOffset = TypeTextureOffset;
        this.PositionRow = PositionRow;
        this.PositionCol = PositionCol;
        //
        //
        Texture treeTexture = null;
        //
        string text_dynamicType = null;
        //
        if( GameData.Instance.TextureType != Constants.SCREEN_TYPE_LARGE )
        {
            // The "_Dynamic_High" folder is used only for large-screen texture type,
            // "_Dynamic_Low" otherwise. Packages 1, 2 and 3 map to forest, snow and swamp trees,
            // and any other id maps to wild west.
            text_dynamicType = "_Dynamic_Low";
        }
        else
        {
            text_dynamicType = "_Dynamic_High";
        }
        //
        //
        if( GameData.Instance.packageId == 1 )
        {
            treeTexture = (Texture)Resources.Load("Textures/" + text_dynamicType + "/trees_forest");
        }
        else if ( GameData.Instance.packageId == 2 )
        {
            treeTexture = (Texture)Resources.Load("Textures/" + text_dynamicType + "/trees_snow");
        }
        else if ( GameData.Instance.packageId == 3 )
        {
            treeTexture = (Texture)Resources.Load("Textures/" + text_dynamicType + "/trees_swamp");
        }
        else
        {
            treeTexture = (Texture)Resources.Load("Textures/" + text_dynamicType + "/trees_wildWest");
        }
        //
        planeCharacter = mgUnityUtils.FindChild(this.gameObject, "PF_Character");
        // The texture is applied through getSafeSharedMaterial before the mesh and position are
        // set.
        mgUnityUtils.getSafeSharedMaterial(planeCharacter).SetTexture("_MainTex", treeTexture);
        //
        this.UpdateTextureOffset();
        //
        if( IsHelpObject )
        {
            // Uses the same grid formulas as goBoardObject. Help cells sit at z -4.5 minus 0.1 per
            // row and board cells at z minus 0.1 per row, so row 5 gives -5.0 or -0.5.
            this.UpdateHelpTransformPosition();
        }
        else
        {
            this.UpdateTransformPosition();
        }
    }

    //
    public void UpdateTextureOffset()
    {
        //
        if (TypeTextureOffset == 1)
        {
            planeCharacter.GetComponent<MeshFilter>().mesh = Meshes[0];
        }
        else if (TypeTextureOffset == 2)
        {
            planeCharacter.GetComponent<MeshFilter>().mesh = Meshes[1];
        }
        else if (TypeTextureOffset == 3)
        {
            planeCharacter.GetComponent<MeshFilter>().mesh = Meshes[2];
        }
        else if (TypeTextureOffset == 4)
        {
            planeCharacter.GetComponent<MeshFilter>().mesh = Meshes[3];
        }
    }

    //
    public void UpdateHelpTransformPosition()
    {
        //
        float z = -4.5f + PositionRow * -0.1f;

        //
        this.gameObject.transform.position = new Vector3(PositionCol + Constants.POSITION_BOARD_START_X_HELP, -1 * PositionRow, z);
        //
    }

    //
    public void UpdateTransformPosition()
    {
        //
        float z = PositionRow * -0.1f;

        //
        this.gameObject.transform.position = new Vector3(PositionCol + Constants.POSITION_BOARD_START_X, -1 * PositionRow + Constants.POSITION_BOARD_START_Y, z);
        //
    }

    //
    void Update()
    {
        
    }
}
