/*
 * Shows a game-over screen with a banner and one button; pressing the button starts a fade to
 * black and then loads the title scene. Start resets the fade and clears stored objects through
 * GLOBAL_VARS, and OnGUI both draws the screen and moves the fade forward.
 */
using UnityEngine;
[System.Serializable]
public class GRAVE_SCREEN : MonoBehaviour {
    public GUISkin customSkin;

    public Texture2D banner;
    public Texture2D blackTexture;

    public bool fader;
    public float alphaFadeValue;
    public string gomode ;
    [System.NonSerialized]
    public static System.String PLAYER_gamemode = "New" ;

    public Camera maincam;
    
    public virtual void Start (){
        fader = false;
        alphaFadeValue = 0;
        GLOBAL_VARS.wipeAllObjects();
    }
    
    public virtual void Update (){
    }
    
    public virtual void OnGUI (){
        GUI.skin = customSkin;
        GUIStyle buttonstyle = new GUIStyle(GUI.skin.label);
        buttonstyle.fontSize = 30;
        buttonstyle.alignment = TextAnchor.MiddleCenter;
        
        GUI.DrawTexture(new Rect(Screen.width/2 - 269, Screen.height/2 - 300, 538, 106), banner);
        
        if( GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 + 250, 200, 50), "Game Over" ) ){
            fader = true;
            alphaFadeValue = 0;
            gomode = "Main";
        }
        
        if( fader == true){
            // Alpha grows by 0.007 on each OnGUI call, so it passes 1 on about the 143rd call;
            // OnGUI can run more than once per frame, so the fade's speed follows GUI events, not
            // time.
            alphaFadeValue = (alphaFadeValue + 0.007f) ;
            Color fadeColor = GUI.color;
            fadeColor.a = alphaFadeValue;
            GUI.color = fadeColor;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
            
            // Alpha goes back to 1 so GUI drawn after this is not tinted by the fade.
            Color resetColor = GUI.color;
            resetColor.a = 1;
            GUI.color = resetColor;
            
            if( gomode == "Main" ){
                // The title scene loads only after alpha passes 1, and alpha is clamped to 1
                // first.
                if( alphaFadeValue > 1 ){
                    alphaFadeValue = 1;
                    Application.LoadLevel("title");
                }
            }
            
        }
        
    }
}
