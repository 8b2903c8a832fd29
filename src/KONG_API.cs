/*
 * Links the game to the Kongregate page: Awake keeps this object across scene loads and asks the
 * page's script to call OnKongregateAPILoaded on the object named KONG_API. That callback stores
 * the user's id, name and token in statics, copies the name to TITLE_SCREEN.player_name, and turns
 * on send.
 */
using UnityEngine;
using System;
[System.Serializable]
public class KONG_API : MonoBehaviour {
    [System.NonSerialized]
    public static System.Boolean isKongregate ;
    [System.NonSerialized]
    public static System.Int32 userId ;
    [System.NonSerialized]
    public static System.String kong_username = "Guest";
    [System.NonSerialized]
    public static System.String gameAuthToken = string.Empty;

    public virtual void OnKongregateAPILoaded (System.String userInfoString){
        isKongregate = true;
        String[] sArray = userInfoString.Split(System.Convert.ToChar("|"));
        userId = System.Int32.Parse(sArray[0]);
        kong_username = sArray[1];
        gameAuthToken = sArray[2];
        TITLE_SCREEN.player_name = kong_username;
    }
    
    public virtual void Awake (){
        DontDestroyOnLoad(this);
        Application.ExternalEval(((("if(typeof(kongregateUnitySupport) != \'undefined\')" + "{ kongregateUnitySupport.initAPI(\'KONG_API\', \'OnKongregateAPILoaded\');") + "};")));
    }
    
    public static void send (System.String stat , System.Int32 value ){
        // Off Kongregate, the stat is dropped without any notice.
        if( isKongregate ) {Application.ExternalCall("kongregate.stats.submit", stat, value);}
    }
}
