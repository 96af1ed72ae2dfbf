/*
 * Destroys its own GameObject whenever the component is disabled or DestroyObj is called.
 */
using UnityEngine;

public class HideObjDestroy : MonoBehaviour
{
    private void OnDisable()
    {
        if (null != this.gameObject)
        {
            Destroy(this.gameObject);
        }
    }
    public void DestroyObj()
    {
        if (null != this.gameObject)
        {
            Destroy(this.gameObject);
        }
    }
}
