/*
 * Confines the cursor to the game window at start and again every frame.
 */
using UnityEngine;

public class LockCursor : MonoBehaviour
{
    void Start()
    {
        Cursor.lockState = CursorLockMode.Confined;
    }


    void Update()
    {
        Cursor.lockState = CursorLockMode.Confined;
    }
}
