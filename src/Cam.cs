/*
 * Creates the game's five cameras once, from Init, and keeps them and their viewport rects in
 * static fields. Each camera renders only its own layer from the same position. Title and Main
 * draw first at depth 0 and clear to the skybox, then Items, Quest and Cards draw over them
 * without clearing. Main stays enabled and the other four start disabled.
 */
using UnityEngine;

class Cam {
    public static Camera Title, Main, Items, Quest, Cards;    // カメラ
    public static Rect ViewPort_Title, ViewPort_Main, ViewPort_Items, ViewPort_Quest, ViewPort_Cards;

    public static void Init() {
        // Every camera shares this position, 10 units back on z.
        Vector3 vec = new Vector3(0,0,-10);

        // Title=======================================================
        GameObject go = new GameObject();
        Title = go.AddComponent<Camera>();

        Title.transform.position = vec;
        Title.depth = 0;
        // The mask holds only this layer's bit, so the camera draws only objects on Layer.Title.
        Title.cullingMask = 1<<Layer.Title;
        Title.gameObject.layer = Layer.Title;
        Title.clearFlags = CameraClearFlags.Skybox;
        
        Title.orthographic = true;
        // Compares aspect ratios without dividing. A 1440x1920 screen gives 23040 > 17280, so
        // width = 17280/23040 = 0.75 and the 9:16 rect is centred at x = 0.125; otherwise the rect
        // is centred vertically instead.
        if(Screen.width*16>Screen.height*9) {
            float width = Screen.height * 9f / ( Screen.width * 16f );
            ViewPort_Title = new Rect( (1f-width)*0.5f, 0f, width, 1f );
        } else {
            float height = Screen.width * 16f / ( Screen.height * 9f );
            ViewPort_Title = new Rect( 0f, (1f-height)*0.5f, 1f, height );
        }
        Title.rect = ViewPort_Title;
        Title.enabled = false;



        // Main=======================================================
        Main = Camera.main;
        Main.transform.position = vec;
        Main.depth = 0;
        Main.cullingMask = 1<<Layer.Main;
        Main.gameObject.layer = Layer.Main;        
        Main.clearFlags = CameraClearFlags.Skybox;        
        Main.backgroundColor = Color.white; 
        Main.orthographic = true;
        // Main reuses Title's 9:16 rect.
        ViewPort_Main = ViewPort_Title;
        Main.rect = ViewPort_Main;
        

        // Items=================================
        go = new GameObject();

        Items = go.AddComponent<Camera>();

        Items.transform.position = vec;
        Items.depth = 1;
        Items.cullingMask = 1<<Layer.Items;
        Items.gameObject.layer = Layer.Items;
        Items.clearFlags = CameraClearFlags.Nothing;

        Items.orthographic = true;
        Items.orthographicSize = 3;

        if(Screen.width*16>Screen.height*9) {
            float width = Screen.height * 9f / ( Screen.width * 16f );
            
            // The margin on each side is the pillarbox edge plus 13% of the remaining half width.
            // With width 0.75 that is 0.125 + 0.375 × 0.13 = 0.17375, so the rect is 0.6525 wide
            // and spans 0.17 to 0.761 of the screen height.
            ViewPort_Items = new Rect( (1f-width)*0.5f+(0.5f-(1f-width)*0.5f)*0.13f, 0.17f, 1f - ((1f - width) * 0.5f + (0.5f - (1f - width) * 0.5f) * 0.13f) * 2, 0.591f );
        } else {
            float height = Screen.width * 16f / ( Screen.height * 9f );
            // With a full-height box (height 1) the rect starts at 0.17 and is 0.591 tall,
            // matching the other branch.
            ViewPort_Items = new Rect( 0.065f, (1f-height)*0.5f+(0.5f-(1f-height)*0.5f)*0.34f, 1f-0.065f*2, height*0.591f );
        }
        Items.rect = ViewPort_Items;
        Items.enabled = false;
        



        // Quest===========================================
        go = new GameObject();

        Quest = go.AddComponent<Camera>();

        Quest.transform.position = vec;
        Quest.depth = 1;
        Quest.cullingMask = 1<<Layer.Quest;
        Quest.gameObject.layer = Layer.Quest;

        Quest.clearFlags = CameraClearFlags.Nothing;

        Quest.orthographic = true;
        Quest.orthographicSize = 3;

        if(Screen.width*16>Screen.height*9) {
            float width = Screen.height * 9f / ( Screen.width * 16f );
            
            // Same rect as Items.
            ViewPort_Quest = new Rect( (1f-width)*0.5f+(0.5f-(1f-width)*0.5f)*0.13f, 0.17f, 1f - ((1f - width) * 0.5f + (0.5f - (1f - width) * 0.5f) * 0.13f) * 2, 0.591f );
        } else {
            float height = Screen.width * 16f / ( Screen.height * 9f );
            ViewPort_Quest = new Rect( 0.065f, (1f-height)*0.5f+(0.5f-(1f-height)*0.5f)*0.34f, 1f-0.065f*2, height*0.591f );
        }
        Quest.rect = ViewPort_Quest;
        Quest.enabled = false;



        go = new GameObject();

        Cards = go.AddComponent<Camera>();

        Cards.transform.position = vec;
        Cards.depth = 2;
        Cards.cullingMask = 1<<Layer.Cards;
        Cards.gameObject.layer = Layer.Cards;

        Cards.clearFlags = CameraClearFlags.Nothing;

        // This is the only perspective camera, drawn last over Main's rect.
        Cards.orthographic = false;
        ViewPort_Cards = ViewPort_Main;
        Cards.rect = ViewPort_Cards;
        Cards.enabled = false;
    }
}
