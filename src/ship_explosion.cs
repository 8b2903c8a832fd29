using UnityEngine;

[System.Serializable]
public class ship_explosion : MonoBehaviour
{
    public float timeOut = 4;
    
    public bool detachChildren;
    
    public Light explosion_light;
    
    public float light_timer = 3;
    
    public virtual void Awake()
    {
        // Lifetime is fixed at Awake; the light stops dimming only when the object is destroyed.
        Invoke("DestroyNow", timeOut);
    }
    
    public virtual void Update()
    {
        // Make explosion light dim
        light_timer -= 1.5f * Time.deltaTime;
        explosion_light.intensity = light_timer;
    }
    
    // DestroyNow: Detaches children (explosion_light) then Destroys gameObject (ship_explosion) 
    public virtual void DestroyNow()
    {
        // TEST if overlard life has come the children of this gameobject will detach 
        // ~ for defered rendering of lights to be [ destroyed ] in order
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        else
        {
            // Do nothing...
        }
        // Finally destroy this overlords other [ this.gameObject ] responsble for LIFE & DESTRUCTION :(
        DestroyObject(gameObject);
    }
    
    public virtual void Main()
    {
    }
    
}
