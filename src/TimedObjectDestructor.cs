using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut = 1;
    
    public bool detachChildren;
    
    // Awake: Overlors Awake with a costum destroy function
    public virtual void Awake()
    {
        // This overlord will control the destruction of objects after timeOut seconds... 
        // Functions [ overlord:DestroyNow ]  
        Invoke("DestroyNow", timeOut);
    }
    
    // DestroyNow: Detaches children (missile lights) then Destroys gameObject (missile) 
    public virtual void DestroyNow()
    {
        // TEST if overlard life has come the children of this gameobject will detach 
        // ~ for defered rendering of lights to be [ destroyed ] in order
        if (detachChildren)
        {
            // Detached children outlive this object and need their own cleanup.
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
