/*
 * Logs this object's name each time Unity reports a mouse press on it.
 */
using UnityEngine;

public class MouseDownReporter : MonoBehaviour
{
    void OnMouseDown()
    {
        Debug.LogFormat("OnMouseDown in [{0}]", gameObject.name);
    }
}
