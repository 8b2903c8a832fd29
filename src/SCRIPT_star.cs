using UnityEngine;

/// <summary>
/// SCRIPT_1_star: Don't Destroy when loading new scenes!
/// </summary>
[System.Serializable]
public class SCRIPT_star : MonoBehaviour
{
    // Awake: Don't Destroy when loading new scenes!
    public virtual void Awake()
    {
        // Don't Destroy when loading new scenes!
        Object.DontDestroyOnLoad(transform.gameObject);
    }
    
    /// <summary>
    /// Empty body with no callers in this script; Unity does not call Main on its own.
    /// </summary>
    public virtual void Main()
    {
    }
    
}
